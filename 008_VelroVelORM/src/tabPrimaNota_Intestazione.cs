/*
 * Maps the header of a prima nota entry: customer, accounting cause, linked invoice, protocol and
 * dates, totals, export and print flags, payment, bank details and warehouse. Rows of
 * tabPrimaNota_Conti and tabPrimaNota_Importi carry an idPrimaNota value, but this class holds no
 * collection of them.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabPrimaNota_Intestazione
    /// </summary>
    public partial class tabPrimaNota_Intestazione
    {
        public int ID { get; set; }
        public Nullable<int> idCliente { get; set; }
        public Nullable<int> idCausaleContabile { get; set; }
        public Nullable<int> idTestataFattura { get; set; }
        public Nullable<int> Protocollo { get; set; }
        public Nullable<System.DateTime> DataMovimento { get; set; }
        public Nullable<double> TotaleImporto { get; set; }
        /// <summary>
        /// TotaleDare, TotaleAvere and Squadratura are stored values; nothing here derives the
        /// imbalance from the two totals.
        /// </summary>
        public Nullable<double> TotaleDare { get; set; }
        public Nullable<double> TotaleAvere { get; set; }
        public Nullable<double> Squadratura { get; set; }
        public Nullable<bool> NonEseguita { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string NumeroDocumento { get; set; }
        public Nullable<System.DateTime> DataDocumento { get; set; }
        public string Descrizione { get; set; }
        public Nullable<int> idPagamento { get; set; }
        public Nullable<int> Numerazione { get; set; }
        /// <summary>
        /// Print and export flags are nullable bool, so each can be true, false or unset.
        /// </summary>
        public Nullable<bool> StampaLibroGiornale { get; set; }
        public Nullable<bool> StampaRegistroIva { get; set; }
        public Nullable<bool> isExported { get; set; }
        /// <summary>
        /// Bank details are stored as strings on the header itself, next to IdBanca.
        /// </summary>
        public Nullable<int> IdBanca { get; set; }
        public string Banca { get; set; }
        public string Agenzia { get; set; }
        public string ABI { get; set; }
        public string CAB { get; set; }
        public string ContoCorrente { get; set; }
        public string CIN { get; set; }
        public string IBAN { get; set; }
        public Nullable<int> idMagazzino { get; set; }
        public string Bollettario { get; set; }
    }
}
