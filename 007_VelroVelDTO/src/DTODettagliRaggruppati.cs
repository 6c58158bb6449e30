/*
 * Grouping key and container for DTODettaglioGenerico rows, built by
 * ComCollDTODettaglioGenerico.Group: the id fields identify the group, lstDettagli holds its
 * details, and Equals decides which details share a group.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DTODettagliRaggruppati: IComDTODettagliRaggruppati
    {
        /// <summary>
        /// Key ids default to -1 rather than 0, so an object built without them still has -1 in
        /// every Equals comparison.
        /// </summary>
        public int IdMagazzinoPartenza { get; set; } = -1;
        public int IdMagazzinoDestinazione { get; set; } = -1;
        public int IdDestinazione { get; set; } = -1;
        public int IdCliente { get; set; } = -1;
        public int IdCausaleDocumento { get; set; } = -1;
        public int IdTestataPartenza { get; set; }
        public int IdTestataDocumentoCreato { get; set; }
        public DateTime DataDocumento { get; set; }

        /// <summary>
        /// Each get of Dettagli wraps this list in a new ComCollDTODettaglioGenerico; a set
        /// replaces it with the assigned collection's ListaOggetti, and a null value throws
        /// NullReferenceException.
        /// </summary>
        List<DTODettaglioGenerico> lstDettagli = new List<DTODettaglioGenerico>();
        public ComCollDTODettaglioGenerico Dettagli
        {
            get
            {
                return lstDettagli.Convert();
            }
            set
            {
                lstDettagli = value.ListaOggetti;
            }
        }

        /// <summary>
        /// Only IdMagazzinoPartenza, IdMagazzinoDestinazione, IdDestinazione, IdCausaleDocumento
        /// and IdCliente are compared; dates and both IdTestata fields are ignored, and null or any
        /// other type is unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as DTODettagliRaggruppati;

            if (item == null)
            {
                return false;
            }
            return (item.IdMagazzinoPartenza == this.IdMagazzinoPartenza && item.IdMagazzinoDestinazione == this.IdMagazzinoDestinazione && item.IdDestinazione == IdDestinazione && item.IdCausaleDocumento == IdCausaleDocumento && item.IdCliente == IdCliente);
        }
    }
}
