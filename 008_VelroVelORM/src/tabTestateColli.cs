/*
 * Holds one shipment or document header as a flat record with no constructor and no navigation
 * properties, so nothing in this type links it to other entities. idTestata is the only
 * non-nullable value. Many values that look numeric or date-like are kept as strings, including
 * all CondTrasp_ fields, NumScontrino, DataInizioLavori and DataDocRiferimento, and parsing them
 * is left to callers. Other dates and ids are nullable, so an absent value is null rather than a
 * default.
 */
namespace VelroVel.ORM
{
	using System;

	public class tabTestateColli
    {
        /// <summary>
        /// idTestata is the only property that cannot be null, and it reads 0 until it is assigned.
        /// </summary>
        public int idTestata { get; set; }
        public Nullable<int> IdListino { get; set; }
        public string NumeroCollo { get; set; }
        public Nullable<int> IdOperatore { get; set; }
        public Nullable<int> IdCassa { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        /// <summary>
        /// NumScontrino is a string here, while tabTestate stores a property of the same name as a
        /// nullable int, so copying between them needs a conversion.
        /// </summary>
        public string NumScontrino { get; set; }
        public Nullable<System.DateTime> DataScontrino { get; set; }
        public Nullable<System.DateTime> OraScontrino { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// Every CondTrasp_ field is a string, even times, dates, package counts and weights, so no
        /// format or number range is enforced on them.
        /// </summary>
        public string CondTrasp_OraPartenza { get; set; }
        public string CondTrasp_DataPartenza { get; set; }
        public string CondTrasp_Vettore { get; set; }
        public string CondTrasp_Colli { get; set; }
        public string CondTrasp_PesoNetto { get; set; }
        public string CondTrasp_PesoLordo { get; set; }
        public string CondTrasp_Trasporto { get; set; }
        public string CondTrasp_indirizzoVettore { get; set; }
        public string CondTrasp_cittaVettore { get; set; }
        public string CondTrasp_telefonoVettore { get; set; }
        public string CondTrasp_AspettoBeni { get; set; }
        public string CondTrasp_Porto { get; set; }
        public Nullable<int> NumeroDocumento { get; set; }
        public Nullable<System.DateTime> DataDocumento { get; set; }
        public string Referente { get; set; }
        public string Oggetto { get; set; }
        public string Annotazioni { get; set; }
        public string Bollettario { get; set; }
        /// <summary>
        /// Each supplier reference is a pair: a free-text number and a nullable date.
        /// </summary>
        public string DDTForn_NumeroRiferimento { get; set; }
        public Nullable<System.DateTime> DDTForn_DataRiferimento { get; set; }
        public string FATTForn_NumeroRiferimento { get; set; }
        public Nullable<System.DateTime> FATTForn_DataRiferimento { get; set; }
        public Nullable<int> idMagazzinoPartenza { get; set; }
        public Nullable<int> idMagazzinoDestinazione { get; set; }
        public Nullable<int> IdBanca { get; set; }
        public Nullable<int> IdPagamento { get; set; }
        public Nullable<int> IdCliente { get; set; }
        public Nullable<int> IdDestinazione { get; set; }
        public Nullable<int> idCausale { get; set; }
        public Nullable<int> idCausaleMagazzino { get; set; }
        public string OrdCli_NumRiferimento { get; set; }
        public Nullable<System.DateTime> OrdCli_DataRiferimento { get; set; }
        public Nullable<int> idAgente { get; set; }
        public string CondizioniTrasporto { get; set; }
        public string ValiditaOfferta { get; set; }
        /// <summary>
        /// DataInizioLavori is free text, while the request and delivery dates next to it are
        /// nullable DateTime values.
        /// </summary>
        public string DataInizioLavori { get; set; }
        public Nullable<System.DateTime> DataRichiesta { get; set; }
        public Nullable<System.DateTime> DataConsegna { get; set; }
        public Nullable<int> Accettazione { get; set; }
        public Nullable<System.DateTime> DataAccettazione { get; set; }
        public string Mittente { get; set; }
        public string Destinatario { get; set; }
        public string CausaleEsterna { get; set; }
        public string CausaleEsternaMagazzino { get; set; }
        public string CodicePortoSpedizione { get; set; }
        /// <summary>
        /// Being a nullable bool, IsElaborato has three states: true, false, and null when it was
        /// never set.
        /// </summary>
        public Nullable<bool> IsElaborato { get; set; }
        public Nullable<int> idVettore { get; set; }
        public string CondTrasp_Volume { get; set; }
        public string CondTrasp_CAPVettore { get; set; }
        public string CondTrasp_ProvinciaVettore { get; set; }
        public string CondTrasp_NazioneVettore { get; set; }
        public string CondTrasp_CodiceFiscaleVettore { get; set; }
        public string CondTrasp_PartitaIvaVettore { get; set; }
        public string CondTrasp_FaxVettore { get; set; }
        public string CondTrasp_CellulareVettore { get; set; }
        public string CondTrasp_NoteVettore { get; set; }
        public string NumDocRiferimento { get; set; }
        /// <summary>
        /// The reference date is a string, unlike DataDocumento above, which is a nullable
        /// DateTime.
        /// </summary>
        public string DataDocRiferimento { get; set; }
        /// <summary>
        /// The Dest_ fields are a flat destination address stored as strings. Only
        /// Dest_IsFatturazione is typed, as a nullable bool.
        /// </summary>
        public string Dest_RagioneSociale { get; set; }
        public string Dest_Indirizzo { get; set; }
        public string Dest_CAP { get; set; }
        public string Dest_Citta { get; set; }
        public string Dest_Provincia { get; set; }
        public string Dest_Stato { get; set; }
        public Nullable<bool> Dest_IsFatturazione { get; set; }
        public string IdentificativoCliente { get; set; }
        /// <summary>
        /// Locked is a string, not a bool, so any text value can be stored in it.
        /// </summary>
        public string Locked { get; set; }
        public Nullable<int> IdFornitore { get; set; }
    }
}
