/*
 * Holds one tabTestateOrdiniCliente record as a flat set of auto-properties with no behaviour, so
 * every value is whatever the caller or data layer assigns. Most value-type fields are Nullable
 * and start as null. IdOrdine, idMagazzinoDestinazione and idEsportazioneSAP are plain int and
 * start at 0. Strings start as null. Nothing here checks or derives any field, so totals,
 * discounts and reference ids stay consistent only if the code that fills them keeps them so.
 */
using System;

namespace VelroVel.ORM
{
    public class tabTestateOrdiniCliente
    {
        public int IdOrdine { get; set; }
        public Nullable<int> IdCliente { get; set; }
        public Nullable<int> IdPagamento { get; set; }
        public Nullable<int> NumeroDocumento { get; set; }
        public Nullable<System.DateTime> Data { get; set; }
        public string Stato { get; set; }
        public string riferimentoDocCliente { get; set; }
        /// <summary>
        /// Creation date and creation time are split between this property and OraCreaz, and each
        /// can be null on its own.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataArrivo { get; set; }
        public string Locked { get; set; }
        public string Referente { get; set; }
        public string Note { get; set; }
        public string Note2 { get; set; }
        public Nullable<int> idListino { get; set; }
        public Nullable<int> IdScontoListini { get; set; }
        /// <summary>
        /// The four discount values are independent nullable doubles. Nothing in this class orders,
        /// limits or combines them.
        /// </summary>
        public Nullable<double> sconto1 { get; set; }
        public Nullable<double> sconto2 { get; set; }
        public Nullable<double> sconto3 { get; set; }
        public Nullable<double> sconto4 { get; set; }
        public Nullable<bool> ForzaListinoTestata { get; set; }
        public string Bollettario { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string NumOrdRiferimento { get; set; }
        public Nullable<System.DateTime> DataOrdRiferimento { get; set; }
        public Nullable<int> idAgente { get; set; }
        /// <summary>
        /// Totals are double, so amounts use binary floating point: 0.1 + 0.2 gives
        /// 0.30000000000000004. Comparing or summing totals therefore needs rounding or a
        /// tolerance.
        /// </summary>
        public Nullable<double> TotImponibile { get; set; }
        public Nullable<double> TotImporto { get; set; }
        public Nullable<double> TotIva { get; set; }
        public string Trasporto { get; set; }
        public string ValiditaOfferta { get; set; }
        /// <summary>
        /// DataInizioLavori and DataConsegna are strings rather than DateTime, so any text is
        /// accepted and no date parsing happens here.
        /// </summary>
        public string DataInizioLavori { get; set; }
        public string DataConsegna { get; set; }
        public Nullable<System.DateTime> DataRichiesta { get; set; }
        public Nullable<int> Accettazione { get; set; }
        public Nullable<System.DateTime> DataAccettazione { get; set; }
        public Nullable<int> idMagazzino { get; set; }
        public Nullable<bool> isPagamentoConsegna { get; set; }
        public Nullable<bool> isStampaEtichette { get; set; }
        public Nullable<int> idDestinazione { get; set; }
        /// <summary>
        /// The print and mail timestamps are four independent nullable values. Nothing requires an
        /// update time to follow its creation time.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz_Stampa { get; set; }
        public Nullable<System.DateTime> DataAgg_Stampa { get; set; }
        public Nullable<System.DateTime> DataCreaz_Mail { get; set; }
        public Nullable<System.DateTime> DataAgg_Mail { get; set; }
        public Nullable<int> IdRifFattura { get; set; }
        public Nullable<int> idDestinazioneCantiere { get; set; }
        public string ReferenteCantiere { get; set; }
        /// <summary>
        /// The five responsible slots are fixed separate strings rather than a collection, so a
        /// sixth value has no place to go.
        /// </summary>
        public string ResponsabileCantiere1 { get; set; }
        public string ResponsabileCantiere2 { get; set; }
        public string ResponsabileCantiere3 { get; set; }
        public string ResponsabileCantiere4 { get; set; }
        public string ResponsabileCantiere5 { get; set; }
        public Nullable<int> idRifEstrattoConto { get; set; }
        public Nullable<double> Cambio { get; set; }
        public Nullable<int> idVettore { get; set; }
        public string NoteVettore { get; set; }
        public string PORTO { get; set; }
        public Nullable<double> Volume { get; set; }
        public Nullable<double> PesoNetto { get; set; }
        public Nullable<double> PesoLordo { get; set; }
        public Nullable<bool> isAccorpaSconti { get; set; }
        public string TipoOrdine { get; set; }
        public Nullable<int> idStatoOrdine { get; set; }
        public string SourceID { get; set; }
        public string SourceName { get; set; }
        public string SourceUri { get; set; }
        public Nullable<int> idCliente2 { get; set; }
        public Nullable<int> idTipoOrdine { get; set; }
        public Nullable<int> idResponsabileOrdine { get; set; }
        public string RiferimentoDocFornitore { get; set; }
        public Nullable<int> idIndirizzoFatturazione { get; set; }
        /// <summary>
        /// Unlike the nullable ids around it, this property and idEsportazioneSAP are non-nullable
        /// int, so an unassigned value reads as 0 and cannot be told apart from an explicit 0.
        /// </summary>
        public int idMagazzinoDestinazione { get; set; }
        public int idEsportazioneSAP { get; set; }
        public string CAP { get; set; }
        public string BarcodeDocumento { get; set; }
        /// <summary>
        /// AssociationId and IdCloud are long? rather than int?, so they can hold values above
        /// int.MaxValue (2,147,483,647).
        /// </summary>
        public Nullable<long> AssociationId { get; set; }
        public string Valuta { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
