/*
 * Holds one row under an IdTestata with a required DataPagamento, a decimal ImportoPagamento and a
 * bool SaldatoPagamento, plus optional reference and cloud fields.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabScadenzePagamenti
    {
        public int IdTestata { get; set; }
        public int IdPagamento { get; set; }
        public System.DateTime DataPagamento { get; set; }
        public decimal ImportoPagamento { get; set; }
        public bool SaldatoPagamento { get; set; }
        public string RifPagamento { get; set; }
        public Nullable<int> RifRiba { get; set; }
        /// <summary>
        /// ImportoPagato is a double while ImportoPagamento is decimal, so comparing them needs an
        /// explicit conversion. Casting NaN or infinity to decimal throws OverflowException.
        /// </summary>
        public Nullable<double> ImportoPagato { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public int ID { get; set; }
        public Nullable<int> IdPrimaNota { get; set; }
        /// <summary>
        /// These two bool? values are independent: nothing stops both being true or both being
        /// null.
        /// </summary>
        public Nullable<bool> isCliente { get; set; }
        public Nullable<bool> isFornitore { get; set; }
        public Nullable<int> idTipologiaPagamento { get; set; }
        public string Ingenico_AuthCode { get; set; }
        public string Ingenico_Ticket { get; set; }
        public Nullable<int> Ingenico_CardType { get; set; }
        public Nullable<long> IdCloud { get; set; }
        public Nullable<long> IdCloudIncasso { get; set; }
    }
}
