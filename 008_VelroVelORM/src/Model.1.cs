/*
 * Declares plain entity classes that mirror database tables for an ORM layer. They cover one large
 * article entity with navigation properties, a VAT-rate table and several PIZ_ tables. Each entity
 * is paired, through its MetadataType attribute, with a companion class that repeats only the key
 * property and carries the [Key] annotation, so the entity classes themselves have no attributes
 * on their properties. Two companions declare composite keys and order the parts with
 * Column(Order). The only behaviour is the article constructor, which starts every navigation
 * collection as an empty set; everything else is auto-properties filled by whatever maps rows to
 * objects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.ORM
{
    #region tabArticoli

    /// <summary>
    /// MetadataType points to ItemRequestMetaData_tabArticoli, which holds the [Key] for
    /// idArticolo. Attributes placed there are matched to this class by property name, so renaming
    /// idArticolo here without renaming it in the companion detaches the key annotation.
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_tabArticoli))]
    public class tabArticoli
    {
        /// <summary>
        /// Every one-to-many navigation collection starts as an empty HashSet, so a new article can
        /// take related rows through Add before it is loaded or saved without a null check. The
        /// single-valued navigations (tabCategorie, tabUbicazioni and the rest) are not set here
        /// and stay null until assigned or loaded.
        /// </summary>
        public tabArticoli()
        {
            this.tabBarcode = new System.Collections.Generic.HashSet<tabBarcode>();
            this.TabArticoliFornitori = new System.Collections.Generic.HashSet<TabArticoliFornitori>();
            this.tabArticoliCorrelati = new System.Collections.Generic.HashSet<tabArticoliCorrelati>();
            // The second set of the same row type backs the separate tabArticoliCorrelati1
            // navigation. It gets its own instance, so a row added to one collection does not show
            // up in the other.
            this.tabArticoliCorrelati1 = new System.Collections.Generic.HashSet<tabArticoliCorrelati>();
            this.tabPrezziVendita = new System.Collections.Generic.HashSet<tabPrezziVendita>();
        }

        /// <summary>
        /// Non-nullable int, so a newly constructed article has idArticolo 0 until a value is
        /// assigned.
        /// </summary>
        public int idArticolo { get; set; }
        /// <summary>
        /// The Nullable&lt;int&gt; id columns here and below can be left empty. Each has a matching
        /// navigation property only where one is declared at the end of the class: tabCategorie,
        /// tabSottoCategorie, tabUbicazioni, TabFamiglie and TabSottoFamiglie.
        /// </summary>
        public Nullable<int> idTipoArticolo { get; set; }
        public Nullable<int> idFamiglia { get; set; }
        public Nullable<int> idSottoFamiglia { get; set; }
        public Nullable<int> IdCategoria { get; set; }
        public Nullable<int> IdSottoCategoria { get; set; }
        public Nullable<int> IdUbicazione { get; set; }
        public string CodiceFornitore { get; set; }
        public Nullable<int> IdProduttore { get; set; }
        public string Descrizione { get; set; }
        public string UM { get; set; }
        public string Immagine { get; set; }
        public string SchedaTecnica { get; set; }
        /// <summary>
        /// Quantity and stock values here use double, unlike the decimal amounts in
        /// PIZ_tabPrenotazioni, so fractional values such as 0.1 are held only approximately.
        /// </summary>
        public Nullable<double> Quantita { get; set; }
        /// <summary>
        /// Plain bool columns such as QuantitaManuale, AggiornaGiacenze, Attivo, Acquisto, Vendita,
        /// Movimentato and Visibile cannot hold null and read false on a new instance until set.
        /// </summary>
        public bool QuantitaManuale { get; set; }
        /// <summary>
        /// Creation and update moments are each held in two separate nullable DateTime properties,
        /// DataCreaz/OraCreaz and DataAgg/OraAgg. Nothing in this class keeps the date part and the
        /// time part in step.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        public Nullable<double> ScortaMinima { get; set; }
        public Nullable<double> ScortaRange { get; set; }
        /// <summary>
        /// Locked is a free string rather than a bool. Any meaning of its value is defined by the
        /// code that reads it, not here.
        /// </summary>
        public string Locked { get; set; }
        public bool AggiornaGiacenze { get; set; }
        public bool Attivo { get; set; }
        public bool Acquisto { get; set; }
        public bool Vendita { get; set; }
        public bool Movimentato { get; set; }
        public string CodiceArticolo { get; set; }
        public bool Visibile { get; set; }
        public string CodiceArticoloStampa { get; set; }
        public string Variante { get; set; }
        /// <summary>
        /// CodiceIva is a string, the same type as the tabAliquoteIva key Codice, but no navigation
        /// property links the two in this class.
        /// </summary>
        public string CodiceIva { get; set; }
        public string REI_CodCertificato { get; set; }
        public Nullable<System.DateTime> REI_DataEmissione { get; set; }
        public string REI_Note { get; set; }
        public Nullable<System.DateTime> SSICUR_DataEmissione { get; set; }
        public string SSICUR_Note { get; set; }
        public Nullable<System.DateTime> STECNICA_DataEmissione { get; set; }
        public string STECNICA_Note { get; set; }
        public Nullable<int> idClienteContoTerzi { get; set; }
        public Nullable<double> NumConfezioni { get; set; }
        public string UmConfezioni { get; set; }
        public string UM2 { get; set; }
        public Nullable<double> CoeffConversione { get; set; }
        public Nullable<int> IdAlternativo { get; set; }
        public Nullable<double> LottoRiordino { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<bool> NonStampare { get; set; }
        public Nullable<double> imponibileUltimoAcquisto { get; set; }
        public Nullable<System.DateTime> dataUltimoAcquisto { get; set; }
        public Nullable<System.DateTime> dataUltimoMovimento { get; set; }
        public Nullable<double> importoUltimoAcquisto { get; set; }
        public Nullable<bool> isVuoto { get; set; }
        public Nullable<int> idArticoloVuoto { get; set; }
        public Nullable<int> idTipoVuoto { get; set; }
        public Nullable<double> ImportoCauzioneCliente { get; set; }
        public Nullable<double> ImportoCauzioneFornitore { get; set; }
        public string NoteVuoto { get; set; }
        public Nullable<double> CapacitaContenitore { get; set; }
        public Nullable<int> TipoUmAcq { get; set; }
        public Nullable<int> TipoUmVen { get; set; }
        public Nullable<int> TipoUmMag { get; set; }
        public Nullable<bool> StampaCauzioneRiepilogoDDT { get; set; }
        public Nullable<double> CoefficienteLitriVino { get; set; }
        public Nullable<int> idConto { get; set; }
        public Nullable<bool> iscontratto { get; set; }
        public Nullable<int> MesiContratto { get; set; }
        public Nullable<bool> isAcconto { get; set; }
        public Nullable<bool> ScontriniNonStampare { get; set; }
        public Nullable<bool> hasDistinta { get; set; }
        public Nullable<int> VariantiAttive { get; set; }
        public Nullable<double> ScortaMassima { get; set; }
        public Nullable<int> IdOrdineStampa { get; set; }
        public Nullable<bool> UsaCodiceSeriale { get; set; }
        public Nullable<bool> isOnline { get; set; }
        public Nullable<int> Ordinamento { get; set; }
        public string DescrizioneWeb { get; set; }
        public string PathPdf { get; set; }
        public Nullable<double> Peso { get; set; }
        public Nullable<double> Volume { get; set; }
        public Nullable<bool> isNovita { get; set; }
        public Nullable<bool> isOfferta { get; set; }
        public string Immagine2 { get; set; }
        public string Immagine3 { get; set; }
        public string Immagine4 { get; set; }
        public string Immagine5 { get; set; }
        public Nullable<int> IdCategoriaWeb { get; set; }
        public Nullable<int> IdSottoCategoriaWeb { get; set; }
        public Nullable<bool> isGestioneLotti { get; set; }
        public string DescrizioneCassa { get; set; }
        /// <summary>
        /// Giacenza, Disponibile and the two default prices are stored values on the article row.
        /// This class computes none of them from the barcode, supplier or price collections.
        /// </summary>
        public Nullable<double> Giacenza { get; set; }
        public Nullable<double> Disponibile { get; set; }
        public Nullable<double> PrezzoVenditaPredefinito { get; set; }
        public Nullable<double> PrezzoAcquistoPredefinito { get; set; }
        /// <summary>
        /// Twenty numbered HTMLCode string slots follow, each an independent nullable column with
        /// no relation enforced between them.
        /// </summary>
        public string HTMLCode1 { get; set; }
        public string HTMLCode2 { get; set; }
        public string HTMLCode3 { get; set; }
        public string HTMLCode4 { get; set; }
        public string HTMLCode5 { get; set; }
        public string HTMLCode6 { get; set; }
        public string HTMLCode7 { get; set; }
        public string HTMLCode8 { get; set; }
        public string HTMLCode9 { get; set; }
        public string HTMLCode10 { get; set; }
        public string HTMLCode11 { get; set; }
        public string HTMLCode12 { get; set; }
        public string HTMLCode13 { get; set; }
        public string HTMLCode14 { get; set; }
        public string HTMLCode15 { get; set; }
        public string HTMLCode16 { get; set; }
        public string HTMLCode17 { get; set; }
        public string HTMLCode18 { get; set; }
        public string HTMLCode19 { get; set; }
        public string HTMLCode20 { get; set; }
        /// <summary>
        /// Colour values are held as nullable ints, not as a colour type. Any conversion to a
        /// colour happens outside this class.
        /// </summary>
        public Nullable<int> ColoreSfondo { get; set; }
        public Nullable<int> ColoreTesto { get; set; }
        public string Stagione_Anno { get; set; }
        public string Stagione_Periodicita { get; set; }
        public Nullable<bool> Web_SempreDisponibile { get; set; }
        public Nullable<int> idArticoloRAEE { get; set; }
        public Nullable<bool> CodiceBilancia { get; set; }
        public string CodicePluBilancia { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public Nullable<int> NumeroEtichette { get; set; }
        public string FormatoEtichetta { get; set; }
        public string NomeEtichetta { get; set; }
        public Nullable<bool> StampaAutomaticaEtichetta { get; set; }
        public string TipoPrezzoVendita { get; set; }
        public Nullable<int> idMaterialeProduzione { get; set; }
        public Nullable<int> idManifattura { get; set; }
        public Nullable<double> PesoMaterialeProduzione { get; set; }
        public Nullable<double> CostoMaterialeProduzioneAPeso { get; set; }
        public Nullable<double> CostoConfezionamento { get; set; }
        public Nullable<double> CostoManifatturaAPeso { get; set; }
        public Nullable<double> CostoUnitarioManifattura { get; set; }
        public Nullable<bool> BloccaConGiacenzaAZero { get; set; }
        public Nullable<double> RicaricoGestioneMetallo { get; set; }
        public Nullable<double> CostoMaterialeProduzioneAPesoPrecedente { get; set; }
        public Nullable<double> ImponibileAcquistoNettoScontiAPesoPrecedente { get; set; }
        public Nullable<bool> EscludiDaFidelity { get; set; }
        public Nullable<double> RicaricoMinimo { get; set; }
        public string SES_StatoEtichetta { get; set; }
        public Nullable<int> SES_AttivaFlagPromo { get; set; }
        public Nullable<bool> SES_AttivaFlagFidelity { get; set; }
        public Nullable<int> SES_isPrezzoFidelity { get; set; }
        public string SES_NumeroPuntiFidelity { get; set; }
        public Nullable<double> SES_PrezzoBase { get; set; }
        public string SES_FlagTipoOfferta { get; set; }
        public string SES_FlagSegnalazioneDifferenziata { get; set; }
        public Nullable<System.DateTime> SES_DataFinePromo { get; set; }
        public string SES_StringaXperY { get; set; }
        public Nullable<double> SES_PrezzoUnita { get; set; }
        public string SES_TipologiaOfferta { get; set; }
        public Nullable<bool> SES_AttivaSES { get; set; }
        public string SES_SegnalazioneDifferenziata { get; set; }
        public Nullable<int> DescriptionID { get; set; }
        public Nullable<int> ShortDescriptionID { get; set; }
        public Nullable<int> WebDescriptionId { get; set; }
        public Nullable<int> WebLongDescriptionId { get; set; }
        public Nullable<int> WebMetaTagsKeywordsID { get; set; }
        public Nullable<int> WebMetaTagsDescriptionID { get; set; }
        public string WebSourceUri { get; set; }
        public string WebPubblicationUri { get; set; }
        public Nullable<double> Ricarico { get; set; }
        public Nullable<double> Margine { get; set; }
        public Nullable<int> RepartoBilancia { get; set; }
        public Nullable<double> Tara { get; set; }
        /// <summary>
        /// Tracciabilita, Mutuabile, GestioneLotti and FlagExport are non-nullable bools.
        /// GiorniScadenza is a non-nullable int defaulting to 0, and
        /// QuantitaRiservataPerNegoziFisici is a non-nullable double defaulting to 0.
        /// </summary>
        public bool Tracciabilita { get; set; }
        public int GiorniScadenza { get; set; }
        public Nullable<int> LunghezzaSerialNumber { get; set; }
        public string ShortDescriptionWeb { get; set; }
        public Nullable<int> idRecursiveCategories { get; set; }
        public bool Mutuabile { get; set; }
        public string WebRiferimento { get; set; }
        public Nullable<int> WebShortDescriptionId { get; set; }
        public double QuantitaRiservataPerNegoziFisici { get; set; }
        public Nullable<double> Altezza { get; set; }
        public Nullable<double> Larghezza { get; set; }
        public Nullable<double> Profondita { get; set; }
        public Nullable<int> WebUrlRewritingLocalizationID { get; set; }
        public Nullable<double> WEB_QuantitaMinimaAcquistabile { get; set; }
        public string WebMetaTitle { get; set; }
        public Nullable<int> WebMetaTitleDescriptionID { get; set; }
        public Nullable<int> OrdinamentoRepartoPuntoCassa { get; set; }
        /// <summary>
        /// GestioneLotti is a non-nullable bool, while isGestioneLotti above is a separate
        /// Nullable&lt;bool&gt; column. The two are independent properties and are not synchronised
        /// here.
        /// </summary>
        public bool GestioneLotti { get; set; }
        public Nullable<int> GruppoLotto { get; set; }
        public Nullable<int> ContoVendita { get; set; }
        public Nullable<int> DurataServizio { get; set; }
        public Nullable<int> AttesaServizio { get; set; }
        public string DescrizioneApp { get; set; }
        public bool FlagExport { get; set; }
        public Nullable<bool> isAllergene { get; set; }
        public Nullable<bool> IsGestioneScontoTotale { get; set; }
        public Nullable<int> idStatoArticolo { get; set; }
        public Nullable<bool> Bilancia_Etich_AttivaStampaPersonalizzata { get; set; }
        public string Bilancia_Etich_Allineam { get; set; }
        public string Bilancia_Etich_I { get; set; }
        public string Bilancia_Etich_NumFormato { get; set; }
        public string Bilancia_Etich_NumTestoDataConf { get; set; }
        public string Bilancia_Etich_NumTestoDataScad { get; set; }
        public string Bilancia_Etich_R1 { get; set; }
        public string Bilancia_Etich_R2 { get; set; }
        public string Bilancia_Etich_R3 { get; set; }
        public string Bilancia_Etich_R4 { get; set; }
        public Nullable<bool> Bilancia_Etich_StampaConf { get; set; }
        public Nullable<bool> Bilancia_Etich_StampaScad { get; set; }
        public Nullable<bool> Bilancia_Etich_StampaVend { get; set; }
        public Nullable<bool> Bilancia_AbilitaModificaPrezzo { get; set; }
        public string Bilancia_Etich_NumTestoCliente { get; set; }
        public string Bilancia_Etich_NumTestoPubblicitario { get; set; }
        public string Bilancia_Etich_NumTestoDataVend { get; set; }
        public Nullable<bool> NonOrdinabileAFornitore { get; set; }
        public Nullable<double> Panificatori_Variazioni { get; set; }
        public Nullable<bool> IsImpasto { get; set; }
        public Nullable<bool> IsArticoloCivetta { get; set; }
        public Nullable<bool> IsIngredienteGenerico { get; set; }
        public Nullable<System.DateTime> DataControllo { get; set; }
        /// <summary>
        /// IdCloud is a nullable long, wider than the int ids elsewhere in the class. The same
        /// column appears on tabAliquoteIva.
        /// </summary>
        public Nullable<long> IdCloud { get; set; }
        public Nullable<bool> IsSemilavorato { get; set; }
        public Nullable<bool> isArrotondamento { get; set; }
    
        /// <summary>
        /// Navigation properties are virtual so an ORM proxy subclass can override them, for
        /// example to load related rows on first access. Changing them to non-virtual removes that
        /// option.
        /// </summary>
        public virtual ICollection<tabBarcode> tabBarcode { get; set; }
        public virtual ICollection<TabArticoliFornitori> TabArticoliFornitori { get; set; }
        public virtual tabCategorie tabCategorie { get; set; }
        public virtual tabSottoCategorie tabSottoCategorie { get; set; }
        public virtual tabUbicazioni tabUbicazioni { get; set; }
        public virtual TabFamiglie TabFamiglie { get; set; }
        public virtual TabSottoFamiglie TabSottoFamiglie { get; set; }
        /// <summary>
        /// Two collections of tabArticoliCorrelati hang off the article, so the correlation row
        /// type is reached through two distinct relationships. Code that needs every correlation
        /// for an article has to read both sets.
        /// </summary>
        public virtual ICollection<tabArticoliCorrelati> tabArticoliCorrelati { get; set; }
        public virtual ICollection<tabArticoliCorrelati> tabArticoliCorrelati1 { get; set; }
        public virtual ICollection<tabPrezziVendita> tabPrezziVendita { get; set; }
    }


    /// <summary>
    /// Companion class used only for annotations. Its idArticolo property is never set or read as
    /// data; the attribute on it applies to tabArticoli.idArticolo.
    /// </summary>
    public class ItemRequestMetaData_tabArticoli
    {
        /// <summary>
        /// A single-column [Key] on the int id makes idArticolo the entity's whole identity.
        /// </summary>
        [Key]
        public int idArticolo { get; set; }
    }
    #endregion

    #region tabAliquoteIva

    /// <summary>
    /// MetadataType links this entity to ItemRequestMetaData_tabAliquoteIva, where the string
    /// Codice is marked as key.
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_tabAliquoteIva))]
    public class tabAliquoteIva
    {
        /// <summary>
        /// Codice is the key of this entity and is a string, so lookups compare text. A null or
        /// missing code cannot identify a row.
        /// </summary>
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public string NoteAliquota { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// IvaIndeducibile and AliquotaIva are nullable doubles, so a rate may be absent as well as
        /// zero; code reading them has to handle both cases.
        /// </summary>
        public Nullable<double> IvaIndeducibile { get; set; }
        public Nullable<int> IdTipoAliquota { get; set; }
        public string CodiceContabilita { get; set; }
        public Nullable<double> AliquotaIva { get; set; }
        public string Natura { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }

    /// <summary>
    /// Companion class for tabAliquoteIva, carrying only the key annotation for Codice with the
    /// same name and type as on the entity.
    /// </summary>
    public class ItemRequestMetaData_tabAliquoteIva
    {
        [Key]
        public string Codice { get; set; }
    }
    #endregion


    #region PIZ_tabTipoVariazioni

    /// <summary>
    /// MetadataType links to ItemRequestMetaData_PIZ_tabTipoVariazioni, which marks
    /// idTipoVariazione as key. Codice here is a separate nullable int and is not the key.
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabTipoVariazioni))]
    public class PIZ_tabTipoVariazioni
    {
        public int idTipoVariazione { get; set; }
        public Nullable<int> Codice { get; set; }
        public string Descrizione { get; set; }
        public Nullable<int> NumColore { get; set; }
        public Nullable<bool> visibilePDA { get; set; }
        public Nullable<int> coloreSfondo { get; set; }
        public Nullable<int> coloreTesto { get; set; }
        public string descrizionePulsante { get; set; }
        public Nullable<int> filtroIngredientiPietanza { get; set; }
        public Nullable<int> ordine { get; set; }
        /// <summary>
        /// Four numbered language slots are repeated for both Descrizione and descrizionePulsante.
        /// Each slot is an independent nullable string with no fallback to the base text in this
        /// class.
        /// </summary>
        public string Descrizione_Lingua_1 { get; set; }
        public string Descrizione_Lingua_2 { get; set; }
        public string Descrizione_Lingua_3 { get; set; }
        public string Descrizione_Lingua_4 { get; set; }
        public string descrizionePulsante_Lingua_1 { get; set; }
        public string descrizionePulsante_Lingua_2 { get; set; }
        public string descrizionePulsante_Lingua_3 { get; set; }
        public string descrizionePulsante_Lingua_4 { get; set; }
        /// <summary>
        /// Font settings are held as separate nullable columns: name, size and the bold, italic and
        /// underline flags. Any of them may be missing independently.
        /// </summary>
        public string FontName { get; set; }
        public Nullable<int> FontSize { get; set; }
        public Nullable<bool> FontBold { get; set; }
        public Nullable<bool> FontItalic { get; set; }
        public Nullable<bool> FontUnderline { get; set; }
        public Nullable<bool> isCategoriaSistema { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<bool> isMostraComunqueAggiunte { get; set; }
        public Nullable<bool> IsAttiva { get; set; }
    }

    /// <summary>
    /// Companion class whose only member marks idTipoVariazione as the single-column key.
    /// </summary>
    public class ItemRequestMetaData_PIZ_tabTipoVariazioni
    {
        [Key]
        public int idTipoVariazione { get; set; }
    }
    #endregion

    #region PIZ_tabTestateStampaMenu

    /// <summary>
    /// MetadataType links to ItemRequestMetaData_PIZ_tabTestateStampaMenu, which marks idTestata as
    /// key. PIZ_tabDettaglioStampaMenu has a nullable idTestata of the same type but no navigation
    /// to this class.
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabTestateStampaMenu))]
    public class PIZ_tabTestateStampaMenu
    {
        /// <summary>
        /// Int key of the header row, matched by name to the [Key] in the companion class.
        /// </summary>
        public int idTestata { get; set; }
        public string descrizione { get; set; }
        public Nullable<bool> attivo { get; set; }
        public Nullable<int> colorePulsante { get; set; }
        public Nullable<int> coloreTesto { get; set; }
        public Nullable<int> idTipoMenu { get; set; }
        public Nullable<bool> isUsaPrezziMenu { get; set; }
        public string TipoInserimentoPrezzi { get; set; }
        public Nullable<bool> isAttivoControllo { get; set; }
        public Nullable<bool> isApplicaPrezzoVariazioneAggiunta { get; set; }
        public Nullable<bool> isApplicaPrezzoVariazioneDiminuzione { get; set; }
        public Nullable<bool> isUtilizzaComposizioni { get; set; }
        public Nullable<bool> isUtilizzaFormati { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public Nullable<System.DateTime> dataCreaz { get; set; }

    }

    /// <summary>
    /// Companion class carrying the single-column key annotation for idTestata.
    /// </summary>
    public class ItemRequestMetaData_PIZ_tabTestateStampaMenu
    {
        [Key]
        public int idTestata { get; set; }
    }
    #endregion

    #region PIZ_tabTavoliUniti

    /// <summary>
    /// MetadataType links to ItemRequestMetaData_PIZ_tabTavoliUniti, which declares a two-part key.
    /// The entity has no single id, so each row is identified by the pair of table ids.
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabTavoliUniti))]
    public class PIZ_tabTavoliUniti
    {
        /// <summary>
        /// Both key parts are non-nullable ints. The two sala ids below are nullable and are not
        /// part of the key, so they do not affect uniqueness.
        /// </summary>
        public int idTavolo { get; set; }
        public int idTavoloUnito { get; set; }
        public Nullable<int> idSala { get; set; }
        public Nullable<int> idSalaTavoloUnito { get; set; }
    }


    /// <summary>
    /// Declares the composite key for PIZ_tabTavoliUniti. With [Key] on two properties,
    /// Column(Order) fixes which part comes first when the key is built or passed as values.
    /// </summary>
    public class ItemRequestMetaData_PIZ_tabTavoliUniti
    {
        /// <summary>
        /// First key part, Order 0. For example, a row with idTavolo 3 and idTavoloUnito 5 is
        /// identified by the values (3, 5) in that order.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int idTavolo { get; set; }
        /// <summary>
        /// Second key part, Order 1. The pair (5, 3) is a different key from (3, 5), so a link
        /// stored in one direction does not clash with the reverse link.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int idTavoloUnito { get; set; }

    }
    #endregion

    #region PIZ_tabRegoleMenu

    /// <summary>
    /// MetadataType links to ItemRequestMetaData_PIZ_tabRegoleMenu, which declares a two-part key
    /// of idTestataMenu and idGruppoCategoria. Each header and group-category pair can therefore
    /// hold only one rule row.
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabRegoleMenu))]
    public class PIZ_tabRegoleMenu
    {
        public int idTestataMenu { get; set; }
        public int idGruppoCategoria { get; set; }
        /// <summary>
        /// Quantita is a non-nullable double and reads 0 on a new instance, unlike the nullable
        /// Quantita on tabArticoli.
        /// </summary>
        public double Quantita { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }

    }

    /// <summary>
    /// Declares the composite key for PIZ_tabRegoleMenu, with idTestataMenu first (Order 0) and
    /// idGruppoCategoria second (Order 1). Key values supplied as an ordered list must follow that
    /// order.
    /// </summary>
    public class ItemRequestMetaData_PIZ_tabRegoleMenu
    {
        [Key]
        [Column(Order = 0)]
        public int idTestataMenu { get; set; }
        [Key]
        [Column(Order = 1)]
        public int idGruppoCategoria { get; set; }
    }
    #endregion

    #region PIZ_tabPrenotazioni

    /// <summary>
    /// MetadataType links to ItemRequestMetaData_PIZ_tabPrenotazioni, which marks idPrenotazione as
    /// key. Every other column is nullable, so a row can exist with only its key set.
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabPrenotazioni))]
    public class PIZ_tabPrenotazioni
    {
        public int idPrenotazione { get; set; }
        public Nullable<int> idTavolo { get; set; }
        public Nullable<int> idSala { get; set; }
        public string nominativo { get; set; }
        public Nullable<int> numeroCoperti { get; set; }
        public string notePrenotazione { get; set; }
        public Nullable<System.DateTime> dataChiamata { get; set; }
        public Nullable<bool> confermata { get; set; }
        public Nullable<System.DateTime> dataPrenotazione { get; set; }
        public Nullable<System.DateTime> dataNotifica { get; set; }
        public Nullable<System.DateTime> oraPopup { get; set; }
        /// <summary>
        /// idPrenotazione is the key, and idPrenotazioneMaster is a separate nullable int of the
        /// same type. No navigation property connects one reservation row to another in this class.
        /// </summary>
        public Nullable<int> idPrenotazioneMaster { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<int> idUtenteCreazione { get; set; }
        public Nullable<int> idUtenteUltimoAccesso { get; set; }
        public Nullable<int> idTestateMessaggi { get; set; }
        public string NumeroCellulare { get; set; }
        public Nullable<int> numeroCopertiBambini { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// Durata is typed as a nullable DateTime rather than a TimeSpan. Code reading it has to
        /// treat the stored moment as a length of time itself.
        /// </summary>
        public Nullable<System.DateTime> Durata { get; set; }
        public Nullable<int> idTurno { get; set; }
        public Nullable<int> idStato { get; set; }
        public Nullable<int> idCliente { get; set; }
        public Nullable<int> CopertiConfermati { get; set; }
        public Nullable<System.DateTime> DataOraUtilizzo { get; set; }
        public Nullable<int> WarningFlags { get; set; }
        public string WarningNotes { get; set; }
        public Nullable<int> idFascia { get; set; }
        public Nullable<int> idTipoOrigine { get; set; }
        public Nullable<int> idPagamento { get; set; }
        /// <summary>
        /// ImportoPagamento and ImportoRichiesto use decimal, unlike the double amounts elsewhere
        /// in this file, so values such as 0.10 are stored exactly.
        /// </summary>
        public Nullable<decimal> ImportoPagamento { get; set; }
        public Nullable<decimal> ImportoRichiesto { get; set; }
        public Nullable<System.DateTime> DataOraPagamento { get; set; }
        public string NotePagamento { get; set; }
        public string EMail { get; set; }
        public string NoteConfermataDa { get; set; }
        public string PagerCode { get; set; }
        public Nullable<System.DateTime> DataOraChiamataPager { get; set; }
        public Nullable<int> idAcconto { get; set; }

    }


    /// <summary>
    /// Companion class whose only member marks idPrenotazione as the single-column key.
    /// </summary>
    public class ItemRequestMetaData_PIZ_tabPrenotazioni
    {
        [Key]
        public int idPrenotazione { get; set; }
    }
    #endregion

    #region PIZ_tabPagamentiConti

    /// <summary>
    /// MetadataType links to ItemRequestMetaData_PIZ_tabPagamentiConti, which marks only
    /// idPagamento as key.
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabPagamentiConti))]
    public class PIZ_tabPagamentiConti
    {
        /// <summary>
        /// idComanda and idConto are non-nullable ints but are not key parts, so several payment
        /// rows may share the same comanda and conto.
        /// </summary>
        public int idPagamento { get; set; }
        public int idComanda { get; set; }
        public int idConto { get; set; }
        public Nullable<int> tipoPagamento { get; set; }
        public Nullable<bool> pagamentoSaldato { get; set; }
        /// <summary>
        /// importoPagamento is a nullable double, not decimal as in PIZ_tabPrenotazioni, so the two
        /// amount fields do not share the same precision rules.
        /// </summary>
        public Nullable<double> importoPagamento { get; set; }
        public Nullable<int> idBuonoPasto { get; set; }
        public Nullable<int> qtaBuonoPasto { get; set; }
        public Nullable<int> idTessera { get; set; }
    }

    /// <summary>
    /// Companion class carrying the single-column key annotation for idPagamento.
    /// </summary>
    public class ItemRequestMetaData_PIZ_tabPagamentiConti
    {
        [Key]
        public int idPagamento { get; set; }

    }
    #endregion

    #region PIZ_tabDettaglioStampaMenu

    /// <summary>
    /// MetadataType links to ItemRequestMetaData_PIZ_tabDettaglioStampaMenu, which marks
    /// idDettaglio as key. idTestata and idPietanza are nullable ints with no navigation properties
    /// here.
    /// </summary>
    [MetadataType(typeof(ItemRequestMetaData_PIZ_tabDettaglioStampaMenu))]
    public class PIZ_tabDettaglioStampaMenu
    {
        public int idDettaglio { get; set; }
        public Nullable<int> idTestata { get; set; }
        public string descrizione { get; set; }
        public Nullable<int> idCategoria { get; set; }
        public string categoria { get; set; }
        /// <summary>
        /// prezzo is a string, so any arithmetic on it first needs a parse step outside this class.
        /// </summary>
        public string prezzo { get; set; }
        public Nullable<int> idPietanza { get; set; }
        public Nullable<int> ordine { get; set; }
        public string descrizione_lingua_1 { get; set; }
        public string descrizione_lingua_2 { get; set; }
        public string descrizione_lingua_3 { get; set; }
        public string descrizione_lingua_4 { get; set; }
        public Nullable<int> FormatoPietanza { get; set; }
        public Nullable<System.DateTime> dataCreaz { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }

    }


    /// <summary>
    /// Companion class whose only member marks idDettaglio as the single-column key.
    /// </summary>
    public class ItemRequestMetaData_PIZ_tabDettaglioStampaMenu
    {
        [Key]
        public int idDettaglio { get; set; }

    }
    #endregion
}
