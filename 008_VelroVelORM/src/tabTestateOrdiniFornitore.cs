/*
 * Holds one tabTestateOrdiniFornitore record as plain auto-properties with no logic. Many field
 * names match tabTestateOrdiniCliente but differ in casing, such as idPagamento, numeroDocumento
 * and valuta. Code that copies between the two classes must map them by hand. Nullable fields
 * start as null, IdOrdine and idEsportazioneSAP start at 0, and strings start as null.
 */
using System;

namespace VelroVel.ORM
{
    public class tabTestateOrdiniFornitore
    {
        public int IdOrdine { get; set; }
        /// <summary>
        /// Data is a nullable DateTime here, while creation date and time are again split across
        /// DataCreaz and OraCreaz.
        /// </summary>
        public Nullable<System.DateTime> Data { get; set; }
        public Nullable<int> IdFornitore { get; set; }
        public string Stato { get; set; }
        public Nullable<int> idPagamento { get; set; }
        public string riferimentoDocFornitore { get; set; }
        public Nullable<int> numeroDocumento { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataArrivo { get; set; }
        public string Locked { get; set; }
        public string Referente { get; set; }
        public string Note { get; set; }
        public string Note2 { get; set; }
        public Nullable<int> idListino { get; set; }
        public Nullable<int> IdScontoListini { get; set; }
        public Nullable<double> sconto1 { get; set; }
        public Nullable<double> sconto2 { get; set; }
        public Nullable<double> sconto3 { get; set; }
        public Nullable<double> sconto4 { get; set; }
        public Nullable<bool> ForzaListinoTestata { get; set; }
        public string Mittente { get; set; }
        public string FaxFornitore { get; set; }
        public string Bollettario { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string EMail { get; set; }
        /// <summary>
        /// The totals are double, so they carry binary floating-point rounding. They are not
        /// computed from any other field in this class.
        /// </summary>
        public Nullable<double> TotImponibile { get; set; }
        public Nullable<double> TotImporto { get; set; }
        public Nullable<double> TotIva { get; set; }
        public Nullable<int> idMagazzino { get; set; }
        public Nullable<int> IdOrdineU88 { get; set; }
        public Nullable<System.DateTime> DataCreaz_Stampa { get; set; }
        public Nullable<System.DateTime> DataAgg_Stampa { get; set; }
        public Nullable<System.DateTime> DataCreaz_Mail { get; set; }
        public Nullable<System.DateTime> DataAgg_Mail { get; set; }
        public Nullable<double> Cambio { get; set; }
        public Nullable<int> idVettore { get; set; }
        public string NoteVettore { get; set; }
        public string PORTO { get; set; }
        public Nullable<double> Volume { get; set; }
        public Nullable<double> PesoNetto { get; set; }
        public Nullable<double> PesoLordo { get; set; }
        public Nullable<bool> isAccorpaSconti { get; set; }
        /// <summary>
        /// Currency is a free string, and nothing here validates it against a list of codes.
        /// </summary>
        public string valuta { get; set; }
        public string Stagione_Periodicita { get; set; }
        /// <summary>
        /// Non-nullable int, so an unassigned export id reads as 0.
        /// </summary>
        public int idEsportazioneSAP { get; set; }
        public string CAP { get; set; }
        public string BarcodeDocumento { get; set; }
        public Nullable<int> idRifOrdineCliente { get; set; }
        /// <summary>
        /// A long? is used for the cloud id while the other ids are int?, so values above
        /// int.MaxValue fit only here.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
    }
}
