/*
 * Maps a VAT amounts row for a prima nota entry: taxable base, VAT code and rate, VAT, total, and
 * the deductible and non-deductible parts.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabPrimaNota_Importi
    /// </summary>
    public partial class tabPrimaNota_Importi
    {
        public int ID { get; set; }
        public Nullable<int> idPrimaNota { get; set; }
        /// <summary>
        /// All amounts are nullable double and stored as given; no field here is computed from the
        /// others.
        /// </summary>
        public Nullable<double> Imponibile { get; set; }
        public string CodiceIva { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public Nullable<double> Iva { get; set; }
        public Nullable<double> Importo { get; set; }
        public Nullable<double> IvaIndetraibile { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<double> ImportoIvaDetraibile { get; set; }
        public Nullable<double> ImportoIvaIndetraibile { get; set; }
    }
}
