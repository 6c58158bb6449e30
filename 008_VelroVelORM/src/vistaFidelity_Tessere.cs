/*
 * Plain data class for one tessera with model and idCliente ids, CodiceTessera, activation and
 * deactivation dates, double point and amount totals, an active flag and a TesseraPadre string.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class vistaFidelity_Tessere
    {
        public int ID { get; set; }
        public Nullable<int> idModelloTessera { get; set; }
        public Nullable<int> idCliente { get; set; }
        public string CodiceTessera { get; set; }
        public Nullable<System.DateTime> DataAttivazione { get; set; }
        public Nullable<System.DateTime> DataDisattivazione { get; set; }
        public Nullable<double> TotalePunti { get; set; }
        public Nullable<double> TotaleImporto { get; set; }
        /// <summary>
        /// Nullable and independent of DataDisattivazione; nothing in this class keeps the two in
        /// agreement.
        /// </summary>
        public Nullable<bool> Attiva { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> IdUltimaRegolaSoddisfatta { get; set; }
        public string TesseraPadre { get; set; }
    }
}
