/*
 * Holds one row of party data as public auto-properties, and adds behaviour in only two places. A
 * constructor creates four empty collections. A MetadataType attribute points
 * DataAnnotations-aware code at ItemRequestMetaData_tabClienti, whose attributes on same-named
 * properties are then treated as applying to this class. Non-nullable members, the int key and
 * several bools, default to 0 or false on a new instance, while the Nullable members start as
 * null. The attribute does not change those values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    [MetadataType(typeof(ItemRequestMetaData_tabClienti))]
    public partial class tabClienti
    {
        /// <summary>
        /// Sets every collection member to an empty set, so items can be added to a newly built
        /// instance at once without a null check. The setters stay public, so later code can still
        /// swap in another collection or null.
        /// </summary>
        public tabClienti()
        {
            this.tabAccontiClienti = new HashSet<tabAccontiClienti>();
            this.TabArticoliFornitori = new HashSet<TabArticoliFornitori>();
            this.tabCausaliTrasferimentoAMagazzino = new HashSet<tabCausaliTrasferimentoAMagazzino>();
            this.TabPrezziAcquisto = new HashSet<TabPrezziAcquisto>();
        }
    
        /// <summary>
        /// Non-nullable key. A new instance carries 0 here until it is assigned, so 0 cannot be
        /// told apart from an unset key.
        /// </summary>
        public int IdCLiente { get; set; }
        public Nullable<int> IdPagamento { get; set; }
        public Nullable<int> IdListino { get; set; }
        public Nullable<int> IdConto { get; set; }
        public string RagioneSociale1 { get; set; }
        public string RagioneSociale2 { get; set; }
        public string Indirizzo { get; set; }
        /// <summary>
        /// As a string, CAP keeps any leading zero that an int would drop: "00100" stays five
        /// characters, while int.Parse of it gives 100.
        /// </summary>
        public string CAP { get; set; }
        public string Paese { get; set; }
        public string Provincia { get; set; }
        public string Stato { get; set; }
        public string PartitaIva { get; set; }
        public string CodiceFiscale { get; set; }
        public string Riferimento { get; set; }
        /// <summary>
        /// Phone and fax numbers are strings too, so a leading + or 0 survives as typed. No format
        /// check is made in this class.
        /// </summary>
        public string Telefono { get; set; }
        public string Telefono2 { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string SitoInternet { get; set; }
        /// <summary>
        /// Cliente, Fornitore and Contatto are three separate non-nullable bools. Nothing here
        /// makes them exclusive, so one row can have any mix set, and all three default to false.
        /// </summary>
        public bool Cliente { get; set; }
        public bool Fornitore { get; set; }
        public bool Contatto { get; set; }
        /// <summary>
        /// Creation and update each have a Data member and an Ora member, both full
        /// Nullable&lt;DateTime&gt; values. Nothing in this class keeps a Data member and its Ora
        /// partner in step.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        public string NoteCliente { get; set; }
        public Nullable<int> IvaCliente { get; set; }
        public bool FlagIvaCliente { get; set; }
        /// <summary>
        /// Locked is a string, so null and an empty string are different values.
        /// </summary>
        public string Locked { get; set; }
        /// <summary>
        /// ScontoCliente is a plain bool, and Sconto1 to Sconto4 are separate nullable doubles.
        /// This class neither requires those values when the flag is true nor clears them when it
        /// is false.
        /// </summary>
        public bool ScontoCliente { get; set; }
        public Nullable<double> Sconto1 { get; set; }
        public Nullable<double> Sconto2 { get; set; }
        public Nullable<double> Sconto3 { get; set; }
        public Nullable<double> Sconto4 { get; set; }
        public string fraseCortesia { get; set; }
        public Nullable<int> idAttivita { get; set; }
        public Nullable<int> StatoCliente { get; set; }
        public Nullable<int> IdAgente { get; set; }
        public string CodiceIvaCliente { get; set; }
        public Nullable<int> idDimensioneAzienda { get; set; }
        public Nullable<int> scontoListini { get; set; }
        public Nullable<int> idPorto { get; set; }
        public Nullable<int> idVettore { get; set; }
        public Nullable<double> speseIncasso { get; set; }
        public Nullable<double> speseTrasporto { get; set; }
        public Nullable<double> speseBollo { get; set; }
        public Nullable<int> idZona { get; set; }
        public Nullable<bool> IsAttivaFattEstera { get; set; }
        public Nullable<bool> isChiamato { get; set; }
        public Nullable<bool> isVisitato { get; set; }
        public Nullable<bool> isOfferta { get; set; }
        public Nullable<int> idCategoriaAttivita { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string NotaAvviso { get; set; }
        public string ElencoIdDocAttivi { get; set; }
        public Nullable<int> idStatoCliente { get; set; }
        public string ElaborazioneContattiDoppi { get; set; }
        public string codiceFornitoreStampaEtichette { get; set; }
        public Nullable<bool> RitenutaAcconto1 { get; set; }
        public Nullable<bool> RitenutaAcconto2 { get; set; }
        public Nullable<bool> isGestioneVuotiAttiva { get; set; }
        public string Sesso { get; set; }
        public Nullable<System.DateTime> DataNascita { get; set; }
        public string Professione { get; set; }
        public Nullable<int> idTipoVista { get; set; }
        public Nullable<int> idContoCosto { get; set; }
        public Nullable<bool> BloccaInvioNewsLetter { get; set; }
        public Nullable<bool> PersonaFisica { get; set; }
        /// <summary>
        /// CodiceCliente is a string, while CodiceClienteContabilita is a nullable int, so the two
        /// cannot be compared without converting one of them.
        /// </summary>
        public string CodiceCliente { get; set; }
        public Nullable<int> CodiceClienteContabilita { get; set; }
        public Nullable<bool> isBloccaExportContabilita { get; set; }
        public Nullable<int> idLingua { get; set; }
        public string NoteVettore { get; set; }
        public Nullable<bool> IsAccorpaSconti { get; set; }
        public Nullable<bool> isVisibilePCassa { get; set; }
        public string Passaporto { get; set; }
        public string CartaCredito_Numero { get; set; }
        public string CartaCredito_AnnoScad { get; set; }
        public Nullable<int> idClienteSegnalatoDa { get; set; }
        public Nullable<System.DateTime> DataElaborazioneSegnalatoDa { get; set; }
        public string MailCommerciale { get; set; }
        public string MailAmministrazione { get; set; }
        public string Valuta { get; set; }
        public Nullable<int> idClienteRiferimento { get; set; }
        public Nullable<int> idProvenienza { get; set; }
        public Nullable<int> IdCDC { get; set; }
        public string SourceID { get; set; }
        public string SourceName { get; set; }
        public string SourceUri { get; set; }
        public string Nato_a { get; set; }
        public string Nato_prov { get; set; }
        public string Docum_identita { get; set; }
        public string Patente { get; set; }
        public Nullable<System.DateTime> DataEmissDocRic { get; set; }
        public Nullable<int> ImageThumbnailID { get; set; }
        public Nullable<int> ImageID { get; set; }
        /// <summary>
        /// WebSyncEnabled, ConsensoEmail and ConsensoSMS are plain bools that default to false.
        /// Unlike ConsensoNotifiche and ConsensoTrattamentoDati below, they cannot record that no
        /// answer was given.
        /// </summary>
        public bool WebSyncEnabled { get; set; }
        public string WebUsername { get; set; }
        public string WebProfileUrl { get; set; }
        public string WebContactCode { get; set; }
        public bool ConsensoEmail { get; set; }
        public bool ConsensoSMS { get; set; }
        public string HotelStanza { get; set; }
        public string HotelIdOccupazione { get; set; }
        public string HotelCodiceCliente { get; set; }
        public string Informazione1 { get; set; }
        public string Informazione2 { get; set; }
        public string Informazione3 { get; set; }
        public Nullable<bool> fornitoreBuoni { get; set; }
        /// <summary>
        /// scontoBuoni and scontoScorporoIva are double, whereas ScontoExtraConvenzione and
        /// PercRicaricoPrepagataConvenzione are decimal. C# has no implicit conversion between
        /// double and decimal, so combining them needs an explicit cast.
        /// </summary>
        public Nullable<double> scontoBuoni { get; set; }
        public Nullable<double> scontoScorporoIva { get; set; }
        public string HotelCodiceTrattamento { get; set; }
        public string CodiceUnivocoUfficio { get; set; }
        public Nullable<double> ImportoMinimoOF { get; set; }
        /// <summary>
        /// The Fido_ counts are nullable ints and the Fido_MaxImporto members are nullable doubles.
        /// Nothing here relates a count to its amount.
        /// </summary>
        public Nullable<int> Fido_ControlloMassimale { get; set; }
        public Nullable<int> Fido_NrColazioni { get; set; }
        public Nullable<int> Fido_NrPranzi { get; set; }
        public Nullable<int> Fido_NrCene { get; set; }
        public Nullable<double> Fido_MaxImportoColazioni { get; set; }
        public Nullable<double> Fido_MaxImportoPranzi { get; set; }
        public Nullable<double> Fido_MaxImportoCene { get; set; }
        public Nullable<int> PAN_TipoDocVendPred { get; set; }
        public Nullable<int> PAN_GiroPertinenza { get; set; }
        public Nullable<int> PAN_GruppoProd { get; set; }
        public Nullable<int> PAN_RespConsegna { get; set; }
        public string Coordinata { get; set; }
        public Nullable<bool> IsConcorreEsposizioneContoVendita { get; set; }
        public string Civico { get; set; }
        public string Interno { get; set; }
        public string Piano { get; set; }
        public string Scala { get; set; }
        public Nullable<decimal> ScontoExtraConvenzione { get; set; }
        public Nullable<System.DateTime> DataUltimoAcquisto { get; set; }
        public Nullable<int> idDestinazioneFatturazione { get; set; }
        public bool RaggruppaFatturazioneDDTPerDestinazione { get; set; }
        public Nullable<bool> IsPrioritaPrezziNettoIva { get; set; }
        public Nullable<int> SpedizioneFattura { get; set; }
        public Nullable<bool> RaggruppaFatturazioneDDTPerDDT { get; set; }
        public string TipiDocPreferiti { get; set; }
        public Nullable<decimal> PesoMinimoOrdine { get; set; }
        public Nullable<bool> isAutoConsumo { get; set; }
        /// <summary>
        /// hasfido is a nullable flag kept apart from ValoreFido and Valutafido. The class does not
        /// require a value in them when the flag is true.
        /// </summary>
        public Nullable<bool> hasfido { get; set; }
        public Nullable<double> ValoreFido { get; set; }
        public string Valutafido { get; set; }
        public Nullable<bool> Fido_IsOspite { get; set; }
        public Nullable<bool> Fido_IsAutoContoSeparato { get; set; }
        public Nullable<bool> Fido_IsUsaConvAzienda { get; set; }
        public Nullable<int> Fido_AutoDoc_Azienda_Tipo { get; set; }
        public Nullable<int> Fido_AutoDoc_Azienda_Pag { get; set; }
        public Nullable<int> Fido_AutoDoc_Dip_Tipo { get; set; }
        public Nullable<int> Fido_AutoDoc_Dip_Pag { get; set; }
        public string EmailPec { get; set; }
        public string CodiceIdentificativo { get; set; }
        public Nullable<bool> isPubblicaAmministrazione { get; set; }
        public Nullable<decimal> PercRicaricoPrepagataConvenzione { get; set; }
        /// <summary>
        /// IdCloud is a nullable long, wider than the int ids in this class.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
        public Nullable<bool> ConsensoNotifiche { get; set; }
        public Nullable<bool> ConsensoTrattamentoDati { get; set; }
        /// <summary>
        /// Each consent has a start date and an end date as separate nullable DateTimes. Nothing
        /// here checks that a start precedes its end, or that the dates agree with the matching
        /// Consenso flag.
        /// </summary>
        public Nullable<System.DateTime> ConsensoTrattamentoDati_DataInizio { get; set; }
        public Nullable<System.DateTime> ConsensoNotifiche_DataInizio { get; set; }
        public Nullable<System.DateTime> ConsensoSMS_DataInizio { get; set; }
        public Nullable<System.DateTime> ConsensoEMail_DataInizio { get; set; }
        public Nullable<System.DateTime> ConsensoTrattamentoDati_DataFine { get; set; }
        public Nullable<System.DateTime> ConsensoNotifiche_DataFine { get; set; }
        public Nullable<System.DateTime> ConsensoSMS_DataFine { get; set; }
        public Nullable<System.DateTime> ConsensoEMail_DataFine { get; set; }
        public string CodiceJustEat { get; set; }
    
        /// <summary>
        /// These are the collections the constructor fills with empty sets. They are virtual, so a
        /// subclass can override them.
        /// </summary>
        public virtual ICollection<tabAccontiClienti> tabAccontiClienti { get; set; }
        public virtual ICollection<TabArticoliFornitori> TabArticoliFornitori { get; set; }
        public virtual ICollection<tabCausaliTrasferimentoAMagazzino> tabCausaliTrasferimentoAMagazzino { get; set; }
        public virtual ICollection<TabPrezziAcquisto> TabPrezziAcquisto { get; set; }
    }
}
