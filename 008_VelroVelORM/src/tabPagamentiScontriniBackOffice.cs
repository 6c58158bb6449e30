/*
 * Back-office payment entry with the fields of tabPagamentiScontrini plus voucher-invoice,
 * settlement, closing and cloud-id fields. Property order differs from that class, but only the
 * names matter in C#, so code copying between the two must map by name.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabPagamentiScontriniBackOffice
    {
        public int id { get; set; }
        public Nullable<int> idTestata { get; set; }
        public Nullable<int> idPagamento { get; set; }
        public Nullable<int> idCausaleContabile { get; set; }
        public Nullable<int> idUtente { get; set; }
        public Nullable<int> idCassa { get; set; }
        public Nullable<double> ImportoIncassato { get; set; }
        public Nullable<int> Coefficiente { get; set; }
        public Nullable<System.DateTime> DataOperazione { get; set; }
        public Nullable<bool> FlagExport { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Valuta { get; set; }
        public Nullable<double> Cambio { get; set; }
        public string NoteMovimento { get; set; }
        public Nullable<int> Cassetto { get; set; }
        public Nullable<int> idBuonoPasto { get; set; }
        public Nullable<int> idFatturaBuonoPasto { get; set; }
        /// <summary>
        /// Nullable bool, so null is a third state besides true and false.
        /// </summary>
        public Nullable<bool> SaldatoPagamento { get; set; }
        public Nullable<int> TipoOperazione { get; set; }
        public Nullable<System.DateTime> DataChiusura { get; set; }
        public string Ingenico_AuthCode { get; set; }
        public string Ingenico_Ticket { get; set; }
        public Nullable<int> Ingenico_CardType { get; set; }
        /// <summary>
        /// Non-nullable here, so an unset instance carries 0, unlike the nullable idTestataChiusura
        /// in tabFidelity_Transazioni.
        /// </summary>
        public int idTestataChiusura { get; set; }
        /// <summary>
        /// Cloud ids are nullable longs, wider than the int id.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
        public Nullable<long> IdCloudPreconto { get; set; }
    }
}
