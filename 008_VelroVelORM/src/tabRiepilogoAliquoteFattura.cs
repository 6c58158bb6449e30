/*
 * Holds one summary row per idTestata and CodiceIva, with nullable decimal rate and totals.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabRiepilogoAliquoteFattura
    {
        public int idTestata { get; set; }
        public string CodiceIva { get; set; }
        public Nullable<decimal> AliquotaIva { get; set; }
        public Nullable<int> idTipoAliquota { get; set; }
        public string Descrizione { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// Nothing here keeps TotImporto equal to TotImponibile + TotIva. Decimal operators lift
        /// over null, so 100m + null gives null.
        /// </summary>
        public Nullable<decimal> TotImponibile { get; set; }
        public Nullable<decimal> TotIva { get; set; }
        public Nullable<decimal> TotImporto { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
