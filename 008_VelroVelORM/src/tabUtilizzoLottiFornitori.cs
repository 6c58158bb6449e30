/*
 * Plain data class recording a lot code used for an article in a magazzino from a start time, with
 * supplier document type, number and date and navigation properties bound through ForeignKey
 * attributes.
 */
namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class tabUtilizzoLottiFornitori
    {
        public int ID { get; set; }
        public int IdMagazzino { get; set; }
        public System.DateTime DataOraInizio { get; set; }
        public int IdArticolo { get; set; }
        public string CodiceLotto { get; set; }
        public int IdFornitore { get; set; }
        public string TipoDocumentoFornitore { get; set; }
        public string NumeroDocumentoFornitore { get; set; }
        public System.DateTime DataDocumentoFornitore { get; set; }
        public Nullable<int> IdUtente { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<bool> IsEliminato { get; set; }
        public Nullable<System.DateTime> DataScadenza { get; set; }

        /// <summary>
        /// Each ForeignKey names the scalar holding the key; IdArticolo, IdFornitore and
        /// IdMagazzino are non-nullable, making those relationships required, while nullable
        /// IdUtente leaves tabUtenti optional.
        /// </summary>
        [ForeignKey("IdArticolo")]
        public virtual tabArticoli tabArticoli { get; set; }
        /// <summary>
        /// Typed as tabClienti despite the name tabFornitori.
        /// </summary>
        [ForeignKey("IdFornitore")]
        public virtual tabClienti tabFornitori { get; set; }
        [ForeignKey("IdMagazzino")]
        public virtual tabMagazzini tabMagazzini { get; set; }
        [ForeignKey("IdUtente")]
        public virtual tabUtenti tabUtenti { get; set; }
    }
}
