/*
 * Maps a payment type keyed by IdPagamento, with currency, exchange rate, ordering, cost-centre
 * and printing settings.
 */
using System.ComponentModel.DataAnnotations;
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabPagamenti
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_tabPagamenti))] 
    public partial class tabPagamenti
    {
        public int IdPagamento { get; set; }
        public string TipoPagamento { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> IdTipoPagamento { get; set; }
        public Nullable<int> idCDC { get; set; }
        public Nullable<int> idOrdinamento { get; set; }
        public string Valuta { get; set; }
        /// <summary>
        /// Cambio is a nullable double paired with the Valuta string.
        /// </summary>
        public Nullable<double> Cambio { get; set; }
        public Nullable<int> idTipoPagamentoBackoffice { get; set; }
        /// <summary>
        /// Mutuabile and ConsideraInChiusura are non-nullable bool, so unset rows read false, while
        /// the nullable fields around them can stay null.
        /// </summary>
        public bool Mutuabile { get; set; }
        public Nullable<int> OrdineStampa { get; set; }
        public Nullable<int> DescriptionID { get; set; }
        public bool ConsideraInChiusura { get; set; }
        /// <summary>
        /// IdCloud is a nullable long, wider than the int ids above.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }    
    }

    public class ItemRequestMetaData_tabPagamenti
    {
        [Key]
        public int IdPagamento { get; set; }
    }
}
