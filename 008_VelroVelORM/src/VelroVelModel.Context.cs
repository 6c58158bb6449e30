namespace VelroVel.ORM
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    
    /// <summary>
    /// Because the class derives from DbContext, one instance is a unit of work. It tracks entities
    /// loaded through its sets and holds a connection, and it is not thread-safe. Use one instance
    /// per operation or request and dispose it when finished, rather than sharing it between
    /// threads.
    /// </summary>
    public class VelroVelModelContext : DbContext
    {
        /// <summary>
        /// The name= form makes EF look up a connection string entry with exactly this name in the
        /// application configuration. If that entry is missing, the first use of the context
        /// throws, instead of falling back to a database chosen by convention. Create falls back to
        /// this constructor when it is given no connection string.
        /// </summary>
        public VelroVelModelContext()
            : base("name=VelroVelModelContext")
        {
        }
    
        /// <summary>
        /// EF calls this only when it builds the model itself from the entity classes. It caches
        /// the result per context type and provider, so the method normally runs once per
        /// application domain, not once per instance. When the context is opened with an
        /// EntityClient connection string that carries metadata, as Create produces, EF reads the
        /// model from those resources and skips this method. Configuration placed here therefore
        /// has no effect on that path.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // The value is discarded; only the side effect of reading the SQL Server provider
            // singleton matters. That read makes this assembly reference EntityFramework.SqlServer
            // and forces that assembly to load before the model is configured. Removing the line
            // can leave the provider unresolved at run time when nothing else in the build touches
            // that assembly.
            _ = System.Data.Entity.SqlServer.SqlProviderServices.Instance;
            // Any table, key or relationship configuration on the code-first path comes from this
            // call together with EF's default conventions. This class adds no mapping of its own,
            // so a mapping change belongs in the called configuration, not here.
            CodeFirstModel.Configure(modelBuilder);
        }
    
        /// <summary>
        /// Each set is a public virtual property with a setter, which DbContext finds by reflection
        /// and fills with a DbSet when the context is constructed, so no set is null on a new
        /// instance. Because the properties are virtual, a test subclass can override them. A query
        /// against a set becomes SQL and runs when it is enumerated. Add and Remove only mark
        /// changes, which SaveChanges writes later, and several similar names here (Categorie,
        /// tabCategorie, PIZ_tabCategorie, Categories) are separate entity types with separate
        /// mappings.
        /// </summary>
        public virtual DbSet<PIZ_tabSale> PIZ_tabSale { get; set; }
        public virtual DbSet<PIZ_tabTavoli> PIZ_tabTavoli { get; set; }
        public virtual DbSet<PIZ_tabVariazioni> PIZ_tabVariazioni { get; set; }
        public virtual DbSet<tabRegolePrezziVendita> tabRegolePrezziVendita { get; set; }
        public virtual DbSet<TabTipoListini> TabTipoListini { get; set; }
        public virtual DbSet<Categorie> Categorie { get; set; }
        public virtual DbSet<CategorieVariazioni> CategorieVariazioni { get; set; }
        public virtual DbSet<Articoli> Articoli { get; set; }
        public virtual DbSet<ArticoliByBarcode> ArticoliByBarcode { get; set; }
        public virtual DbSet<Variazioni> Variazioni { get; set; }
        public virtual DbSet<tabFidelity_ModelloTessera> tabFidelity_ModelloTessera { get; set; }
        public virtual DbSet<Clienti> Clienti { get; set; }
        public virtual DbSet<vistaFidelity_Tessere> vistaFidelity_Tessere { get; set; }
        public virtual DbSet<PrezziVariazioni> PrezziVariazioni { get; set; }
        public virtual DbSet<PrezziPietanze> PrezziPietanze { get; set; }
        public virtual DbSet<AnagraficaComposizioni> AnagraficaComposizioni { get; set; }
        public virtual DbSet<AnagraficaFormati> AnagraficaFormati { get; set; }
        public virtual DbSet<Composizioni> Composizioni { get; set; }
        public virtual DbSet<Formati> Formati { get; set; }
        public virtual DbSet<PIZ_tabTestateComande> PIZ_tabTestateComande { get; set; }
        public virtual DbSet<IngredientiPerPietanza> IngredientiPerPietanza { get; set; }
        public virtual DbSet<Fidelity> Fidelity { get; set; }
        public virtual DbSet<PIZ_tabCentriProduzione> PIZ_tabCentriProduzione { get; set; }
        public virtual DbSet<tabPlannerSpeedy_Formattazione> tabPlannerSpeedy_Formattazione { get; set; }
        public virtual DbSet<PIZ_tabCategorie> PIZ_tabCategorie { get; set; }
        public virtual DbSet<PIZ_tabPony> PIZ_tabPony { get; set; }
        public virtual DbSet<PIZ_tabPietanze> PIZ_tabPietanze { get; set; }
        public virtual DbSet<PIZ_tabLicenzePDA> PIZ_tabLicenzePDA { get; set; }
        public virtual DbSet<ComponentsVersions> ComponentsVersions { get; set; }
        public virtual DbSet<AspNetUsers> AspNetUsers { get; set; }
        public virtual DbSet<PIZ_tabTestateStampaMenu> PIZ_tabTestateStampaMenu { get; set; }
        public virtual DbSet<PIZ_tabDettaglioStampaMenu> PIZ_tabDettaglioStampaMenu { get; set; }
        public virtual DbSet<PIZ_tabGruppiCategorie> PIZ_tabGruppiCategorie { get; set; }
        public virtual DbSet<PIZ_tabColoreStatiTavolo> PIZ_tabColoreStatiTavolo { get; set; }
        public virtual DbSet<PIZ_tabRegoleMenu> PIZ_tabRegoleMenu { get; set; }
        public virtual DbSet<PIZ_tabTipoVariazioni> PIZ_tabTipoVariazioni { get; set; }
        public virtual DbSet<tabGruppi> tabGruppi { get; set; }
        public virtual DbSet<tabUtenti> tabUtenti { get; set; }
        public virtual DbSet<tabPermessi> tabPermessi { get; set; }
        public virtual DbSet<PIZ_tabPietanzeGiacenzaLight> PIZ_tabPietanzeGiacenzaLight { get; set; }
        public virtual DbSet<PIZ_tabPagamentiConti> PIZ_tabPagamentiConti { get; set; }
        public virtual DbSet<PIZ_tabAssociazioneVariazioni> PIZ_tabAssociazioneVariazioni { get; set; }
        public virtual DbSet<PIZ_tabPrenotazioni> PIZ_tabPrenotazioni { get; set; }
        public virtual DbSet<PIZ_Messaggi> PIZ_Messaggi { get; set; }
        public virtual DbSet<PIZ_tabTavoliUniti> PIZ_tabTavoliUniti { get; set; }
        public virtual DbSet<tabAliquoteIva> tabAliquoteIva { get; set; }
        public virtual DbSet<tabPagamenti> tabPagamenti { get; set; }
        public virtual DbSet<tabArticoli> tabArticoli { get; set; }
        public virtual DbSet<tabGiacenze> tabGiacenze { get; set; }
        /// <summary>
        /// Unlike its neighbours, this property name does not match its entity type: it is
        /// Articoli1Set for the type Articoli1. Code must use this property name, and Articoli1 is
        /// a different type from Articoli above, each with its own mapping, so the two sets are not
        /// interchangeable.
        /// </summary>
        public virtual DbSet<Articoli1> Articoli1Set { get; set; }
        public virtual DbSet<ApplicationIdentifiers> ApplicationIdentifiers { get; set; }
        public virtual DbSet<tabImpostazioni> tabImpostazioni { get; set; }
        public virtual DbSet<PIZ_tabIngredienti> PIZ_tabIngredienti { get; set; }
        public virtual DbSet<tabDettaglioPromoArticoli> tabDettaglioPromoArticoli { get; set; }
        public virtual DbSet<tabDettaglioPromoArticoli1xP> tabDettaglioPromoArticoli1xP { get; set; }
        public virtual DbSet<tabDettaglioPromoArticoliMixMatch> tabDettaglioPromoArticoliMixMatch { get; set; }
        public virtual DbSet<tabDettaglioPromoArticoliNXM> tabDettaglioPromoArticoliNXM { get; set; }
        public virtual DbSet<tabDettaglioPromoArticoliPrendiNScontoX> tabDettaglioPromoArticoliPrendiNScontoX { get; set; }
        public virtual DbSet<tabDettaglioPromoArticoliPrezzoImposto> tabDettaglioPromoArticoliPrezzoImposto { get; set; }
        public virtual DbSet<tabDettaglioPromoArticoliQPiu> tabDettaglioPromoArticoliQPiu { get; set; }
        public virtual DbSet<tabDettaglioPromoArticoliScontoPercentuale> tabDettaglioPromoArticoliScontoPercentuale { get; set; }
        public virtual DbSet<tabDettaglioPromoFidelity> tabDettaglioPromoFidelity { get; set; }
        public virtual DbSet<tabDettaglioPromoStato> tabDettaglioPromoStato { get; set; }
        public virtual DbSet<tabDettaglioPromoTipo> tabDettaglioPromoTipo { get; set; }
        public virtual DbSet<tabPromoApplicazione> tabPromoApplicazione { get; set; }
        public virtual DbSet<tabTestatePromo> tabTestatePromo { get; set; }
        public virtual DbSet<PIZ_tabPietanzeDatiExtra> PIZ_tabPietanzeDatiExtra { get; set; }
        public virtual DbSet<tabDettaglioPromoMagazzini> tabDettaglioPromoMagazzini { get; set; }
        public virtual DbSet<tabBarcode> tabBarcode { get; set; }
        public virtual DbSet<tabTestate> tabTestate { get; set; }
        public virtual DbSet<tabFidelity_Tessere> tabFidelity_Tessere { get; set; }
        public virtual DbSet<tabDettaglio> tabDettaglio { get; set; }
        public virtual DbSet<TabArticoliFornitori> TabArticoliFornitori { get; set; }
        public virtual DbSet<TabPrezziAcquisto> TabPrezziAcquisto { get; set; }
        public virtual DbSet<tabPrezziRiordino> tabPrezziRiordino { get; set; }
        public virtual DbSet<tabCategorie> tabCategorie { get; set; }
        public virtual DbSet<tabSottoCategorie> tabSottoCategorie { get; set; }
        public virtual DbSet<tabProduttori> tabProduttori { get; set; }
        public virtual DbSet<tabAnagraficaGruppiVarianti> tabAnagraficaGruppiVarianti { get; set; }
        public virtual DbSet<tabAnagraficaVarianti> tabAnagraficaVarianti { get; set; }
        public virtual DbSet<tabDettaglioOrdiniFornitore> tabDettaglioOrdiniFornitore { get; set; }
        public virtual DbSet<tabTestateOrdiniCliente> tabTestateOrdiniCliente { get; set; }
        public virtual DbSet<tabTestateOrdiniFornitore> tabTestateOrdiniFornitore { get; set; }
        public virtual DbSet<tabMagazzini> tabMagazzini { get; set; }
        public virtual DbSet<tabStruttreAcquisizioneBarcode> tabStruttreAcquisizioneBarcode { get; set; }
        public virtual DbSet<tabStruttureAcquisizioneDistintaBase> tabStruttureAcquisizioneDistintaBase { get; set; }
        public virtual DbSet<tabDettaglioMagazzino> tabDettaglioMagazzino { get; set; }
        public virtual DbSet<tabTestateMagazzino> tabTestateMagazzino { get; set; }
        public virtual DbSet<tabCausali> tabCausali { get; set; }
        public virtual DbSet<tabBarcodePesoStruct> tabBarcodePesoStruct { get; set; }
        public virtual DbSet<tabValute> tabValute { get; set; }
        public virtual DbSet<tabDestinazioni> tabDestinazioni { get; set; }
        public virtual DbSet<tabDettaglioOrdiniClientePicking> tabDettaglioOrdiniClientePicking { get; set; }
        public virtual DbSet<tabDettaglioOrdiniCliente> tabDettaglioOrdiniCliente { get; set; }
        public virtual DbSet<tabBollettari> tabBollettari { get; set; }
        public virtual DbSet<tabProgressivi> tabProgressivi { get; set; }
        public virtual DbSet<tabAllegatiMessaggi> tabAllegatiMessaggi { get; set; }
        public virtual DbSet<tabDettaglioMessaggi> tabDettaglioMessaggi { get; set; }
        public virtual DbSet<tabTestateMessaggi> tabTestateMessaggi { get; set; }
        public virtual DbSet<tabUbicazioni> tabUbicazioni { get; set; }
        public virtual DbSet<tabUbicazioniArticoli> tabUbicazioniArticoli { get; set; }
        public virtual DbSet<tabPromoQuantitaPerMagazzino> tabPromoQuantitaPerMagazzino { get; set; }
        public virtual DbSet<tabDettaglioPromoNPezzi> tabDettaglioPromoNPezzi { get; set; }
        public virtual DbSet<tabDettaglioPromoNPezziQuantita> tabDettaglioPromoNPezziQuantita { get; set; }
        public virtual DbSet<tabCausaliTrasferimentoAMagazzino> tabCausaliTrasferimentoAMagazzino { get; set; }
        public virtual DbSet<tabConti> tabConti { get; set; }
        public virtual DbSet<tabStati> tabStati { get; set; }
        public virtual DbSet<tabTipoPagamenti> tabTipoPagamenti { get; set; }
        public virtual DbSet<tabDettaglioPromoQpiuNPezzi> tabDettaglioPromoQpiuNPezzi { get; set; }
        public virtual DbSet<tabContatti> tabContatti { get; set; }
        public virtual DbSet<tabAttivita> tabAttivita { get; set; }
        public virtual DbSet<tabCategorieAttivita> tabCategorieAttivita { get; set; }
        public virtual DbSet<tabPersonale> tabPersonale { get; set; }
        public virtual DbSet<tabStatoClienti> tabStatoClienti { get; set; }
        public virtual DbSet<tabZone> tabZone { get; set; }
        public virtual DbSet<TabProvenienza> TabProvenienza { get; set; }
        public virtual DbSet<tabAccontiClienti> tabAccontiClienti { get; set; }
        public virtual DbSet<tabDettaglioOrdiniFornitorePicking> tabDettaglioOrdiniFornitorePicking { get; set; }
        public virtual DbSet<TabScortaArticoliView> TabScortaArticoliView { get; set; }
        public virtual DbSet<tabBollettarioMagazzinoCausale> tabBollettarioMagazzinoCausale { get; set; }
        public virtual DbSet<tabOperazioni> tabOperazioni { get; set; }
        public virtual DbSet<tabarticoli_varianti> tabarticoli_varianti { get; set; }
        public virtual DbSet<tabNoteScontrino> tabNoteScontrino { get; set; }
        public virtual DbSet<tabDettaglioPromoScaglioni> tabDettaglioPromoScaglioni { get; set; }
        public virtual DbSet<tabDettaglioScaglioni> tabDettaglioScaglioni { get; set; }
        public virtual DbSet<Pietanze> Pietanze { get; set; }
        public virtual DbSet<tabDettaglioColli> tabDettaglioColli { get; set; }
        public virtual DbSet<tabTestateColli> tabTestateColli { get; set; }
        public virtual DbSet<tabInventario> tabInventario { get; set; }
        public virtual DbSet<TabFamiglie> TabFamiglie { get; set; }
        public virtual DbSet<TabSottoFamiglie> TabSottoFamiglie { get; set; }
        public virtual DbSet<tabInfoDDT> tabInfoDDT { get; set; }
        public virtual DbSet<tabDettaglioMagazzino_Validazione> tabDettaglioMagazzino_Validazione { get; set; }
        public virtual DbSet<tabDettaglioFatture> tabDettaglioFatture { get; set; }
        public virtual DbSet<tabScadenzePagamenti> tabScadenzePagamenti { get; set; }
        public virtual DbSet<tabTestateFatture> tabTestateFatture { get; set; }
        public virtual DbSet<tabBancheClienti> tabBancheClienti { get; set; }
        public virtual DbSet<tabTipologiaPagamenti> tabTipologiaPagamenti { get; set; }
        public virtual DbSet<ClientAssociation> ClientAssociation { get; set; }
        public virtual DbSet<ClientGroup> ClientGroup { get; set; }
        public virtual DbSet<Client> Client { get; set; }
        public virtual DbSet<tabAspettoBeni> tabAspettoBeni { get; set; }
        public virtual DbSet<tabPortiSpedizione> tabPortiSpedizione { get; set; }
        public virtual DbSet<tabVettori> tabVettori { get; set; }
        public virtual DbSet<tabReportsStampanti> tabReportsStampanti { get; set; }
        public virtual DbSet<TabGridEtichette> TabGridEtichette { get; set; }
        public virtual DbSet<TabGridEtichette_Qta> TabGridEtichette_Qta { get; set; }
        public virtual DbSet<tabOpzioni> tabOpzioni { get; set; }
        public virtual DbSet<RecursiveCategories> RecursiveCategories { get; set; }
        public virtual DbSet<tabDatiUlteriori_Dati> tabDatiUlteriori_Dati { get; set; }
        public virtual DbSet<tabDatiUlteriori_datiPredefiniti> tabDatiUlteriori_datiPredefiniti { get; set; }
        public virtual DbSet<tabDatiUlteriori_DefinizioneDati> tabDatiUlteriori_DefinizioneDati { get; set; }
        public virtual DbSet<tabDatiUlteriori_Gruppi> tabDatiUlteriori_Gruppi { get; set; }
        public virtual DbSet<tabArticoliCorrelati> tabArticoliCorrelati { get; set; }
        public virtual DbSet<tabProductsWebCategoriesAssociations> tabProductsWebCategoriesAssociations { get; set; }
        public virtual DbSet<tabContaMoneteMovimento> tabContaMoneteMovimento { get; set; }
        public virtual DbSet<tabPagamentiScontrini> tabPagamentiScontrini { get; set; }
        public virtual DbSet<tabPagamentiScontriniBackOffice> tabPagamentiScontriniBackOffice { get; set; }
        public virtual DbSet<tabImmaginiProdotti> tabImmaginiProdotti { get; set; }
        public virtual DbSet<tabDettaglioScontrini> tabDettaglioScontrini { get; set; }
        public virtual DbSet<tabTestateScontrini> tabTestateScontrini { get; set; }
        public virtual DbSet<tabWeb_Aggiornamenti> tabWeb_Aggiornamenti { get; set; }
        public virtual DbSet<PIZ_tabStampanti> PIZ_tabStampanti { get; set; }
        public virtual DbSet<AssociationKey> AssociationKey { get; set; }
        public virtual DbSet<tabProvince> tabProvince { get; set; }
        public virtual DbSet<tabRegioni> tabRegioni { get; set; }
        public virtual DbSet<WebApiConnectedClients> WebApiConnectedClients { get; set; }
        public virtual DbSet<tabUtilizzoLottiFornitori> tabUtilizzoLottiFornitori { get; set; }
        public virtual DbSet<WebApiIssuedShortToken> WebApiIssuedShortToken { get; set; }
        public virtual DbSet<tabWebSites> tabWebSites { get; set; }
        public virtual DbSet<tabWebAssociations> tabWebAssociations { get; set; }
        public virtual DbSet<Categories> Categories { get; set; }
        public virtual DbSet<PIZ_CaricoPizzeriePerCDP> PIZ_CaricoPizzeriePerCDP { get; set; }
        public virtual DbSet<tabDettaglioPreventivi> tabDettaglioPreventivi { get; set; }
        public virtual DbSet<tabTestatePreventivi> tabTestatePreventivi { get; set; }
        public virtual DbSet<PIZ_tabComandeTrasferite> PIZ_tabComandeTrasferite { get; set; }
        public virtual DbSet<PIZ_tabTestateComandeTrasferite> PIZ_tabTestateComandeTrasferite { get; set; }
        public virtual DbSet<tabStatoArticoli> tabStatoArticoli { get; set; }
        public virtual DbSet<W_DATIULTERIORI> W_DATIULTERIORI { get; set; }
        public virtual DbSet<tabDettaglioSolleciti> tabDettaglioSolleciti { get; set; }
        public virtual DbSet<tabTestateSolleciti> tabTestateSolleciti { get; set; }
        public virtual DbSet<tabTipoSollecito> tabTipoSollecito { get; set; }
        public virtual DbSet<PIZ_tabModificheComanda> PIZ_tabModificheComanda { get; set; }
        public virtual DbSet<tabClienti> tabClienti { get; set; }
        public virtual DbSet<tabAreeCompetenza> tabAreeCompetenza { get; set; }
        public virtual DbSet<tabCasse> tabCasse { get; set; }
        public virtual DbSet<PIZ_AreeCompetenzaPerEntita> PIZ_AreeCompetenzaPerEntita { get; set; }
        public virtual DbSet<tabTemporanea> tabTemporanea { get; set; }
        public virtual DbSet<PIZ_tabComandeGiacLight> PIZ_tabComandeGiacLight { get; set; }
        public virtual DbSet<PIZ_tabComande> PIZ_tabComande { get; set; }
        public virtual DbSet<PIZ_tabIndirizzi> PIZ_tabIndirizzi { get; set; }
        public virtual DbSet<tabPrezziVendita> tabPrezziVendita { get; set; }
        public virtual DbSet<tabCausaliContabili> tabCausaliContabili { get; set; }
        public virtual DbSet<tabCausaliContabili_Conti> tabCausaliContabili_Conti { get; set; }
        public virtual DbSet<tabPrimaNota_Conti> tabPrimaNota_Conti { get; set; }
        public virtual DbSet<tabPrimaNota_Importi> tabPrimaNota_Importi { get; set; }
        public virtual DbSet<tabPrimaNota_Intestazione> tabPrimaNota_Intestazione { get; set; }
        public virtual DbSet<tabFestivita> tabFestivita { get; set; }
        public virtual DbSet<tabRiepilogoAliquoteFattura> tabRiepilogoAliquoteFattura { get; set; }
        public virtual DbSet<tabTestatePreconti> tabTestatePreconti { get; set; }
        public virtual DbSet<tabTestateRicevute> tabTestateRicevute { get; set; }
        public virtual DbSet<tabFidelity_Ricarica> tabFidelity_Ricarica { get; set; }
        public virtual DbSet<tabFidelity_TipoTransazione> tabFidelity_TipoTransazione { get; set; }
        public virtual DbSet<tabFidelity_Transazioni> tabFidelity_Transazioni { get; set; }
        public virtual DbSet<PIZ_KM_Monitor> PIZ_KM_Monitor { get; set; }
        public virtual DbSet<PIZ_KM_RegoleMonitor> PIZ_KM_RegoleMonitor { get; set; }
        public virtual DbSet<PIZ_KM_Righe> PIZ_KM_Righe { get; set; }
        public virtual DbSet<PIZ_KM_StatiRiga> PIZ_KM_StatiRiga { get; set; }
        public virtual DbSet<PIZ_KM_Testate> PIZ_KM_Testate { get; set; }
        public virtual DbSet<tabPersonale_Attivita> tabPersonale_Attivita { get; set; }
        public virtual DbSet<tabPersonale_Gruppi> tabPersonale_Gruppi { get; set; }
        public virtual DbSet<tabPersonale_OrariLavoro> tabPersonale_OrariLavoro { get; set; }
        public virtual DbSet<tabPersonale_Presenze> tabPersonale_Presenze { get; set; }
        public virtual DbSet<tabPersonale_PresenzeCalcolate> tabPersonale_PresenzeCalcolate { get; set; }
        public virtual DbSet<tabPersonale_Spese> tabPersonale_Spese { get; set; }
        public virtual DbSet<tabPersonale_Squadre> tabPersonale_Squadre { get; set; }
        public virtual DbSet<tabPersonale_TipoSpese> tabPersonale_TipoSpese { get; set; }
        public virtual DbSet<tabPersonale_Trasferte> tabPersonale_Trasferte { get; set; }
        public virtual DbSet<PIZ_tabVariazioniPrezziExtra> PIZ_tabVariazioniPrezziExtra { get; set; }
        public virtual DbSet<tabDichiarazioneIntenti> tabDichiarazioneIntenti { get; set; }
        public virtual DbSet<bollettariFE> bollettariFE { get; set; }
        public virtual DbSet<tabActivityDrawer> tabActivityDrawer { get; set; }
        public virtual DbSet<tabStatiOrdini> tabStatiOrdini { get; set; }
        public virtual DbSet<PIZ_tabSedie> PIZ_tabSedie { get; set; }
        public virtual DbSet<PIZ_tabStampantiLog> PIZ_tabStampantiLog { get; set; }
        public virtual DbSet<PIZ_tabPrenotazioniFasce> PIZ_tabPrenotazioniFasce { get; set; }
        public virtual DbSet<PIZ_tabPrenotazioniIntervalli> PIZ_tabPrenotazioniIntervalli { get; set; }
        public virtual DbSet<tabAccessoGruppiUtenti> tabAccessoGruppiUtenti { get; set; }
        public virtual DbSet<PIZ_tabTestateComandeGuest> PIZ_tabTestateComandeGuest { get; set; }
        public virtual DbSet<PIZ_tabComandeGuest> PIZ_tabComandeGuest { get; set; }
        public virtual DbSet<tabDataServiceStockVisible> tabDataServiceStockVisible { get; set; }
        public virtual DbSet<tabDettaglioAccontiClienti> tabDettaglioAccontiClienti { get; set; }
        public virtual DbSet<I18NData> I18NData { get; set; }
        public virtual DbSet<PIZ_Promo_Applicazioni> PIZ_Promo_Applicazioni { get; set; }
        public virtual DbSet<PIZ_Promo_Caratteristiche> PIZ_Promo_Caratteristiche { get; set; }
        public virtual DbSet<PIZ_Promo_Dettagli> PIZ_Promo_Dettagli { get; set; }
        public virtual DbSet<PIZ_Promo_FasceOrarie> PIZ_Promo_FasceOrarie { get; set; }
        public virtual DbSet<PIZ_Promo_Gruppi> PIZ_Promo_Gruppi { get; set; }
        public virtual DbSet<PIZ_Promo_Testate> PIZ_Promo_Testate { get; set; }
        public virtual DbSet<tabValute_Cambi> tabValute_Cambi { get; set; }
        public virtual DbSet<PIZ_tabComandeBackup> PIZ_tabComandeBackup { get; set; }
        public virtual DbSet<PIZ_tabChiamateRicevute> PIZ_tabChiamateRicevute { get; set; }
        public virtual DbSet<PIZ_tabGruppiVariazioni> PIZ_tabGruppiVariazioni { get; set; }
        public virtual DbSet<PIZ_tabDettagliGruppiVariazioni> PIZ_tabDettagliGruppiVariazioni { get; set; }
        public virtual DbSet<tabTestateRedistribuzione> tabTestateRedistribuzione { get; set; }
        public virtual DbSet<tabDettaglioRedistribuzione> tabDettaglioRedistribuzione { get; set; }
        public virtual DbSet<tabArticoli_Lingue> tabArticoli_Lingue { get; set; }
        public virtual DbSet<tabTestateLotto> tabTestateLotto { get; set; }
        public virtual DbSet<PIZ_tabChiamateCamerieri> PIZ_tabChiamateCamerieri { get; set; }
        public virtual DbSet<tabBuoniMerce> tabBuoniMerce { get; set; }
        public virtual DbSet<TabTipoBuoniMerce> TabTipoBuoniMerce { get; set; }
        public virtual DbSet<PIZ_tabTipologieConsegna> PIZ_tabTipologieConsegna { get; set; }
        public virtual DbSet<PIZ_tabTipologieConsegnaZone> PIZ_tabTipologieConsegnaZone { get; set; }
        public virtual DbSet<PIZ_tabTipologieConsegnaAttiva> PIZ_tabTipologieConsegnaAttiva { get; set; }
        public virtual DbSet<PIZ_tabLink> PIZ_tabLink { get; set; }
        public virtual DbSet<PIZ_Totem_StatoRichieste> PIZ_Totem_StatoRichieste { get; set; }
        public virtual DbSet<tabScortaArticoli> tabScortaArticoli { get; set; }
        public virtual DbSet<tabDatiStoricoCliente> tabDatiStoricoCliente { get; set; }
        public virtual DbSet<PIZ_tabOrigini> PIZ_tabOrigini { get; set; }
        public virtual DbSet<PIZ_tabTag> PIZ_tabTag { get; set; }
        public virtual DbSet<tabBilance> tabBilance { get; set; }
    
        /// <summary>
        /// Runs the Inserisci_Messaggio_PuntoTavoli function import with fifteen input values and
        /// one output parameter supplied by the caller. The caller must create
        /// iNDEX_MESSAGGIO_CREATO beforehand with the name and type the import declares, because it
        /// is passed through unchanged. After the call, its Value holds what the procedure wrote.
        /// The returned int is only the affected-row count, not the created message index.
        /// </summary>
        public virtual int Inserisci_Messaggio_PuntoTavoli(Nullable<int> idComanda, string tipoMessaggio, string utenteMittente, Nullable<int> statoMessaggio, Nullable<int> messaggioLetto, Nullable<int> messaggioInviato, Nullable<int> stampaCompleta, string messaggio1, string messaggio2, Nullable<int> compattaComanda, Nullable<int> turnoDaStampare, string ipDestinatario, string nomiStampanti, Nullable<int> idUtente, string testoMessaggio, ObjectParameter iNDEX_MESSAGGIO_CREATO)
        {
            // The same pattern is used for every argument in these wrappers. With idComanda = 42,
            // the parameter carries 42. With idComanda = null, the parameter is built from
            // typeof(int) alone, its Value stays null and the procedure receives SQL NULL, while
            // EF still knows the parameter type. String arguments follow the same rule with a null
            // check, so an empty string is sent as an empty string, not as NULL.
            var idComandaParameter = idComanda.HasValue ?
                new ObjectParameter("idComanda", idComanda) :
                new ObjectParameter("idComanda", typeof(int));
    
            var tipoMessaggioParameter = tipoMessaggio != null ?
                new ObjectParameter("TipoMessaggio", tipoMessaggio) :
                new ObjectParameter("TipoMessaggio", typeof(string));
    
            var utenteMittenteParameter = utenteMittente != null ?
                new ObjectParameter("UtenteMittente", utenteMittente) :
                new ObjectParameter("UtenteMittente", typeof(string));
    
            var statoMessaggioParameter = statoMessaggio.HasValue ?
                new ObjectParameter("StatoMessaggio", statoMessaggio) :
                new ObjectParameter("StatoMessaggio", typeof(int));
    
            var messaggioLettoParameter = messaggioLetto.HasValue ?
                new ObjectParameter("MessaggioLetto", messaggioLetto) :
                new ObjectParameter("MessaggioLetto", typeof(int));
    
            var messaggioInviatoParameter = messaggioInviato.HasValue ?
                new ObjectParameter("MessaggioInviato", messaggioInviato) :
                new ObjectParameter("MessaggioInviato", typeof(int));
    
            var stampaCompletaParameter = stampaCompleta.HasValue ?
                new ObjectParameter("StampaCompleta", stampaCompleta) :
                new ObjectParameter("StampaCompleta", typeof(int));
    
            var messaggio1Parameter = messaggio1 != null ?
                new ObjectParameter("Messaggio1", messaggio1) :
                new ObjectParameter("Messaggio1", typeof(string));
    
            var messaggio2Parameter = messaggio2 != null ?
                new ObjectParameter("Messaggio2", messaggio2) :
                new ObjectParameter("Messaggio2", typeof(string));
    
            var compattaComandaParameter = compattaComanda.HasValue ?
                new ObjectParameter("CompattaComanda", compattaComanda) :
                new ObjectParameter("CompattaComanda", typeof(int));
    
            var turnoDaStamparePaor = turnoDaStampare.HasValue ?
                new ObjectParameter("TurnoDaStampare", turnoDaStampare) :
                new ObjectParameter("TurnoDaStampare", typeof(int));
    
            // This parameter name starts in lower case, while most of its neighbours start in
            // upper case. Each string must match the import parameter name as the model declares
            // it, so none of these literals can be renamed without changing the model.
            var ipDestinatarioParameter = ipDestinatario != null ?
                new ObjectParameter("ipDestinatario", ipDestinatario) :
                new ObjectParameter("ipDestinatario", typeof(string));
    
            var nomiStampantiParameter = nomiStampanti != null ?
                new ObjectParameter("NomiStampanti", nomiStampanti) :
                new ObjectParameter("NomiStampanti", typeof(string));
    
            var idUtenteParameter = idUtente.HasValue ?
                new ObjectParameter("idUtente", idUtente) :
                new ObjectParameter("idUtente", typeof(int));
    
            var testoMessaggioParameter = testoMessaggio != null ?
                new ObjectParameter("TestoMessaggio", testoMessaggio) :
                new ObjectParameter("TestoMessaggio", typeof(string));
    
            // The cast is needed because DbContext implements IObjectContextAdapter explicitly.
            // ExecuteFunction runs immediately and outside change tracking, so pending additions
            // or edits on the sets are not flushed first. If the function import is absent from
            // the model the context loaded, for example a model built through OnModelCreating, the
            // call throws instead of returning a count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Inserisci_Messaggio_PuntoTavoli", idComandaParameter, tipoMessaggioParameter, utenteMittenteParameter, statoMessaggioParameter, messaggioLettoParameter, messaggioInviatoParameter, stampaCompletaParameter, messaggio1Parameter, messaggio2Parameter, compattaComandaParameter, turnoDaStamparePaor, ipDestinatarioParameter, nomiStampantiParameter, idUtenteParameter, testoMessaggioParameter, iNDEX_MESSAGGIO_CREATO);
        }
    
        /// <summary>
        /// This wrapper and the other parameterless ones below send no values, so the import name
        /// alone selects what runs. Each returns the row count the provider reports. That count can
        /// be -1 when the procedure suppresses row counts, so it is not a reliable success flag.
        /// </summary>
        public virtual int Categorie_AggiornaUltimaLettura()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Categorie_AggiornaUltimaLettura");
        }
    
        public virtual int CategorieVariazioni_AggiornaUltimaLettura()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("CategorieVariazioni_AggiornaUltimaLettura");
        }
    
        public virtual int Ingredienti_AggiornaUltimaLettura()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Ingredienti_AggiornaUltimaLettura");
        }
    
        public virtual int Pietanze_AggiornaUltimaLettura()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Pietanze_AggiornaUltimaLettura");
        }
    
        public virtual int Variazioni_AggiornaUltimaLettura()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Variazioni_AggiornaUltimaLettura");
        }
    
        /// <summary>
        /// Unlike the fixed-name variants around it, this wrapper lets the caller choose the target
        /// through tagDescrizione. A null argument is not rejected here; it is sent as SQL NULL,
        /// and how the procedure handles that is decided in the database.
        /// </summary>
        public virtual int AggiornaUltimaLettura(string tagDescrizione)
        {
            var tagDescrizioneParameter = tagDescrizione != null ?
                new ObjectParameter("tagDescrizione", tagDescrizione) :
                new ObjectParameter("tagDescrizione", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AggiornaUltimaLettura", tagDescrizioneParameter);
        }
    
        public virtual int Articoli_AggiornaUltimaLettura()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Articoli_AggiornaUltimaLettura");
        }
    
        public virtual int Clienti_AggiornaUltimaLettura()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Clienti_AggiornaUltimaLettura");
        }
    
        public virtual int Fidelity_AggiornaUltimaLettura()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Fidelity_AggiornaUltimaLettura");
        }
    
        /// <summary>
        /// Sends chiave as input and passes valore straight through as an output parameter. The
        /// caller creates valore with the name and type the import declares, runs this method, and
        /// then reads valore.Value. A null chiave goes to the procedure as SQL NULL, and the int
        /// result is only the row count, not the setting value.
        /// </summary>
        public virtual int getImpostazione(string chiave, ObjectParameter valore)
        {
            var chiaveParameter = chiave != null ?
                new ObjectParameter("chiave", chiave) :
                new ObjectParameter("chiave", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("getImpostazione", chiaveParameter, valore);
        }
    
        /// <summary>
        /// Counterpart to getImpostazione in which both chiave and valore are inputs. Each one is
        /// independently sent as NULL when it is null. No output parameter exists, so the only
        /// information coming back is the affected-row count, which can be -1 as noted above.
        /// </summary>
        public virtual int setImpostazione(string chiave, string valore)
        {
            var chiaveParameter = chiave != null ?
                new ObjectParameter("chiave", chiave) :
                new ObjectParameter("chiave", typeof(string));
    
            var valoreParameter = valore != null ?
                new ObjectParameter("valore", valore) :
                new ObjectParameter("valore", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("setImpostazione", chiaveParameter, valoreParameter);
        }
    
        /// <summary>
        /// Sends the schema, table and column names together with the checkConflictOnSourceTable
        /// flag, mapped as a bool parameter. A null flag is sent as SQL NULL rather than false. The
        /// value the procedure produces comes back only through newId.Value, which the caller must
        /// read after the call. The method's int result is a row count and must not be used in
        /// place of newId.
        /// </summary>
        public virtual int GetNewId(string schemaName, string tableName, string columnName, Nullable<bool> checkConflictOnSourceTable, ObjectParameter newId)
        {
            var schemaNameParameter = schemaName != null ?
                new ObjectParameter("schemaName", schemaName) :
                new ObjectParameter("schemaName", typeof(string));
    
            var tableNameParameter = tableName != null ?
                new ObjectParameter("tableName", tableName) :
                new ObjectParameter("tableName", typeof(string));
    
            var columnNameParameter = columnName != null ?
                new ObjectParameter("columnName", columnName) :
                new ObjectParameter("columnName", typeof(string));
    
            var checkConflictOnSourceTableParameter = checkConflictOnSourceTable.HasValue ?
                new ObjectParameter("checkConflictOnSourceTable", checkConflictOnSourceTable) :
                new ObjectParameter("checkConflictOnSourceTable", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("GetNewId", schemaNameParameter, tableNameParameter, columnNameParameter, checkConflictOnSourceTableParameter, newId);
        }
    
        /// <summary>
        /// Sends idTavolo and stato as inputs, each of which becomes NULL when it has no value.
        /// Nothing in this method inspects errore after the call. Any error the procedure writes
        /// there reaches the caller only through errore.Value, so the caller has to check that
        /// value explicitly; the returned row count does not reflect it.
        /// </summary>
        public virtual int SetStatoTavolo(Nullable<int> idTavolo, Nullable<int> stato, ObjectParameter errore)
        {
            var idTavoloParameter = idTavolo.HasValue ?
                new ObjectParameter("idTavolo", idTavolo) :
                new ObjectParameter("idTavolo", typeof(int));
    
            var statoParameter = stato.HasValue ?
                new ObjectParameter("stato", stato) :
                new ObjectParameter("stato", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SetStatoTavolo", idTavoloParameter, statoParameter, errore);
        }
    
        /// <summary>
        /// This wrapper takes fourteen inputs with upper-case, underscore-separated parameter
        /// names. It carries both sender and recipient fields for user and IP, and has no
        /// idComanda, unlike the camel-case message wrappers. It still passes back an
        /// iNDEX_MESSAGGIO_CREATO output parameter, so the caller prepares and reads that parameter
        /// the same way as for Inserisci_Messaggio_PuntoTavoli.
        /// </summary>
        public virtual int INSERISCI_MESSAGGIO(Nullable<int> iD_TAVOLO, Nullable<int> iD_SALA, string tIPO_MESSAGGIO, string tESTO_MESSAGGIO, string mESSAGGIO1, string mESSAGGIO2, Nullable<int> tURNO_DA_STAMPARE, string uTENTE_MITTENTE, string uTENTE_DESTINATARIO, string iP_MITTENTE, string iP_DESTINATARIO, string iD_STAMPANTI, Nullable<int> sTAMPA_COMPLETA, Nullable<int> iDUTENTE, ObjectParameter iNDEX_MESSAGGIO_CREATO)
        {
            var iD_TAVOLOParameter = iD_TAVOLO.HasValue ?
                new ObjectParameter("ID_TAVOLO", iD_TAVOLO) :
                new ObjectParameter("ID_TAVOLO", typeof(int));
    
            var iD_SALAParameter = iD_SALA.HasValue ?
                new ObjectParameter("ID_SALA", iD_SALA) :
                new ObjectParameter("ID_SALA", typeof(int));
    
            var tIPO_MESSAGGIOParameter = tIPO_MESSAGGIO != null ?
                new ObjectParameter("TIPO_MESSAGGIO", tIPO_MESSAGGIO) :
                new ObjectParameter("TIPO_MESSAGGIO", typeof(string));
    
            var tESTO_MESSAGGIOParameter = tESTO_MESSAGGIO != null ?
                new ObjectParameter("TESTO_MESSAGGIO", tESTO_MESSAGGIO) :
                new ObjectParameter("TESTO_MESSAGGIO", typeof(string));
    
            var mESSAGGIO1Parameter = mESSAGGIO1 != null ?
                new ObjectParameter("MESSAGGIO1", mESSAGGIO1) :
                new ObjectParameter("MESSAGGIO1", typeof(string));
    
            var mESSAGGIO2Parameter = mESSAGGIO2 != null ?
                new ObjectParameter("MESSAGGIO2", mESSAGGIO2) :
                new ObjectParameter("MESSAGGIO2", typeof(string));
    
            var tURNO_DA_STAMPAREParameter = tURNO_DA_STAMPARE.HasValue ?
                new ObjectParameter("TURNO_DA_STAMPARE", tURNO_DA_STAMPARE) :
                new ObjectParameter("TURNO_DA_STAMPARE", typeof(int));
    
            var uTENTE_MITTENTEParameter = uTENTE_MITTENTE != null ?
                new ObjectParameter("UTENTE_MITTENTE", uTENTE_MITTENTE) :
                new ObjectParameter("UTENTE_MITTENTE", typeof(string));
    
            var uTENTE_DESTINATARIOParameter = uTENTE_DESTINATARIO != null ?
                new ObjectParameter("UTENTE_DESTINATARIO", uTENTE_DESTINATARIO) :
                new ObjectParameter("UTENTE_DESTINATARIO", typeof(string));
    
            var iP_MITTENTEParameter = iP_MITTENTE != null ?
                new ObjectParameter("IP_MITTENTE", iP_MITTENTE) :
                new ObjectParameter("IP_MITTENTE", typeof(string));
    
            var iP_DESTINATARIOParameter = iP_DESTINATARIO != null ?
                new ObjectParameter("IP_DESTINATARIO", iP_DESTINATARIO) :
                new ObjectParameter("IP_DESTINATARIO", typeof(string));
    
            // ID_STAMPANTI is sent as one string, so several values must already be joined in the
            // form the procedure expects. Nothing here splits, trims or checks the string before
            // sending it.
            var iD_STAMPANTIParameter = iD_STAMPANTI != null ?
                new ObjectParameter("ID_STAMPANTI", iD_STAMPANTI) :
                new ObjectParameter("ID_STAMPANTI", typeof(string));
    
            var sTAMPA_COMPLETAParameter = sTAMPA_COMPLETA.HasValue ?
                new ObjectParameter("STAMPA_COMPLETA", sTAMPA_COMPLETA) :
                new ObjectParameter("STAMPA_COMPLETA", typeof(int));
    
            var iDUTENTEParameter = iDUTENTE.HasValue ?
                new ObjectParameter("IDUTENTE", iDUTENTE) :
                new ObjectParameter("IDUTENTE", typeof(int));
    
            // The parameter names in this call follow the upper-case convention of this import,
            // not the camel-case names of the other message imports. Each wrapper must use the
            // names of its own import, so literals cannot be copied between the two families.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("INSERISCI_MESSAGGIO", iD_TAVOLOParameter, iD_SALAParameter, tIPO_MESSAGGIOParameter, tESTO_MESSAGGIOParameter, mESSAGGIO1Parameter, mESSAGGIO2Parameter, tURNO_DA_STAMPAREParameter, uTENTE_MITTENTEParameter, uTENTE_DESTINATARIOParameter, iP_MITTENTEParameter, iP_DESTINATARIOParameter, iD_STAMPANTIParameter, sTAMPA_COMPLETAParameter, iDUTENTEParameter, iNDEX_MESSAGGIO_CREATO);
        }
    
        /// <summary>
        /// Uses the same fifteen leading inputs, in the same order, as
        /// Inserisci_Messaggio_PuntoTavoli, followed by appGuidSession and appInvokedMethod, then
        /// the output parameter. A change to the shared inputs has to be repeated in all three
        /// camel-case message wrappers, because each builds its own parameters.
        /// </summary>
        public virtual int Inserisci_Messaggio_AppGuidSession(Nullable<int> idComanda, string tipoMessaggio, string utenteMittente, Nullable<int> statoMessaggio, Nullable<int> messaggioLetto, Nullable<int> messaggioInviato, Nullable<int> stampaCompleta, string messaggio1, string messaggio2, Nullable<int> compattaComanda, Nullable<int> turnoDaStampare, string ipDestinatario, string nomiStampanti, Nullable<int> idUtente, string testoMessaggio, string appGuidSession, string appInvokedMethod, ObjectParameter iNDEX_MESSAGGIO_CREATO)
        {
            var idComandaParameter = idComanda.HasValue ?
                new ObjectParameter("idComanda", idComanda) :
                new ObjectParameter("idComanda", typeof(int));
    
            var tipoMessaggioParameter = tipoMessaggio != null ?
                new ObjectParameter("TipoMessaggio", tipoMessaggio) :
                new ObjectParameter("TipoMessaggio", typeof(string));
    
            var utenteMittenteParameter = utenteMittente != null ?
                new ObjectParameter("UtenteMittente", utenteMittente) :
                new ObjectParameter("UtenteMittente", typeof(string));
    
            var statoMessaggioParameter = statoMessaggio.HasValue ?
                new ObjectParameter("StatoMessaggio", statoMessaggio) :
                new ObjectParameter("StatoMessaggio", typeof(int));
    
            var messaggioLettoParameter = messaggioLetto.HasValue ?
                new ObjectParameter("MessaggioLetto", messaggioLetto) :
                new ObjectParameter("MessaggioLetto", typeof(int));
    
            var messaggioInviatoParameter = messaggioInviato.HasValue ?
                new ObjectParameter("MessaggioInviato", messaggioInviato) :
                new ObjectParameter("MessaggioInviato", typeof(int));
    
            var stampaCompletaParameter = stampaCompleta.HasValue ?
                new ObjectParameter("StampaCompleta", stampaCompleta) :
                new ObjectParameter("StampaCompleta", typeof(int));
    
            var messaggio1Parameter = messaggio1 != null ?
                new ObjectParameter("Messaggio1", messaggio1) :
                new ObjectParameter("Messaggio1", typeof(string));
    
            var messaggio2Parameter = messaggio2 != null ?
                new ObjectParameter("Messaggio2", messaggio2) :
                new ObjectParameter("Messaggio2", typeof(string));
    
            var compattaComandaParameter = compattaComanda.HasValue ?
                new ObjectParameter("CompattaComanda", compattaComanda) :
                new ObjectParameter("CompattaComanda", typeof(int));
    
            var turnoDaStamparePaor = turnoDaStampare.HasValue ?
                new ObjectParameter("TurnoDaStampare", turnoDaStampare) :
                new ObjectParameter("TurnoDaStampare", typeof(int));
    
            var ipDestinatarioParameter = ipDestinatario != null ?
                new ObjectParameter("ipDestinatario", ipDestinatario) :
                new ObjectParameter("ipDestinatario", typeof(string));
    
            var nomiStampantiParameter = nomiStampanti != null ?
                new ObjectParameter("NomiStampanti", nomiStampanti) :
                new ObjectParameter("NomiStampanti", typeof(string));
    
            var idUtenteParameter = idUtente.HasValue ?
                new ObjectParameter("idUtente", idUtente) :
                new ObjectParameter("idUtente", typeof(int));
    
            var testoMessaggioParameter = testoMessaggio != null ?
                new ObjectParameter("TestoMessaggio", testoMessaggio) :
                new ObjectParameter("TestoMessaggio", typeof(string));
    
            // Both extra values are plain strings handled like the shared inputs. When either one
            // is null, the procedure receives NULL for it; an empty string is sent unchanged.
            var appGuidSessionParameter = appGuidSession != null ?
                new ObjectParameter("AppGuidSession", appGuidSession) :
                new ObjectParameter("AppGuidSession", typeof(string));
    
            var appInvokedMethodParameter = appInvokedMethod != null ?
                new ObjectParameter("AppInvokedMethod", appInvokedMethod) :
                new ObjectParameter("AppInvokedMethod", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Inserisci_Messaggio_AppGuidSession", idComandaParameter, tipoMessaggioParameter, utenteMittenteParameter, statoMessaggioParameter, messaggioLettoParameter, messaggioInviatoParameter, stampaCompletaParameter, messaggio1Parameter, messaggio2Parameter, compattaComandaParameter, turnoDaStamparePaor, ipDestinatarioParameter, nomiStampantiParameter, idUtenteParameter, testoMessaggioParameter, appGuidSessionParameter, appInvokedMethodParameter, iNDEX_MESSAGGIO_CREATO);
        }
    
        /// <summary>
        /// Sends three nullable flags, each mapped as a bool parameter. A null flag reaches the
        /// procedure as SQL NULL and is not converted to false here. Passing explicit true or false
        /// removes any dependence on how the procedure treats NULL.
        /// </summary>
        public virtual int DataAgg_PreparaInvioCompletoDatiBusiness(Nullable<bool> bProdotti, Nullable<bool> bClienti, Nullable<bool> bFidelity)
        {
            var bProdottiParameter = bProdotti.HasValue ?
                new ObjectParameter("bProdotti", bProdotti) :
                new ObjectParameter("bProdotti", typeof(bool));
    
            var bClientiParameter = bClienti.HasValue ?
                new ObjectParameter("bClienti", bClienti) :
                new ObjectParameter("bClienti", typeof(bool));
    
            var bFidelityParameter = bFidelity.HasValue ?
                new ObjectParameter("bFidelity", bFidelity) :
                new ObjectParameter("bFidelity", typeof(bool));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DataAgg_PreparaInvioCompletoDatiBusiness", bProdottiParameter, bClientiParameter, bFidelityParameter);
        }
    
        /// <summary>
        /// This wrapper and the next take no arguments and have no output parameter, so only the
        /// affected-row count comes back. The count can be -1 depending on how the procedure
        /// reports rows.
        /// </summary>
        public virtual int DataAgg_PreparaInvioListinoPietanzeCompleto()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("DataAgg_PreparaInvioListinoPietanzeCompleto");
        }
    
        public virtual int BL_CalculateGiacenzeCivettaLight()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("BL_CalculateGiacenzeCivettaLight");
        }
    
        /// <summary>
        /// Shares the fifteen leading inputs with the PuntoTavoli variant and appends idStampanti
        /// before the output parameter. Both NomiStampanti and idStampanti are sent, each of which
        /// may independently be null, so the caller can fill either one or both.
        /// </summary>
        public virtual int Inserisci_Messaggio_IdStampante(Nullable<int> idComanda, string tipoMessaggio, string utenteMittente, Nullable<int> statoMessaggio, Nullable<int> messaggioLetto, Nullable<int> messaggioInviato, Nullable<int> stampaCompleta, string messaggio1, string messaggio2, Nullable<int> compattaComanda, Nullable<int> turnoDaStampare, string ipDestinatario, string nomiStampanti, Nullable<int> idUtente, string testoMessaggio, string idStampanti, ObjectParameter iNDEX_MESSAGGIO_CREATO)
        {
            var idComandaParameter = idComanda.HasValue ?
                new ObjectParameter("idComanda", idComanda) :
                new ObjectParameter("idComanda", typeof(int));
    
            var tipoMessaggioParameter = tipoMessaggio != null ?
                new ObjectParameter("TipoMessaggio", tipoMessaggio) :
                new ObjectParameter("TipoMessaggio", typeof(string));
    
            var utenteMittenteParameter = utenteMittente != null ?
                new ObjectParameter("UtenteMittente", utenteMittente) :
                new ObjectParameter("UtenteMittente", typeof(string));
    
            var statoMessaggioParameter = statoMessaggio.HasValue ?
                new ObjectParameter("StatoMessaggio", statoMessaggio) :
                new ObjectParameter("StatoMessaggio", typeof(int));
    
            var messaggioLettoParameter = messaggioLetto.HasValue ?
                new ObjectParameter("MessaggioLetto", messaggioLetto) :
                new ObjectParameter("MessaggioLetto", typeof(int));
    
            var messaggioInviatoParameter = messaggioInviato.HasValue ?
                new ObjectParameter("MessaggioInviato", messaggioInviato) :
                new ObjectParameter("MessaggioInviato", typeof(int));
    
            var stampaCompletaParameter = stampaCompleta.HasValue ?
                new ObjectParameter("StampaCompleta", stampaCompleta) :
                new ObjectParameter("StampaCompleta", typeof(int));
    
            var messaggio1Parameter = messaggio1 != null ?
                new ObjectParameter("Messaggio1", messaggio1) :
                new ObjectParameter("Messaggio1", typeof(string));
    
            var messaggio2Parameter = messaggio2 != null ?
                new ObjectParameter("Messaggio2", messaggio2) :
                new ObjectParameter("Messaggio2", typeof(string));
    
            var compattaComandaParameter = compattaComanda.HasValue ?
                new ObjectParameter("CompattaComanda", compattaComanda) :
                new ObjectParameter("CompattaComanda", typeof(int));
    
            var turnoDaStamparePaor = turnoDaStampare.HasValue ?
                new ObjectParameter("TurnoDaStampare", turnoDaStampare) :
                new ObjectParameter("TurnoDaStampare", typeof(int));
    
            var ipDestinatarioParameter = ipDestinatario != null ?
                new ObjectParameter("ipDestinatario", ipDestinatario) :
                new ObjectParameter("ipDestinatario", typeof(string));
    
            var nomiStampantiParameter = nomiStampanti != null ?
                new ObjectParameter("NomiStampanti", nomiStampanti) :
                new ObjectParameter("NomiStampanti", typeof(string));
    
            var idUtenteParameter = idUtente.HasValue ?
                new ObjectParameter("idUtente", idUtente) :
                new ObjectParameter("idUtente", typeof(int));
    
            var testoMessaggioParameter = testoMessaggio != null ?
                new ObjectParameter("TestoMessaggio", testoMessaggio) :
                new ObjectParameter("TestoMessaggio", typeof(string));
    
            // idStampanti becomes a separate import parameter from NomiStampanti. Its literal name
            // must match the one this import declares, in the same lower-case form.
            var idStampantiParameter = idStampanti != null ?
                new ObjectParameter("idStampanti", idStampanti) :
                new ObjectParameter("idStampanti", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Inserisci_Messaggio_IdStampante", idComandaParameter, tipoMessaggioParameter, utenteMittenteParameter, statoMessaggioParameter, messaggioLettoParameter, messaggioInviatoParameter, stampaCompletaParameter, messaggio1Parameter, messaggio2Parameter, compattaComandaParameter, turnoDaStamparePaor, ipDestinatarioParameter, nomiStampantiParameter, idUtenteParameter, testoMessaggioParameter, idStampantiParameter, iNDEX_MESSAGGIO_CREATO);
        }

        /// <summary>
        /// Accepts either a name= configuration key or a full connection string. An EntityClient
        /// string with metadata makes EF load the model from those resources. A plain provider
        /// string makes EF build the model code-first, through OnModelCreating, and then the
        /// function-import wrappers have no imports to call.
        /// </summary>
        public VelroVelModelContext(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
        }

        /// <summary>
        /// Passing false for contextOwnsConnection means that disposing the context does not
        /// dispose conn. The caller stays responsible for closing and disposing the connection, and
        /// the same connection can serve several contexts one after another. The kind of connection
        /// passed decides the model: an EntityConnection brings its metadata, a plain DbConnection
        /// leads to code-first.
        /// </summary>
        public VelroVelModelContext(System.Data.Common.DbConnection conn)
            : base(conn, false)
        {
        }
        /// <summary>
        /// Factory that chooses between the configured entry and an explicit SqlClient connection
        /// string. The explicit path always uses the embedded metadata model, so the
        /// function-import wrappers work on it.
        /// </summary>
        public static VelroVelModelContext Create(string providerConnectionString = null)
        {
            // A null or empty argument falls back to the parameterless constructor and its
            // configuration entry. A whitespace-only string is not empty, so it takes the builder
            // path below unchanged.
            if (string.IsNullOrEmpty(providerConnectionString))
                return new VelroVelModelContext();

            // Wraps the plain provider string into an EntityClient connection string. For the
            // input Data Source=srv;Initial Catalog=db, the builder emits metadata, provider and
            // provider connection string keywords. It quotes the inner value because that value
            // contains semicolons, so the nested keywords survive as a single value.
            var sqlCEBuilder = new System.Data.Entity.Core.EntityClient.EntityConnectionStringBuilder();
            sqlCEBuilder.ProviderConnectionString = providerConnectionString;
            // The provider is fixed to System.Data.SqlClient, so the string passed to Create must
            // use SqlClient syntax. A connection string written for another provider is not
            // translated.
            sqlCEBuilder.Provider = "System.Data.SqlClient";
            sqlCEBuilder.Metadata = @"res://*/VelroVelModel.csdl|res://*/VelroVelModel.ssdl|res://*/VelroVelModel.msl";

            // Goes through the string constructor, so the context uses the model described by the
            // metadata resources. The function imports declared there are available to the
            // wrappers, and OnModelCreating is not consulted.
            return new VelroVelModelContext(sqlCEBuilder.ConnectionString);
        }

        /// <summary>
        /// Every synchronous SaveChanges call reaches this override, even one made through a
        /// DbContext-typed reference. In EF6, SaveChangesAsync does not route through it. The
        /// result is the number of state entries written. Validation and concurrency exceptions
        /// from the base call propagate unchanged.
        /// </summary>
        public override int SaveChanges()
        {
            // Logic that must apply to every synchronous save has to run before this call, so that
            // it affects the entries the base call writes.
            return base.SaveChanges();
        }
    }
}
