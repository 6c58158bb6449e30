/*
 * Carries a barcode key made of an article id, three variant ids and an optional expiry date,
 * together with a COM-visible collection of such keys.
 */
using VelroVel.DTO.DtoForCom;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DTOChiaveBarcode : IDTOChiaveBarcode
    {
        public int idArticolo { get; set; }

        public int idVariante1 { get; set; }

        public int idVariante2 { get; set; }

        public int idVariante3 { get; set; }

        public DateTime? DataScadenza { get; set; }

        /// <summary>
        /// Gives a non-nullable view of DataScadenza: an unset date reads as DateTime.MinValue.
        /// </summary>
        public DateTime cDataScadenza
        {
            get
            {
                if (!DataScadenza.HasValue) return DateTime.MinValue;
                else return DataScadenza.Value;
            }
            set
            {
                // Any date on or before the cutoff clears DataScadenza, so writing back the
                // MinValue from the getter yields null again; only later dates are stored.
                if (value <= new DateTime(1950, 12, 30))
                    this.DataScadenza = null;
                else
                    this.DataScadenza = value;
            }
        }
    }

    #region Classe List

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOChiaveBarcode : BaseComCollection<DTOChiaveBarcode>, ICollDTOChiaveBarcode
    {
        public ComCollDTOChiaveBarcode()
        {
            
        }     
    }

    #endregion
}
