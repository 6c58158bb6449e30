/*
 * Plain record of one reminder detail line that links a header id to payment-schedule and payment
 * data, with amounts as nullable decimals.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabDettaglioSolleciti
    {
        public int ID { get; set; }
        public int IDTestata { get; set; }
        public Nullable<int> IDScadenzePagamenti { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        /// <summary>
        /// Note the lower-case initial, which differs from UtenteUltimoAccesso elsewhere.
        /// </summary>
        public string utenteUltimoAccesso { get; set; }
        public Nullable<decimal> ImportoSegnalato { get; set; }
        public Nullable<int> IdPagamento { get; set; }
        public Nullable<System.DateTime> Datapagamento { get; set; }
        public Nullable<decimal> ImportoPagamento { get; set; }
        /// <summary>
        /// A nullable bool has three states, so null is distinct from false.
        /// </summary>
        public Nullable<bool> SaldatoPagamento { get; set; }
        public string Rifpagamento { get; set; }
        public Nullable<int> RifRiba { get; set; }
        public Nullable<decimal> ImportoPagato { get; set; }
        public Nullable<int> idTipologiaPagamento { get; set; }
    }
}
