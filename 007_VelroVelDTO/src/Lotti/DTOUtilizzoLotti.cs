/*
 * One batch-usage record: where and when a batch of an article from a supplier went into use, the
 * supplier document it came with, and the user involved.
 */
using System;

namespace VelroVel.DTO.Lotti
{
    public class DTOUtilizzoLotti
    {
        public int ID { get; set; }
        public int IdMagazzino { get; set; }
        public string Magazzino { get; set; }
        public DateTime DataOraInizio { get; set; }
        public int IdArticolo { get; set; }
        public string Articolo { get; set; }
        public string CodiceLotto { get; set; }
        /// <summary>
        /// DataScadenza may be null, while DataDocumentoFornitore is non-nullable and reads
        /// DateTime.MinValue when never set.
        /// </summary>
        public DateTime? DataScadenza { get; set; }
        public int IdFornitore { get; set; }
        public string Fornitore { get; set; }
        public string TipoDocumentoFornitore { get; set; }
        public string NumeroDocumentoFornitore { get; set; }
        public DateTime DataDocumentoFornitore { get; set; }
        public int IdUtente { get; set; }
        public string Utente { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        public bool? IsEliminato { get; set; }
    }
}
