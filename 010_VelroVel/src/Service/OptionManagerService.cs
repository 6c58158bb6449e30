/*
 * Exposes the application's settings as typed option objects, each named by a string key, to
 * in-process callers and to COM clients. Most properties build a new Option wrapper on every read
 * from the shared _optionManagerIdentifier, a key and a default value. A few properties keep their
 * wrapper in a private field after the first read, and a few throw when their value is empty.
 * Several methods skip Option and query tabImpostazioni or tabAliquoteIva directly, each through
 * its own short-lived model context, and match rows on a formatted description. OptionByName uses
 * reflection to fetch any Option<T> property by its property name.
 */
using System.Linq;

namespace VelroVel.Service
{
    using System;
    using DTO = VelroVel.DTO.EnumeratoriDTO;
    using System.Runtime.InteropServices;
    using VelroVel.DTO;
    using VelroVel.ORM;

    /// <summary>
    /// ClassInterfaceType.None means COM gets no automatic class interface, so COM clients reach
    /// this object only through the interfaces it implements, here IOptionManagerService. The fixed
    /// Guid keeps the class identifier stable across builds, so registered clients keep resolving
    /// it.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("58087AC6-14EC-4B91-8BCA-48796AE968BE")]
    public class OptionManagerService : IOptionManagerService
    {
        #region field
        /// <summary>
        /// Set once in the constructor and passed to every Option built in this class, so all
        /// options read against the same identifier.
        /// </summary>
        private readonly OptionManagerIdentifier _optionManagerIdentifier;
        /// <summary>
        /// A public array created once in the constructor, unlike the properties below, which build
        /// a new Option on each read. Only slots 1 to 5 are assigned. Slot 0 stays null, so callers
        /// must index from 1.
        /// </summary>
        public Option<int>[] nCarParzialeBc;
        /// <summary>
        /// A plain public field that is not loaded from settings and is not readonly, so any holder
        /// of this instance can overwrite it.
        /// </summary>
        public string StrBarCodeGenerico = "9999999999999";
        #endregion

        #region constructor
        public OptionManagerService(OptionManagerIdentifier optionManagerIdentifier)
        {
            // Stored before the loop below, because every element the loop creates receives this
            // identifier.
            _optionManagerIdentifier = optionManagerIdentifier;
            // Six slots, so that each array index can equal the numeric suffix of its key and slot
            // 0 is simply skipped.
            nCarParzialeBc = new Option<int>[6];
            // Each pass pairs slot i with the key "nCarParzialeBC" plus i. For example, i = 3
            // fills slot 3 with the option keyed "nCarParzialeBC3", default 0.
            for (var i = 1; i <= 5; i++)
            {
                nCarParzialeBc[i] = new Option<int>(_optionManagerIdentifier, "nCarParzialeBC" + i.ToString(), 0);
            }
        }
        #endregion

        #region property

        /// <summary>
        /// Keys built with nameof equal the property name exactly, so renaming such a property
        /// changes the key it reads. Existing stored values would no longer match after a rename.
        /// </summary>
        public Option<bool> Magento_PrimoAllineamentoVarianti => new Option<bool>(_optionManagerIdentifier, nameof(Magento_PrimoAllineamentoVarianti), false);

        public Option<string> UploaderWeb => new Option<string>(_optionManagerIdentifier,
            nameof(UploaderWeb), "");

        /// <summary>
        /// The key here is a literal that differs from the property name, so this property can be
        /// renamed without changing the key. A new wrapper with default 15 is built on each get.
        /// </summary>
        public Option<int> Speedy_DurataSfornata
        {
            get { return new Option<int>(_optionManagerIdentifier, "durataSfornata_Asporto", 15); }
        }

        /// <summary>
        /// This and the next two offset options use literal keys without the "Speedy_" prefix, and
        /// all three default to 0.
        /// </summary>
        public Option<int> Speedy_OffsetProduzione_Banco
        {
            get { return new Option<int>(_optionManagerIdentifier, "OffsetProduzione_Banco", 0); }
        }

        public Option<int> Speedy_OffsetProduzione_Consegna
        {
            get { return new Option<int>(_optionManagerIdentifier, "OffsetProduzione_Consegna", 0); }
        }

        public Option<int> Speedy_OffsetProduzione_Ritiro
        {
            get { return new Option<int>(_optionManagerIdentifier, "OffsetProduzione_Ritiro", 0); }
        }

        /// <summary>
        /// This option and the next share the "reavvisoPreparazione" stem in their keys, but their
        /// capitalisation differs and their defaults are 0 and 10. The keys must be kept exactly as
        /// spelled.
        /// </summary>
        public Option<int> Speedy_TipoPreavvisoPreparazione
        {
            get { return new Option<int>(_optionManagerIdentifier, "TipoPreavvisoPreparazione", 0); }
        }

        public Option<int> Speedy_PreavvisoPreparazione
        {
            get { return new Option<int>(_optionManagerIdentifier, "preavvisoPreparazione", 10); }
        }

        /// <summary>
        /// The variant options read keys that match their property names, written as literals
        /// rather than through nameof. This flag defaults to false, and the level count defaults to
        /// 0.
        /// </summary>
        public Option<bool> Varianti_IsAttiva
        {
            get { return new Option<bool>(_optionManagerIdentifier, "Varianti_IsAttiva", false); }
        }

        public Option<int> Varianti_LivelliAttivi
        {
            get { return new Option<int>(_optionManagerIdentifier, "Varianti_LivelliAttivi", 0); }
        }

        /// <summary>
        /// Each of the three level-name options has its own key and its own default label,
        /// "Variante 1" to "Variante 3", so unset levels still get distinct names.
        /// </summary>
        public Option<string> Varianti_NomeLivello1
        {
            get
            {
                return new Option<string>(_optionManagerIdentifier, "Varianti_NomeLivello1", "Variante 1");
            }
        }

        public Option<string> Varianti_NomeLivello2
        {
            get
            {
                return new Option<string>(_optionManagerIdentifier, "Varianti_NomeLivello2", "Variante 2");
            }
        }

        public Option<string> Varianti_NomeLivello3
        {
            get
            {
                return new Option<string>(_optionManagerIdentifier, "Varianti_NomeLivello3", "Variante 3");
            }
        }

        /// <summary>
        /// A boolean marketplace option, false by default, read under a literal key equal to the
        /// property name.
        /// </summary>
        public Option<bool> VisualizzaSpeseTrasportoAncheSeZeroMarketplace
        {
            get
            {
                return new Option<bool>(_optionManagerIdentifier, "VisualizzaSpeseTrasportoAncheSeZeroMarketplace", false);
            }
        }

        /// <summary>
        /// The two marketplace barcode options each read their own key and default to an empty
        /// string.
        /// </summary>
        public Option<string> BarcodeSpeseContrassegnoMarketplace => new Option<string>(_optionManagerIdentifier, "BarcodeSpeseContrassegnoMarketplace", "");

        public Option<string> BarcodeSpeseTrasportoMarketplace => new Option<string>(_optionManagerIdentifier, "BarcodeSpeseTrasportoMarketplace", "");

        /// <summary>
        /// The key starts with a lowercase letter, so it does not equal the property name, and it
        /// is written as a literal.
        /// </summary>
        public Option<int> RettificaDocumentoDaValidazione => new Option<int>(_optionManagerIdentifier, "rettificaDocumentoDaValidazione", 0);
        /// <summary>
        /// These accounting-cause options default to -1, unlike most integer options here, which
        /// default to 0 or to a positive number.
        /// </summary>
        public Option<int> CausCont_FattCliente => new Option<int>(_optionManagerIdentifier, "CausCont_FattCliente", -1);

        public Option<int> CausCont_NoteAccreditoCli => new Option<int>(_optionManagerIdentifier, "CausCont_NoteAccreditoCli", -1);

        public Option<int> CausCont_PagamentiBanca => new Option<int>(_optionManagerIdentifier, "CausCont_PagamentiBanca", -1);

        public Option<int> CausCont_IncassiBanca => new Option<int>(_optionManagerIdentifier, "CausCont_IncassiBanca", -1);

        public Option<int> CausCont_PagamentiCassa => new Option<int>(_optionManagerIdentifier, "CausCont_PagamentiCassa", -1);
        public Option_Int CausCont_IncassiCassa => new Option_Int(_optionManagerIdentifier, " CausCont_IncassiCassa", -1);

        /// <summary>
        /// The key is "idConto_MastroClienti", not the property name. The default is -1.
        /// </summary>
        public Option<int> IdContoMastroClienti => new Option<int>(_optionManagerIdentifier, "idConto_MastroClienti", -1);
        public Option<string> FonteDiProvenienzaClienteWeb => new Option<string>(_optionManagerIdentifier, nameof(FonteDiProvenienzaClienteWeb), "WEB");

        /// <summary>
        /// Defaults to 30. The key comes from nameof.
        /// </summary>
        public Option<int> LunghMaxBarcode => new Option<int>(_optionManagerIdentifier, nameof(LunghMaxBarcode), 30);

        public Option<string> UnitaMisuraPredefinita => new Option<string>(_optionManagerIdentifier, nameof(UnitaMisuraPredefinita), "PZ");

        /// <summary>
        /// Defaults to false. The two options that follow supply the positive and negative
        /// adjustment cause codes "RP" and "RN".
        /// </summary>
        public Option<bool> CreaDocumentoDaValidazione => new Option<bool>(_optionManagerIdentifier, nameof(CreaDocumentoDaValidazione), false);

        public Option<string> CausaleRettificaPositiva => new Option<string>(_optionManagerIdentifier,
            nameof(CausaleRettificaPositiva), "RP");

        public Option<string> CausaleRettificaNegativa => new Option<string>(_optionManagerIdentifier,
            nameof(CausaleRettificaNegativa), "RN");

        /// <summary>
        /// The default here is a fixed number, 33, and the key comes from nameof.
        /// </summary>
        public Option<int> OrdineFornitore_Causale => new Option<int>(_optionManagerIdentifier, nameof(OrdineFornitore_Causale), 33);

        /// <summary>
        /// This option and the three after it hold default department, sub-department, category and
        /// sub-category ids. All four default to 0 and take their keys from nameof.
        /// </summary>
        public Option<int> IdRepartoPredefinitoAzienda => new Option<int>(_optionManagerIdentifier, nameof(IdRepartoPredefinitoAzienda), 0);

        public Option<int> IdSottoRepartoPredefinitoAzienda => new Option<int>(_optionManagerIdentifier, nameof(IdSottoRepartoPredefinitoAzienda), 0);

        public Option<int> IdCategoriaPredefinitoAzienda => new Option<int>(_optionManagerIdentifier, nameof(IdCategoriaPredefinitoAzienda), 0);

        public Option<int> IdSottoCategoriaPredefinitoAzienda => new Option<int>(_optionManagerIdentifier, nameof(IdSottoCategoriaPredefinitoAzienda), 0);

        /// <summary>
        /// The purchase and sale article-type flags both default to false.
        /// </summary>
        public Option<bool> TipoArtAcquisto => new Option<bool>(_optionManagerIdentifier, nameof(TipoArtAcquisto), false);

        public Option<bool> TipoArtVendita => new Option<bool>(_optionManagerIdentifier, nameof(TipoArtVendita), false);

        /// <summary>
        /// The property name starts with a lowercase letter, and nameof carries that spelling into
        /// the key unchanged.
        /// </summary>
        public Option<int> idProduttorePredefinito => new Option<int>(_optionManagerIdentifier, nameof(idProduttorePredefinito), 0);
        /// <summary>
        /// Stored as a string whose default is the text "-1", not as an integer, so callers compare
        /// or parse the string themselves.
        /// </summary>
        public Option<string> BollettarioForzato => new Option<string>(_optionManagerIdentifier, "Bollettario_Forzato", "-1");

        /// <summary>
        /// This value is also the base from which the thumbnail path defaults below are built.
        /// </summary>
        public Option<string> PathArticoliGlobale => new Option<string>(_optionManagerIdentifier, nameof(PathArticoliGlobale), @"C:\SELVARIO\Main\ImgArticoli");

        /// <summary>
        /// The default is not fixed. Each get first reads PathArticoliGlobale.OptionValue and joins
        /// "web" onto it. For a base of X, the default becomes X\web. If that base value were null,
        /// Path.Combine would throw ArgumentNullException.
        /// </summary>
        public Option<string> PathThumbnailArticoliGlobale
        {
            get
            {
                return new Option<string>(_optionManagerIdentifier, nameof(PathThumbnailArticoliGlobale),
                    System.IO.Path.Combine(PathArticoliGlobale.OptionValue, "web"));
            }
        }

        /// <summary>
        /// Built on the previous option, so one read here performs two nested reads. For a base of
        /// X, the default becomes X\web\web, because "web" is appended at each of the two levels.
        /// </summary>
        public Option<string> PathThumbnailVariantiArticoliGlobale
        {
            get
            {
                return new Option<string>(_optionManagerIdentifier, nameof(PathThumbnailVariantiArticoliGlobale),
                    System.IO.Path.Combine(PathThumbnailArticoliGlobale.OptionValue, "web"));
            }
        }

        /// <summary>
        /// Uses the dedicated Option_TipoExport type with DTO.TipoExport.NotSet as its default, and
        /// takes its key from nameof.
        /// </summary>
        public Option_TipoExport TipoEsportazioneversoGestionaleEsterno => new Option_TipoExport(_optionManagerIdentifier, nameof(TipoEsportazioneversoGestionaleEsterno),
            DTO.TipoExport.NotSet);

        public Option<int> VariantiPredefiniteAttive => new Option<int>(_optionManagerIdentifier, nameof(VariantiPredefiniteAttive), 0);

        /// <summary>
        /// A derived value rather than an Option. It re-reads VariantiPredefiniteAttive on every
        /// get and stores nothing.
        /// </summary>
        public Int32 IdVarianteDefault
        {
            get
            {
                // Any positive value maps to 0, and zero or a negative value maps to -1. For
                // example, an option value of 2 gives 0, while 0 or -5 gives -1.
                if (VariantiPredefiniteAttive.OptionValue > 0) { return 0; }
                return -1;
            }
        }

        /// <summary>
        /// This option and the two after it are the ticket-file settings. They default to an empty
        /// path, a factor of 1 and true.
        /// </summary>
        public Option<string> TicketOnline_NRC_PathCartellaFile => new Option<string>(_optionManagerIdentifier, nameof(TicketOnline_NRC_PathCartellaFile), "");

        public Option<int> TicketOnline_FattoreConversionePrezzoImposto => new Option<int>(_optionManagerIdentifier, nameof(TicketOnline_FattoreConversionePrezzoImposto), 1);

        public Option<bool> TicketOnline_SpostaFileLetti => new Option<bool>(_optionManagerIdentifier, nameof(TicketOnline_SpostaFileLetti), true);

        /// <summary>
        /// The property name differs from its literal key "PrezziIvati", and the default is true.
        /// </summary>
        public Option<bool> IsVisualizzaPrezziIvati
        {
            get
            {
                return new Option<bool>(_optionManagerIdentifier, "PrezziIvati", true);
            }
        }

        /// <summary>
        /// Option_Int is a distinct type from Option&lt;int&gt;. OptionByName compares types
        /// exactly, so it never returns properties of this type, whatever T is.
        /// </summary>
        public Option_Int Panificio_ChiudiOrdiniTipo
        {
            get
            {
                return new Option_Int(_optionManagerIdentifier, "Panificio_ChiudiOrdiniTipo", 0);
            }
        }

        public Option_Int Panificio_ValoreScostamento
        {
            get
            {
                return new Option_Int(_optionManagerIdentifier, "Panificio_ValoreScostamento", 0);
            }
        }

        //Opzione InviaStatoStampantiEscPos 

        public Option_Bool EasyposApp_InviaStatoStampantiEscPos
        {
            // Option_Bool likewise differs from Option<bool>, so OptionByName does not reach this
            // property or the other Option_Bool properties.
            get { return new Option_Bool(_optionManagerIdentifier, "EasyposApp_InviaStatoStampantiEscPos", false); }
        }


        public Option_Bool EasyposApp_MostraTutteVariazioni
        {
            // The key "Easypos_Variazioni_MostraTutte" does not follow the property name.
            get { return new Option_Bool(_optionManagerIdentifier, "Easypos_Variazioni_MostraTutte", false); }
        }


        public Option_Bool EasyposApp_BloccaAccessoTavoloConPreconto
        {
            // Read under the key "Easypos_BloccaAccessoTavoloConPreconto" and false by default.
            get { return new Option_Bool(_optionManagerIdentifier, "Easypos_BloccaAccessoTavoloConPreconto", false); }
        }


        public Option_Bool EasyposApp_InserisciServizioTavolo
        {
            // The service-management keys end in a numeric suffix: _0 is read by the table option
            // here, _2 by the counter option and _1 by the takeaway option. The suffixes do not
            // follow the order in which the properties are declared.
            get { return new Option_Bool(_optionManagerIdentifier, "easyPOS_IsAttivaGestioneServizio_0", false); }
        }

        public Option_Bool EasyposApp_GiacLight_ExecSpDopoInsertPiet
        {
            get { return new Option_Bool(_optionManagerIdentifier, "EasyposApp_GiacLight_ExecSpDopoInsertPiet", false); }
        }

        public Option_Bool EasyposApp_GiacLight_ReturnGiacLightDopoInsert
        {
            get { return new Option_Bool(_optionManagerIdentifier, "EasyposApp_GiacLight_ReturnGiacLightDopoInsert", false); }
        }

        public Option_Bool EasyposApp_InserisciServizioBanco
        {
            get { return new Option_Bool(_optionManagerIdentifier, "easyPOS_IsAttivaGestioneServizio_2", false); }
        }

        public Option_Bool EasyposApp_InserisciServizioAsporto
        {
            get { return new Option_Bool(_optionManagerIdentifier, "easyPOS_IsAttivaGestioneServizio_1", false); }
        }

        public Option_Bool Easypos_Composizioni_BloccaConFormatoStandard
        {
            // This option and the four after it are composition flags, one for the standard format
            // and one for each of four custom formats. All five are false by default and have keys
            // equal to their names.
            get { return new Option_Bool(_optionManagerIdentifier, "Easypos_Composizioni_BloccaConFormatoStandard", false); }
        }
        public Option_Bool Easypos_Composizioni_BloccaConFormatoPersonalizzato1
        {
            get { return new Option_Bool(_optionManagerIdentifier, "Easypos_Composizioni_BloccaConFormatoPersonalizzato1", false); }
        }
        public Option_Bool Easypos_Composizioni_BloccaConFormatoPersonalizzato2
        {
            get { return new Option_Bool(_optionManagerIdentifier, "Easypos_Composizioni_BloccaConFormatoPersonalizzato2", false); }
        }
        public Option_Bool Easypos_Composizioni_BloccaConFormatoPersonalizzato3
        {
            get { return new Option_Bool(_optionManagerIdentifier, "Easypos_Composizioni_BloccaConFormatoPersonalizzato3", false); }
        }
        public Option_Bool Easypos_Composizioni_BloccaConFormatoPersonalizzato4
        {
            get { return new Option_Bool(_optionManagerIdentifier, "Easypos_Composizioni_BloccaConFormatoPersonalizzato4", false); }
        }

        public Option_Bool AppSelfOrder_AssociaPony_EmettiConsegna
        {
            // This option and the next are the two self-order flags about emitting a delivery and
            // a document, both false by default. The integer option after them holds the document
            // type, default 0.
            get { return new Option_Bool(_optionManagerIdentifier, "AppSelfOrder_AssociaPony_EmettiConsegna", false); }
        }

        public Option_Bool AppSelfOrder_AssociaPony_EmettiDocumento
        {
            get { return new Option_Bool(_optionManagerIdentifier, "AppSelfOrder_AssociaPony_EmettiDocumento", false); }
        }

        public Option_Int AppSelfOrder_AssociaPony_EmettiDocumento_Tipo
        {
            get { return new Option_Int(_optionManagerIdentifier, "AppSelfOrder_AssociaPony_EmettiDocumento_Tipo", 0); }
        }


        /// <summary>
        /// The company-information options read short, generic keys such as "RagioneSociale" and
        /// "Indirizzo", and all default to an empty string. Note that InfoAzienda_Comune reads the
        /// key "Citta".
        /// </summary>
        public Option_String InfoAzienda_RagioneSociale => new Option_String(_optionManagerIdentifier, "RagioneSociale", "");

        public Option_String InfoAzienda_Indirizzo => new Option_String(_optionManagerIdentifier, "Indirizzo", "");

        public Option_String InfoAzienda_CAP => new Option_String(_optionManagerIdentifier, "CAP", "");

        public Option_String InfoAzienda_Comune => new Option_String(_optionManagerIdentifier, "Citta", "");

        public Option_String InfoAzienda_Provincia => new Option_String(_optionManagerIdentifier, "Provincia", "");

        /// <summary>
        /// This reads the same key, "PartitaIva", as the PartitaIva property further down, which
        /// gets its key from nameof. Both therefore address one stored setting, through two
        /// different wrapper types.
        /// </summary>
        public Option_String InfoAzienda_PartitaIva => new Option_String(_optionManagerIdentifier, "PartitaIva", "");

        public Option_String InfoAzienda_CodiceFiscale => new Option_String(_optionManagerIdentifier, "CodiceFiscale", "");

        public Option_String InfoAzienda_Telefono => new Option_String(_optionManagerIdentifier, "Telefono", "");

        public Option_String InfoAzienda_Fax => new Option_String(_optionManagerIdentifier, "Fax", "");

        public Option_String InfoAzienda_SitoInternet => new Option_String(_optionManagerIdentifier, "SitoInternet", "");

        public Option_String InfoAzienda_Email => new Option_String(_optionManagerIdentifier, "Email", "");

        /// <summary>
        /// Three string account options and two integer exercise options, each keyed by its own
        /// property name. The strings default to an empty string and the integers to 0.
        /// </summary>
        public Option_String Tobago_ContoClienti => new Option_String(_optionManagerIdentifier, "Tobago_ContoClienti", "");

        public Option_String Tobago_ContoRicavoDefault => new Option_String(_optionManagerIdentifier, "Tobago_ContoRicavoDefault", "");

        public Option_String Tobago_ContoIvaDefault => new Option_String(_optionManagerIdentifier, "Tobago_ContoIvaDefault", "");

        public Option_Int Tobago_EsercizioIva => new Option_Int(_optionManagerIdentifier, "Tobago_EsercizioIva", 0);

        public Option_Int Tobago_EsercizioCoge => new Option_Int(_optionManagerIdentifier, "Tobago_EsercizioCoge", 0);


        /// <summary>
        /// The two price toggles have opposite defaults: the purchase price option is false and the
        /// sale price option is true.
        /// </summary>
        public Option<bool> DueRetailMobile_TastoImponibileIvato_PrezzoAcquistoIvato => new Option<bool>(_optionManagerIdentifier, nameof(DueRetailMobile_TastoImponibileIvato_PrezzoAcquistoIvato), false);

        public Option<bool> DueRetailMobile_TastoImponibileIvato_PrezzoVenditaIvato => new Option<bool>(_optionManagerIdentifier, nameof(DueRetailMobile_TastoImponibileIvato_PrezzoVenditaIvato), true);

        /// <summary>
        /// The literal key "DueRetailMobile_CreaDocumentoPreventivo_NumeroCopie" is not the
        /// property name. The three copy-count options after it use nameof, and all four default to
        /// 1.
        /// </summary>
        public Option<int> DueRetailMobile_CreaDocumento_NumeroCopiePreventivo => new Option<int>(_optionManagerIdentifier, "DueRetailMobile_CreaDocumentoPreventivo_NumeroCopie", 1);

        public Option<int> DueRetailMobile_CreaDocumento_NumeroCopieOrdineCliente => new Option<int>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_NumeroCopieOrdineCliente), 1);

        public Option<int> DueRetailMobile_CreaDocumento_NumeroCopieOrdineFornitore => new Option<int>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_NumeroCopieOrdineFornitore), 1);

        public Option<int> DueRetailMobile_CreaDocumento_NumeroCopieMovimentoMagazzino => new Option<int>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_NumeroCopieMovimentoMagazzino), 1);

        /// <summary>
        /// Created on first read and kept in the field below, so the default printer name is looked
        /// up only once per instance. Later changes to the system default printer are not
        /// reflected. If GetStampanteDefaultSO returns null, the ?. operator passes null as the
        /// default.
        /// </summary>
        public Option<string> DueRetailMobile_CreaDocumento_StampantePreventivo => _dueRetailMobileCreaDocumentoStampantePreventivo ?? (_dueRetailMobileCreaDocumentoStampantePreventivo = new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_StampantePreventivo), StampanteService.GetStampanteDefaultSO()?.NomeStampante));
        /// <summary>
        /// Null until the property above is first read. After that it holds the cached wrapper, and
        /// the same pattern repeats for the other three document printers below.
        /// </summary>
        private Option<string> _dueRetailMobileCreaDocumentoStampantePreventivo;

        public Option<string> DueRetailMobile_CreaDocumento_StampanteOrdineCliente => _dueRetailMobileCreaDocumentoStampanteOrdineCliente ?? (_dueRetailMobileCreaDocumentoStampanteOrdineCliente = new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_StampanteOrdineCliente), StampanteService.GetStampanteDefaultSO()?.NomeStampante));
        private Option<string> _dueRetailMobileCreaDocumentoStampanteOrdineCliente;

        public Option<string> DueRetailMobile_CreaDocumento_StampanteOrdineFornitore => _dueRetailMobileCreaDocumentoStampanteOrdineFornitore ?? (_dueRetailMobileCreaDocumentoStampanteOrdineFornitore = new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_StampanteOrdineFornitore), StampanteService.GetStampanteDefaultSO()?.NomeStampante));
        private Option<string> _dueRetailMobileCreaDocumentoStampanteOrdineFornitore;

        public Option<string> DueRetailMobile_CreaDocumento_StampanteMovimentoMagazzino => _dueRetailMobileCreaDocumentoStampanteMovimentoMagazzino ?? (_dueRetailMobileCreaDocumentoStampanteMovimentoMagazzino = new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_StampanteMovimentoMagazzino), StampanteService.GetStampanteDefaultSO()?.NomeStampante));
        private Option<string> _dueRetailMobileCreaDocumentoStampanteMovimentoMagazzino;

        /// <summary>
        /// The four report-name options for document creation each default to an empty string.
        /// </summary>
        public Option<string> DueRetailMobile_CreaDocumento_ReportPreventivo => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_ReportPreventivo), "");

        public Option<string> DueRetailMobile_CreaDocumento_ReportOrdineCliente => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_ReportOrdineCliente), "");

        public Option<string> DueRetailMobile_CreaDocumento_ReportOrdineFornitore => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_ReportOrdineFornitore), "");

        public Option<string> DueRetailMobile_CreaDocumento_ReportMovimentoMagazzino => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_CreaDocumento_ReportMovimentoMagazzino), "");

        /// <summary>
        /// Defaults to false, and the key comes from nameof.
        /// </summary>
        public Option<bool> DueRetailMobile_InfoArticolo_RicercaBarcodeContains => new Option<bool>(_optionManagerIdentifier, nameof(DueRetailMobile_InfoArticolo_RicercaBarcodeContains), false);


        /// <summary>
        /// The fulfilment defaults are one copy, cause 11 for the DDT and cause 27 for the invoice.
        /// </summary>
        public Option<int> DueRetailMobile_EvasioneCliente_NumeroCopie => new Option<int>(_optionManagerIdentifier, nameof(DueRetailMobile_EvasioneCliente_NumeroCopie), 1);

        public Option<int> DueRetailMobile_EvasioneCliente_CausaleDDT => new Option<int>(
            _optionManagerIdentifier, nameof(DueRetailMobile_EvasioneCliente_CausaleDDT), 11);

        public Option<int> DueRetailMobile_EvasioneCliente_CausaleFattura => new Option<int>(
            _optionManagerIdentifier, nameof(DueRetailMobile_EvasioneCliente_CausaleFattura), 27);

        /// <summary>
        /// Cached on first read exactly like the document-creation printer options, and with the
        /// same fallback to the system default printer name.
        /// </summary>
        public Option<string> DueRetailMobile_EvasioneCliente_StampanteDDT => _dueRetailMobileEvasioneClienteStampanteDdt ?? (_dueRetailMobileEvasioneClienteStampanteDdt = new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_EvasioneCliente_StampanteDDT), StampanteService.GetStampanteDefaultSO()?.NomeStampante));
        private Option<string> _dueRetailMobileEvasioneClienteStampanteDdt;

        public Option<string> DueRetailMobile_EvasioneCliente_StampanteFattura => _dueRetailMobileEvasioneClienteStampanteFattura ?? (_dueRetailMobileEvasioneClienteStampanteFattura = new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_EvasioneCliente_StampanteFattura), StampanteService.GetStampanteDefaultSO()?.NomeStampante));
        private Option<string> _dueRetailMobileEvasioneClienteStampanteFattura;

        /// <summary>
        /// These two positions default to 3 for the start and 7 for the end.
        /// </summary>
        public Option<int> Bilancia_PosInizioNumPesata => new Option<int>(_optionManagerIdentifier, nameof(Bilancia_PosInizioNumPesata), 3);

        public Option<int> Bilancia_PosFineNumPesata => new Option<int>(_optionManagerIdentifier, nameof(Bilancia_PosFineNumPesata), 7);

        public Option<string> DueRetailMobile_EvasioneCliente_ReportDDT => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_EvasioneCliente_ReportDDT), "");

        public Option<string> DueRetailMobile_EvasioneCliente_ReportFattura => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_EvasioneCliente_ReportFattura), "");


        public Option<int> DueRetailMobile_EvasioneFornitore_NumeroCopie => new Option<int>(_optionManagerIdentifier, nameof(DueRetailMobile_EvasioneFornitore_NumeroCopie), 1);

        /// <summary>
        /// The supplier fulfilment cause defaults to 1006.
        /// </summary>
        public Option<int> DueRetailMobile_EvasioneFornitore_CausaleMovimentoMagazzino => new Option<int>(
            _optionManagerIdentifier, nameof(DueRetailMobile_EvasioneFornitore_CausaleMovimentoMagazzino), 1006);

        /// <summary>
        /// Unlike the cached printer options, this one rebuilds its wrapper on every read and
        /// defaults to the fixed text "Non stampare" instead of a system printer.
        /// </summary>
        public Option<string> DueRetailMobile_EvasioneFornitore_StampanteMovimentoMagazzino => new Option<string>(
            _optionManagerIdentifier, nameof(DueRetailMobile_EvasioneFornitore_StampanteMovimentoMagazzino), "Non stampare");

        public Option<string> DueRetailMobile_EvasioneFornitore_ReportMovimentoMagazzino => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_EvasioneFornitore_ReportMovimentoMagazzino), "");


        /// <summary>
        /// The label settings default to one copy, the text "Non stampare" for the printer and an
        /// empty report name.
        /// </summary>
        public Option<int> DueRetailMobile_ColloEtichetta_NumeroCopie => new Option<int>(_optionManagerIdentifier, nameof(DueRetailMobile_ColloEtichetta_NumeroCopie), 1);

        public Option<string> DueRetailMobile_ColloEtichetta_StampanteMovimentoMagazzino => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_ColloEtichetta_StampanteMovimentoMagazzino), "Non stampare");

        public Option<string> DueRetailMobile_ColloEtichetta_ReportColloEtichetta => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_ColloEtichetta_ReportColloEtichetta), "");


        /// <summary>
        /// False by default. The SQL template and the recipient list below accompany this flag.
        /// </summary>
        public Option<bool> DueRetailMobile_ValidazioneMovimentoMagazzino_EmailDifferenze_AbilitaInvio => new Option<bool>(
    _optionManagerIdentifier,
    nameof(DueRetailMobile_ValidazioneMovimentoMagazzino_EmailDifferenze_AbilitaInvio), false);

        /// <summary>
        /// Defaults to 30, and the key comes from nameof.
        /// </summary>
        public Option<int> DueRetailMobile_ValidazioneMovimentoMagazzino_DefaultTakeWithNoFilter => new Option<int>(
            _optionManagerIdentifier,
            nameof(DueRetailMobile_ValidazioneMovimentoMagazzino_DefaultTakeWithNoFilter), 30);


        /// <summary>
        /// The default is a verbatim SQL string that joins the validation detail rows to their
        /// document header. It keeps one {0} placeholder, which is compared against Idtestata, so
        /// callers must format the string with a header id before running it.
        /// </summary>
        public Option<string> DueRetailMobile_ValidazioneMovimentoMagazzino_EmailDifferenze_SQLExcel =>

            new Option<string>(
                _optionManagerIdentifier,
                nameof(DueRetailMobile_ValidazioneMovimentoMagazzino_EmailDifferenze_SQLExcel),
@"SELECT    tabTestateMagazzino.NumeroDocumento as [Movimento magazzino numero], 
                        tabTestateMagazzino.DataDocumento as[Movimento magazzino data],
                        tabDettaglioMagazzino_Validazione.Barcode,
                        tabDettaglioMagazzino_Validazione.Descrizione as [Articolo],
                        tabDettaglioMagazzino_Validazione.UM,
                        tabDettaglioMagazzino_Validazione.QtaOrdinata,
                        tabDettaglioMagazzino_Validazione.QtaValidata,
                        tabDettaglioMagazzino_Validazione.NoteRiga,
                        tabDettaglioMagazzino_Validazione.DataCreaz,
                        tabDettaglioMagazzino_Validazione.DataAgg,
                        tabDettaglioMagazzino_Validazione.UtenteUltimoAccesso
            FROM tabDettaglioMagazzino_Validazione 
                    INNER JOIN tabTestateMagazzino ON tabDettaglioMagazzino_Validazione.Idtestata = tabTestateMagazzino.idTestata
            WHERE tabDettaglioMagazzino_Validazione.Idtestata = {0}");

        /// <summary>
        /// Unlike plain options, reading this property can throw. It builds the wrapper, checks its
        /// value, and only then returns it.
        /// </summary>
        public Option<string> DueRetailMobile_ValidazioneMovimentoMagazzino_DestinatariEmailSepVirgola
        {
            get
            {
                var opt = new Option<string>(
                    _optionManagerIdentifier,
                    nameof(
                        DueRetailMobile_ValidazioneMovimentoMagazzino_DestinatariEmailSepVirgola), "");
                // Both null and an empty string trigger the exception, while a value made only of
                // whitespace passes the check.
                if (string.IsNullOrEmpty(opt.OptionValue))
                {
                    // Thrown with code -39, the same code used by the sender-address check further
                    // down, so the code alone does not tell the two cases apart.
                    throw new FwkException("Valorizzare almeno un destinatario per l'invio dell'email con le differenze nella validazione del movimento di magazzino. [tabImpostazioni][DueRetailMobile_ValidazioneMoviementoMagazzino_DestinatariEmailSepVirgola]", -39);
                }
                return opt;
            }
        }


        /// <summary>
        /// The default is a colour held as a hex string, not as a number.
        /// </summary>
        public Option<string> DueRetailMobile_ColoreArticoloBloccato => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_ColoreArticoloBloccato), "#ff3333");

        public Option<string> InvioComande_TokenServerCentrale => new Option<string>(_optionManagerIdentifier, nameof(InvioComande_TokenServerCentrale), "");

        public Option<string> InvioComande_IndirizzoServerCentrale => new Option<string>(_optionManagerIdentifier, nameof(InvioComande_IndirizzoServerCentrale), "http://InvioComande.example/");

        /// <summary>
        /// The local port defaults to 9000, and the timeout option below defaults to 5000.
        /// </summary>
        public Option<int> InvioComande_PortaAppServerLocale => new Option<int>(_optionManagerIdentifier, nameof(InvioComande_PortaAppServerLocale), 9000);

        public Option<bool> InvioComande_DND => new Option<bool>(_optionManagerIdentifier, nameof(InvioComande_DND), false);

        public Option<bool> InvioComande_CreateCustomerIfNotExist => new Option<bool>(_optionManagerIdentifier, nameof(InvioComande_CreateCustomerIfNotExist), true);


        /// <summary>
        /// Defaults to an empty string, and the key comes from nameof.
        /// </summary>
        public Option<string> InvioComande_GruppoGuid => new Option<string>(_optionManagerIdentifier, nameof(InvioComande_GruppoGuid), "");

        public Option<int> InvioComande_TimeoutChiamate => new Option<int>(_optionManagerIdentifier, nameof(InvioComande_TimeoutChiamate), 5000);

        /// <summary>
        /// The three code options for the health-card system each default to an empty string. The
        /// device option defaults to 1.
        /// </summary>
        public Option<string> SistemaTesseraSanitaria_Ottici_CodiceRegione => new Option<string>(_optionManagerIdentifier, nameof(SistemaTesseraSanitaria_Ottici_CodiceRegione), "");

        public Option<string> SistemaTesseraSanitaria_Ottici_CodiceAsl => new Option<string>(_optionManagerIdentifier, nameof(SistemaTesseraSanitaria_Ottici_CodiceAsl), "");

        public Option<string> SistemaTesseraSanitaria_Ottici_CodiceSSA => new Option<string>(_optionManagerIdentifier, nameof(SistemaTesseraSanitaria_Ottici_CodiceSSA), "");

        public Option<int> SistemaTesseraSanitaria_Ottici_Dispositivo => new Option<int>(_optionManagerIdentifier, nameof(SistemaTesseraSanitaria_Ottici_Dispositivo), 1);

        /// <summary>
        /// The default is the name of the enum member I, obtained through ToString, so the stored
        /// value is text rather than the enum's number.
        /// </summary>
        public Option<string> SistemaTesseraSanitaria_Ottici_FlagOperazione => new Option<string>(_optionManagerIdentifier, nameof(SistemaTesseraSanitaria_Ottici_FlagOperazione), precompilataDocumentoSpesaFlagOperazione.I.ToString());

        /// <summary>
        /// Likewise, this default is the member name AA, converted with ToString.
        /// </summary>
        public Option<string> SistemaTesseraSanitaria_Ottici_TipoSpesa => new Option<string>(_optionManagerIdentifier, nameof(SistemaTesseraSanitaria_Ottici_TipoSpesa), precompilataDocumentoSpesaVoceSpesaTipoSpesa.AA.ToString());

        /// <summary>
        /// Defaults to false, and the key comes from nameof.
        /// </summary>
        public Option<bool> SistemaTesseraSanitaria_CriptaCodiceFiscale => new Option<bool>(_optionManagerIdentifier, nameof(SistemaTesseraSanitaria_CriptaCodiceFiscale), false);

        /// <summary>
        /// Throws when the value is null or empty, with code -38. Callers must be ready for an
        /// exception when they only read this property.
        /// </summary>
        public Option<string> VelroVelService_InvioEmail_ServizioSmtp
        {
            get
            {
                var opt = new Option<string>(_optionManagerIdentifier, nameof(VelroVelService_InvioEmail_ServizioSmtp), "");
                if (string.IsNullOrEmpty(opt.OptionValue))
                {
                    throw new FwkException("Valorizzare il servizio smtp per l'invio delle email. [tabImpostazioni][VelroVelService_InvioEmail_ServizioSmtp]", -38);
                }
                return opt;
            }
        }
        /// <summary>
        /// The port defaults to 25, and reading it never throws.
        /// </summary>
        public Option<int> VelroVelService_InvioEmail_Port => new Option<int>(_optionManagerIdentifier, nameof(VelroVelService_InvioEmail_Port), 25);

        /// <summary>
        /// Throws with code -39 when the sender address is null or empty, following the same
        /// pattern as the SMTP service option.
        /// </summary>
        public Option<string> VelroVelService_InvioEmail_From
        {
            get
            {
                var opt = new Option<string>(_optionManagerIdentifier, nameof(VelroVelService_InvioEmail_From), "");
                if (string.IsNullOrEmpty(opt.OptionValue))
                {
                    throw new FwkException("Valorizzare l'indirizzo e-mail (from) di invio  email. [tabImpostazioni][VelroVelService_InvioEmail_From]", -39);
                }
                return opt;
            }
        }
        /// <summary>
        /// The user name, password and SSL options read plainly, with no checks, and default to
        /// empty strings and false.
        /// </summary>
        public Option<string> VelroVelService_InvioEmail_Username => new Option<string>(_optionManagerIdentifier, nameof(VelroVelService_InvioEmail_Username), "");

        public Option<string> VelroVelService_InvioEmail_Password => new Option<string>(_optionManagerIdentifier, nameof(VelroVelService_InvioEmail_Password), "");

        public Option<bool> VelroVelService_InvioEmail_EnableSSL => new Option<bool>(_optionManagerIdentifier, nameof(VelroVelService_InvioEmail_EnableSSL), false);



        /// <summary>
        /// The default subject is a template made of bracketed tokens such as [NumeroDocumento].
        /// The attachment-name option two lines below uses the same kind of template.
        /// </summary>
        public Option<string> OrdineCliente_Evasione_OggettoEmail => new Option<string>(_optionManagerIdentifier, nameof(OrdineCliente_Evasione_OggettoEmail), "[TipoDocumento] [NumeroDocumento]/[Bollettario] del [DataDocumento] [CausaleDescrizione]");

        public Option<string> OrdineCliente_Evasione_CorpoEmail => new Option<string>(_optionManagerIdentifier, nameof(OrdineCliente_Evasione_CorpoEmail), "Vedere allegato.");

        public Option<string> OrdineCliente_Evasione_NomePdf => new Option<string>(_optionManagerIdentifier, nameof(OrdineCliente_Evasione_NomePdf), "[TipoDocumento] N.[NumeroDocumento] [Bollettario] del [DataDocumento] [CausaleDescrizione].pdf");

        /// <summary>
        /// Reads the same key, "PartitaIva", as InfoAzienda_PartitaIva. The CodiceFiscale option
        /// below also shares its key with InfoAzienda_CodiceFiscale.
        /// </summary>
        public Option<string> PartitaIva => new Option<string>(_optionManagerIdentifier, nameof(PartitaIva), "");

        public Option<string> CodiceFiscale => new Option<string>(_optionManagerIdentifier, nameof(CodiceFiscale), "");

        /// <summary>
        /// The default prefix is the text "C.F.:".
        /// </summary>
        public Option<string> PCassa_DescrizionePrefissoRigaLibera => new Option<string>(_optionManagerIdentifier, nameof(PCassa_DescrizionePrefissoRigaLibera), "C.F.:");

        /// <summary>
        /// These three VAT options are strings whose default is "22", not numbers.
        /// </summary>
        public Option<string> AIVA_SpeseBollo => new Option<string>(_optionManagerIdentifier, nameof(AIVA_SpeseBollo), "22");

        public Option<string> AIVA_SpeseIncasso => new Option<string>(_optionManagerIdentifier, nameof(AIVA_SpeseIncasso), "22");

        public Option<string> AIVA_SpeseTrasporto => new Option<string>(_optionManagerIdentifier, nameof(AIVA_SpeseTrasporto), "22");

        public Option<bool> DisableUpdateDataAgg => new Option<bool>(_optionManagerIdentifier, nameof(DisableUpdateDataAgg), false);

        public Option<int> TipoAlternativi_RicercaCassa => new Option<int>(_optionManagerIdentifier, nameof(TipoAlternativi_RicercaCassa), 1);

        /// <summary>
        /// The two sales-window options default to 30 and 60, and their keys start with a lowercase
        /// "tab".
        /// </summary>
        public Option<int> TabGiacenzeVenduto1gg => new Option<int>(_optionManagerIdentifier, "tabGiacenzeVenduto1gg", 30);

        public Option<int> TabGiacenzeVenduto2gg => new Option<int>(_optionManagerIdentifier, "tabGiacenzeVenduto2gg", 60);

        /// <summary>
        /// Defaults to 120, and the key is the literal "MinutiTimeoutTavolo".
        /// </summary>
        public Option<int> MinutiTimeoutTavolo => new Option<int>(_optionManagerIdentifier, "MinutiTimeoutTavolo", 120);

        public Option<int> TipoLetturaBarcode => new Option<int>(_optionManagerIdentifier, "TipoLetturaBarcode", 1);

        /// <summary>
        /// This option and the next pass null as their default string.
        /// </summary>
        public Option<string> PostfissoPrintAliquotaVendita => new Option<string>(_optionManagerIdentifier, nameof(PostfissoPrintAliquotaVendita), null);

        public Option<string> PrefissoPrintAliquotaVendita => new Option<string>(_optionManagerIdentifier, nameof(PrefissoPrintAliquotaVendita), null);

        /// <summary>
        /// This option defaults to true, while the following one defaults to false.
        /// </summary>
        public Option<bool> PrezziFatturaNettoIva => new Option<bool>(_optionManagerIdentifier, nameof(PrezziFatturaNettoIva), true);

        public Option<bool> PrintAliquotavenditaProdotti => new Option<bool>(_optionManagerIdentifier, nameof(PrintAliquotavenditaProdotti), false);

        /// <summary>
        /// An Option_String whose default is the euro sign.
        /// </summary>
        public Option_String ValutaAziendale => new Option_String(_optionManagerIdentifier, "ValutaAziendale", "€");

        /// <summary>
        /// Each barcode prefix option has its own two-digit default string, from "20" to "25". The
        /// option at 576 reads the key "Eurobil_PrefissoScontrino" rather than its property name.
        /// </summary>
        public Option<string> PrefissoBarcodeColli => new Option<string>(_optionManagerIdentifier, nameof(PrefissoBarcodeColli), "23");

        public Option<string> PrefissoBarcodeTC => new Option<string>(_optionManagerIdentifier, nameof(PrefissoBarcodeTC), "29");

        public Option<string> PrefissoBarcode => new Option<string>(_optionManagerIdentifier, nameof(PrefissoBarcode), "20");

        public Option<string> PrefissoBarcodeScatola => new Option<string>(_optionManagerIdentifier, nameof(PrefissoBarcodeScatola), "21");

        public Option<string> Eurobil_PrefissoBarcode => new Option<string>(_optionManagerIdentifier, "Eurobil_PrefissoScontrino", "25");

        /// <summary>
        /// Defaults to false, and the key comes from nameof.
        /// </summary>
        public Option<bool> PuntoCassa_ByPassQtaManualeSeAPeso => new Option<bool>(_optionManagerIdentifier, nameof(PuntoCassa_ByPassQtaManualeSeAPeso), false);

        /// <summary>
        /// A generic Option over an enum, read under the key "ScadenzeFefo" with
        /// ScadenzaMinCentroAlleStelle as its default.
        /// </summary>
        public Option<DTO.TipoEsplosioneGiacenza> ModoEsplosioneScadenza => new Option<DTO.TipoEsplosioneGiacenza>(_optionManagerIdentifier, "ScadenzeFefo", DTO.TipoEsplosioneGiacenza.ScadenzaMinCentroAlleStelle);

        public Option<string> PrefissoBarcodeScadenza => new Option<string>(_optionManagerIdentifier, nameof(PrefissoBarcodeScadenza), "22");

        public Option<string> PrefissoBarcodeSchedaAssistenze => new Option<string>(_optionManagerIdentifier, nameof(PrefissoBarcodeSchedaAssistenze), "24");

        /// <summary>
        /// This option and the three after it are integer options with keys equal to their names,
        /// and all default to 0.
        /// </summary>
        public Option<int> PCassa_LettParziale => new Option<int>(_optionManagerIdentifier, nameof(PCassa_LettParziale), 0);

        public Option<int> PCassa_TestEsistenzaCodiceArt => new Option<int>(_optionManagerIdentifier, nameof(PCassa_TestEsistenzaCodiceArt), 0);

        public Option<int> PCassa_LettParziale_Lungh => new Option<int>(_optionManagerIdentifier, nameof(PCassa_LettParziale_Lungh), 0);

        public Option<int> PCassa_LettParziale_PosIN => new Option<int>(_optionManagerIdentifier, nameof(PCassa_LettParziale_PosIN), 0);

        public Option<int> PuntoCassaApriDistintaBaseLetturaBC => new Option<int>(_optionManagerIdentifier, nameof(PuntoCassa_RecuperaDistintaBase), 0);

        /// <summary>
        /// Defaults to 0, and its key is the property name.
        /// </summary>
        public Option<int> PuntoCassa_RecuperaDistintaBase => new Option<int>(_optionManagerIdentifier, nameof(PuntoCassa_RecuperaDistintaBase), 0);

        /// <summary>
        /// Read under the key "AvvisoGiacenza_PCassa", with TipoAvvisoGiacenza.Nessuno as its
        /// default.
        /// </summary>
        public Option<DTO.TipoAvvisoGiacenza> PCassaAvvisoGiacenza => new Option<DTO.TipoAvvisoGiacenza>(_optionManagerIdentifier, "AvvisoGiacenza_PCassa", DTO.TipoAvvisoGiacenza.Nessuno);

        /// <summary>
        /// Defaults to -1 and uses the Option_Int wrapper.
        /// </summary>
        public Option_Int IdMagazzinoCorrente => new Option_Int(_optionManagerIdentifier, "idMagazzinoCorrente", -1);

        /// <summary>
        /// These three flags all default to false.
        /// </summary>
        public Option<bool> GiacenzaPerCodice => new Option<bool>(_optionManagerIdentifier, nameof(GiacenzaPerCodice), false);

        public Option<bool> ActiveOwnerProducts => new Option<bool>(_optionManagerIdentifier, nameof(ActiveOwnerProducts), false);

        public Option<bool> AttivaBestOffer => new Option<bool>(_optionManagerIdentifier, nameof(AttivaBestOffer), false);

        public Option<bool> ConsideraPrezzoDiListinoInBestOffer => new Option<bool>(_optionManagerIdentifier, nameof(ConsideraPrezzoDiListinoInBestOffer), false);
        /// <summary>
        /// Defaults to 240, and its key is a literal that equals the property name.
        /// </summary>
        public Option<int> MinutiTimeoutTraCopertiEOrdineTavolo => new Option<int>(_optionManagerIdentifier, "MinutiTimeoutTraCopertiEOrdineTavolo", 240);

        /// <summary>
        /// Despite the Get prefix in its name, this is a property that returns an
        /// Option&lt;double&gt;. It reads the key "CodiceIvaPredefinitoPietanze" with 10 as its
        /// default.
        /// </summary>
        public Option<double> GetAliquotaIvaPredefinitaPietanze => new Option<double>(_optionManagerIdentifier, "CodiceIvaPredefinitoPietanze", 10);

        /// <summary>
        /// Reads the setting row directly instead of using an Option. The starting value is true
        /// for every document kind except BON, and a matching row overrides it. The context is
        /// disposed before the method returns.
        /// </summary>
        public bool IsDocumentoAttivo(DTO.EnumFormaDiChiusuraConto documento)
        {
            // This starting value is the result whenever no row matches. For example, BON with no
            // row gives false, while any other kind with no row gives true.
            var attivo = documento != DTO.EnumFormaDiChiusuraConto.BON;
            using (var context = GlobalSettings.GetVelroVelModelContext())
            {
                // The key uses the enum's numeric value, not its name. If a member's value were 3,
                // the key would be "TipoDocumentoVisibileDaConto_3".
                string strRicerca = string.Format("TipoDocumentoVisibileDaConto_{0}", ((int)documento));
                // FirstOrDefault takes one row even when several rows share the description, so
                // duplicate rows do not raise an error.
                var impostazione = context.tabImpostazioni.FirstOrDefault(x => x.descrizione == strRicerca);
                if (impostazione != null)
                {
                    // Only the exact string "1" gives true. Any other stored value, including
                    // "true", " 1" or null, gives false.
                    attivo = impostazione.Valore == "1";
                }
            }
            return attivo;
        }

        /// <summary>
        /// Supplies the code that GetAliquotaIvaPredefinita looks up in the VAT table. It defaults
        /// to "22".
        /// </summary>
        public Option<string> CodiceIvaPredefinito => new Option<string>(_optionManagerIdentifier, nameof(CodiceIvaPredefinito), "22");
        /// <summary>
        /// Resolves the default VAT rate in two steps: it reads the code option, then looks that
        /// code up in tabAliquoteIva. Both a missing row and a null rate fall back to 22.
        /// </summary>
        public decimal GetAliquotaIvaPredefinita()
        {
            using (var context = GlobalSettings.GetVelroVelModelContext())
            {
                // The lookup compares Codice with the current value of CodiceIvaPredefinito, so
                // changing that setting changes which row is found.
                var aliquotaIva = context.tabAliquoteIva.FirstOrDefault(x => x.Codice == CodiceIvaPredefinito.OptionValue);
                if (aliquotaIva != null)
                {
                    // A null rate becomes 22 before the cast to decimal. For example, a row with
                    // rate 10 returns 10m.
                    return (decimal)(aliquotaIva.AliquotaIva ?? 22);
                }
            }
            // Reached only when no row matches the code.
            return 22;
        }


        /// <summary>
        /// Both keys differ from the property names: "GestioneMarciaTurni" and "GestioneFamiglie".
        /// Both default to true.
        /// </summary>
        public Option<bool> GestioneAvanzamentoMarce => new Option<bool>(_optionManagerIdentifier, "GestioneMarciaTurni", true);

        public Option<bool> GestioneGruppi => new Option<bool>(_optionManagerIdentifier, "GestioneFamiglie", true);

        /// <summary>
        /// Defaults to 6, and the key is a literal that equals the property name.
        /// </summary>
        public Option<int> NrMaxGruppiGestibili => new Option<int>(_optionManagerIdentifier, "NrMaxGruppiGestibili", 6);

        /// <summary>
        /// The key "opzioneInserimentoTurno" does not follow the property name, and the default is
        /// false.
        /// </summary>
        public Option<bool> UsaTurnoDefinitoInCategoriaDuranteInserimentoPietanze => new Option<bool>(_optionManagerIdentifier, "opzioneInserimentoTurno", false);

        public Option<bool> CompositoreGuidato_InnescaSoloCatPrincipale => new Option<bool>(_optionManagerIdentifier, "CompositoreGuidato_InnescaSoloCatPrincipale", true);

        /// <summary>
        /// This option defaults to false. The next one, the default document book, defaults to an
        /// empty string.
        /// </summary>
        public Option<bool> InvioAutomaticoMailDopoRioridino => new Option<bool>(_optionManagerIdentifier, "InvioAutomaticoMailDopoRioridino", false);
        public Option<string> BollettarioPredefinito => new Option<string>(_optionManagerIdentifier, "BollettarioPredefinito", "");

        /// <summary>
        /// Checks the mandatory-covers setting for the at-table order type by reading the row
        /// directly. With no matching row, it returns false.
        /// </summary>
        public bool CopertiObbligatoriComandaAlTavolo()
        {
            bool impostazioneAttivata = false;
            using (var context = GlobalSettings.GetVelroVelModelContext())
            {
                // The key uses the numeric value of EnumTipoComanda.AlTavolo, so changing that
                // enum value changes the row that is read.
                string strRicerca = string.Format("CopertiObbligatoriByTipoComanda_{0}", ((int)DTO.EnumTipoComanda.AlTavolo));
                var impostazione = context.tabImpostazioni.FirstOrDefault(x => x.descrizione == strRicerca);
                if (impostazione != null)
                {
                    // Only the exact string "1" enables the check.
                    impostazioneAttivata = impostazione.Valore == "1";
                }
            }
            return impostazioneAttivata;

        }

        /// <summary>
        /// The table number is inserted into the key, so 2 reads
        /// "PietanzeDatiExtra_Tabella2_Attiva". No range check is made, so any integer forms a key.
        /// </summary>
        public bool PietanzeDatiExtra_Tabella_Attiva(int tabella)
        {
            bool impostazioneAttivata = false;
            using (var context = GlobalSettings.GetVelroVelModelContext())
            {
                string strRicerca = string.Format("PietanzeDatiExtra_Tabella{0}_Attiva", tabella);
                var impostazione = context.tabImpostazioni.FirstOrDefault(x => x.descrizione == strRicerca);
                if (impostazione != null)
                {
                    // True only when the stored value is exactly "0". Any other value, or a
                    // missing row, gives false.
                    impostazioneAttivata = impostazione.Valore == "0";
                }
            }
            return impostazioneAttivata;
        }

        /// <summary>
        /// Works like the table check above, but with the "Testo" key stem. For example, 1 reads
        /// "PietanzeDatiExtra_Testo1_Attiva".
        /// </summary>
        public bool PietanzeDatiExtra_Testo_Attiva(int testo)
        {
            bool impostazioneAttivata = false;
            using (var context = GlobalSettings.GetVelroVelModelContext())
            {
                string strRicerca = string.Format("PietanzeDatiExtra_Testo{0}_Attiva", testo);
                var impostazione = context.tabImpostazioni.FirstOrDefault(x => x.descrizione == strRicerca);
                if (impostazione != null)
                {
                    // As with the table check, only a stored "0" yields true.
                    impostazioneAttivata = impostazione.Valore == "0";
                }
            }
            return impostazioneAttivata;
        }

        /// <summary>
        /// Returns the stored description, or the table number as text when no row exists. For
        /// example, 2 with no row gives "2".
        /// </summary>
        public string PietanzeDatiExtra_TabellaDescrizione(int tabella)
        {
            string descrizioneTabella = "";
            descrizioneTabella = tabella.ToString();
            using (var context = GlobalSettings.GetVelroVelModelContext())
            {
                string strRicerca = string.Format("PietanzeDatiExtra_Tabella{0}_Descrizione", tabella);
                var impostazione = context.tabImpostazioni.FirstOrDefault(x => x.descrizione == strRicerca);
                if (impostazione != null)
                {
                    // A row whose Valore is null makes this method return null rather than the
                    // numeric fallback.
                    descrizioneTabella = impostazione.Valore;
                }
            }
            return descrizioneTabella;
        }

        /// <summary>
        /// Returns the stored description. When no row exists, it returns the number plus 3 as
        /// text, so 1 gives "4", while the key still uses the number without the offset.
        /// </summary>
        public string PietanzeDatiExtra_TestoDescrizione(int testo)
        {
            string descrizioneTesto = "";
            // The offset is added before ToString. The key below is built from the original,
            // unchanged testo.
            descrizioneTesto = (testo + 3).ToString();
            using (var context = GlobalSettings.GetVelroVelModelContext())
            {
                string strRicerca = string.Format("PietanzeDatiExtra_Testo{0}_Descrizione", testo);
                var impostazione = context.tabImpostazioni.FirstOrDefault(x => x.descrizione == strRicerca);
                if (impostazione != null)
                {
                    descrizioneTesto = impostazione.Valore;
                }
            }
            return descrizioneTesto;
        }

        /// <summary>
        /// These three toggles read literal keys that differ from their property names, and all
        /// default to true.
        /// </summary>
        public Option<bool> IsUsaTestoAddDimVariazione => new Option<bool>(_optionManagerIdentifier, "MostraTestoVariazione", true);

        public Option<bool> IsPromozioniAttive => new Option<bool>(_optionManagerIdentifier, "Easypos_Promozioni_Attiva", true);

        public Option<bool> IsModificaPrezzoSuPietanzaPromo => new Option<bool>(_optionManagerIdentifier, "Promo_EnableModificaPrezzoPietanzaPromo", true);

        /// <summary>
        /// Defaults to 1, read under the key "EasyposApp_Autenticazione".
        /// </summary>
        public Option<int> Autenticazione => new Option<int>(_optionManagerIdentifier, "EasyposApp_Autenticazione", 1);

        /// <summary>
        /// The four image-path options read "PathImg_" keys and default to empty strings.
        /// </summary>
        public Option<string> PathImgPietanze => new Option<string>(_optionManagerIdentifier, "PathImg_Pietanze", "");

        public Option<string> PathImgCategorie => new Option<string>(_optionManagerIdentifier, "PathImg_CatPietanze", "");

        public Option<string> PathImgVariazioni => new Option<string>(_optionManagerIdentifier, "PathImg_Variazioni", "");

        public Option<string> PathImgCategorieVariazioni => new Option<string>(_optionManagerIdentifier, "PathImg_CatVariazioni", "");

        /// <summary>
        /// Defaults to 30. The layout option below defaults to 0, and the category-reload option
        /// after it defaults to 1.
        /// </summary>
        public Option<int> MinutiPerTentativoInvioComandaSospesa => new Option<int>(_optionManagerIdentifier, "EasyposApp_MinutiPerTentativoInvioComandaSospesa", 30);

        public Option<int> Layout => new Option<int>(_optionManagerIdentifier, "EasyposApp_Layout", 0);
        public Option<int> CaricaCategoreAlCambioTurno => new Option<int>(_optionManagerIdentifier, "EasyposApp_CaricaCategorieAlCambioTurno", 1);
        /// <summary>
        /// This toggle and the next read literal keys with a product prefix, and both default to
        /// false.
        /// </summary>
        public Option<bool> AutoInserIngredientiPietanza => new Option<bool>(_optionManagerIdentifier, "Easypos_AutoInserIngredientiPietanza", false);
        public Option<bool> ApriTavOccupatoMostraRiepConto => new Option<bool>(_optionManagerIdentifier, "EasyposApp_ApriTavOccupatoMostraRiepConto", false);

        /// <summary>
        /// The remaining app toggles in this group all default to false and read keys that start
        /// with "EasyposApp_".
        /// </summary>
        public Option<bool> BloccaModRigheStampantePrecEmesso => new Option<bool>(_optionManagerIdentifier, "EasyposApp_BloccaModRigheStampantePrecEmesso", false);

        public Option<bool> MostraGiacLightSuTastoPietanza => new Option<bool>(_optionManagerIdentifier, "EasyposApp_MostraGiacLightSuTastoPietanza", false);

        public Option<bool> AutoCancellazioneRicercaTavolo => new Option<bool>(_optionManagerIdentifier, "EasyposApp_AutoCancellazioneRicercaTavolo", false);

        public Option<bool> PassaggioObbligatorioConfermaComanda => new Option<bool>(_optionManagerIdentifier, "EasyposApp_PassaggioObbligatorioConfermaComanda", false);

        /// <summary>
        /// Applica la maggiorazione del domicilio per ogni comanda a domicilio effettuata su web
        /// </summary>
        public Option<bool> SelfOrder_ApplicaMaggiorazioneDomicilio => new Option<bool>(_optionManagerIdentifier, "ApplicaMaggiorazioneDomicilio", false);

        /// <summary>
        /// Applica la maggiorazione del domicilio per ogni comanda a Ritira da cliente effettuata su web
        /// </summary>
        public Option<bool> SelfOrder_ApplicaMaggiorazioneRitiraCli => new Option<bool>(_optionManagerIdentifier, "ApplicaMaggiorazioneRitiraCli", false);

        /// <summary>
        /// These three composition and variation pricing flags default to false and take their keys
        /// from nameof.
        /// </summary>
        public Option<bool> PrezzoComposta_MaxPorzioni => new Option<bool>(_optionManagerIdentifier, nameof(PrezzoComposta_MaxPorzioni), false);

        public Option<bool> CalcoloPrezzoComposta_ConsideraPietanzaConVariazioniPiuCostosa => new Option<bool>(_optionManagerIdentifier, nameof(CalcoloPrezzoComposta_ConsideraPietanzaConVariazioniPiuCostosa), false);

        public Option<bool> CalcoloVariazioni_ScartaPrezziNegativiNonCompensati => new Option<bool>(_optionManagerIdentifier, nameof(CalcoloVariazioni_ScartaPrezziNegativiNonCompensati), false);

        /// <summary>
        /// A decimal option with the default 0M.
        /// </summary>
        public Option<decimal> SpeseTrasporto_Massimale => new Option<decimal>(_optionManagerIdentifier, nameof(SpeseTrasporto_Massimale), 0M);

        /// <summary>
        /// The four consent-duration options pass the integer literal 12, which is converted
        /// implicitly to decimal. Their keys omit the "Clienti" prefix.
        /// </summary>
        public Option<decimal> ClientiDurataMesiConsensoEmail => new Option<decimal>(_optionManagerIdentifier, "DurataMesiConsensoEmail", 12);

        public Option<decimal> ClientiDurataMesiConsensoNotifiche => new Option<decimal>(_optionManagerIdentifier, "DurataMesiConsensoNotifiche", 12);

        public Option<decimal> ClientiDurataMesiConsensoSms => new Option<decimal>(_optionManagerIdentifier, "DurataMesiConsensoSms", 12);

        public Option<decimal> ClientiDurataMesiConsensoTrattamentoDati => new Option<decimal>(_optionManagerIdentifier, "DurataMesiConsensoTrattamentoDati", 12);

        /// <summary>
        /// Both price-list options default to 1 and read keys without the "SelfOrder_" prefix.
        /// </summary>
        public Option<int> SelfOrder_ListinoAsportoDomicilio => new Option<int>(_optionManagerIdentifier, "ListinoAsportoDomicilio", 1);
        public Option<int> SelfOrder_ListinoAsportoRitiraCli => new Option<int>(_optionManagerIdentifier, "ListinoAsportoRitiraCli", 1);

        /// <summary>
        /// Defaults to false. The unlock-code option below is stored as a string.
        /// </summary>
        public Option<bool> ScreenSaverIsAttivo => new Option<bool>(_optionManagerIdentifier, "EasyposApp_ScreenSaverIsAttivo", false);

        public Option<string> ScreenSaverCodiceSblocco => new Option<string>(_optionManagerIdentifier, "EasyposApp_ScreenSaverCodiceSblocco", "1234");

        /// <summary>
        /// The decoy-stock flag defaults to false, and the next option defaults to an empty string.
        /// </summary>
        public Option<bool> IsGiacenzeCivettaAttivo => new Option<bool>(_optionManagerIdentifier, nameof(IsGiacenzeCivettaAttivo), false);

        public Option<string> Easypos_Formato_RimuoviTestoAdOgniCambio => new Option<string>(_optionManagerIdentifier, nameof(Easypos_Formato_RimuoviTestoAdOgniCambio), "");

        public Option<int> Easypos_Formato_CoeffProd_F1 => new Option<int>(_optionManagerIdentifier, "pulsanteFormato_1_Coefficiente", 1);

        public Option<int> Easypos_Formato_CoeffProd_F2 => new Option<int>(_optionManagerIdentifier, "pulsanteFormato_1_Coefficiente", 2);

        public Option<int> Easypos_Formato_CoeffProd_F3 => new Option<int>(_optionManagerIdentifier, "pulsanteFormato_1_Coefficiente", 3);

        public Option<int> Easypos_Formato_CoeffProd_F4 => new Option<int>(_optionManagerIdentifier, "pulsanteFormato_1_Coefficiente", 4);

        /// <summary>
        /// Format buttons 3 to 6 and 8 each have a complete set of options: visibility, button
        /// text, PDA text, dish prefix, colour and coefficient. Buttons 1, 2 and 7 have only a
        /// visibility option. Keys start with a lowercase "pulsanteFormato_".
        /// </summary>
        public Option<bool> PulsanteFormato_3_visibile => new Option<bool>(_optionManagerIdentifier, "pulsanteFormato_3_visibile", false);

        public Option<string> PulsanteFormato_3_testoPulsante => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_3_testoPulsante", "F1");

        public Option<string> PulsanteFormato_3_PulsantePDA => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_3_PulsantePDA", "F1");

        public Option<string> PulsanteFormato_3_prefissoPietanza => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_3_prefissoPietanza", "F1");

        /// <summary>
        /// The colour default is the integer 0xffffff, that is 16777215, stored as an int and not
        /// as a string.
        /// </summary>
        public Option<int> PulsanteFormato_3_colorePulsante => new Option<int>(_optionManagerIdentifier, "pulsanteFormato_3_colorePulsante", 0xffffff);

        /// <summary>
        /// The coefficient is a decimal whose default is 1.
        /// </summary>
        public Option<decimal> PulsanteFormato_3_Coefficiente => new Option<decimal>(_optionManagerIdentifier, "pulsanteFormato_3_Coefficiente", 1);

        public Option<bool> PulsanteFormato_4_visibile => new Option<bool>(_optionManagerIdentifier, "pulsanteFormato_4_visibile", false);

        public Option<string> PulsanteFormato_4_testoPulsante => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_4_testoPulsante", "F2");

        public Option<string> PulsanteFormato_4_PulsantePDA => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_4_PulsantePDA", "F2");

        public Option<string> PulsanteFormato_4_prefissoPietanza => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_4_prefissoPietanza", "F2");

        public Option<int> PulsanteFormato_4_colorePulsante => new Option<int>(_optionManagerIdentifier, "pulsanteFormato_4_colorePulsante", 0xffffff);

        public Option<decimal> PulsanteFormato_4_Coefficiente => new Option<decimal>(_optionManagerIdentifier, "pulsanteFormato_4_Coefficiente", 1);

        public Option<bool> PulsanteFormato_5_visibile => new Option<bool>(_optionManagerIdentifier, "pulsanteFormato_5_visibile", false);

        public Option<string> PulsanteFormato_5_testoPulsante => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_5_testoPulsante", "F3");

        public Option<string> PulsanteFormato_5_PulsantePDA => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_5_PulsantePDA", "F3");

        public Option<string> PulsanteFormato_5_prefissoPietanza => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_5_prefissoPietanza", "F3");

        public Option<int> PulsanteFormato_5_colorePulsante => new Option<int>(_optionManagerIdentifier, "pulsanteFormato_5_colorePulsante", 0xffffff);

        public Option<decimal> PulsanteFormato_5_Coefficiente => new Option<decimal>(_optionManagerIdentifier, "pulsanteFormato_5_Coefficiente", 1);

        public Option<bool> PulsanteFormato_6_visibile => new Option<bool>(_optionManagerIdentifier, "pulsanteFormato_6_visibile", false);

        public Option<string> PulsanteFormato_6_testoPulsante => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_6_testoPulsante", "F4");

        public Option<string> PulsanteFormato_6_PulsantePDA => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_6_PulsantePDA", "F4");

        public Option<string> PulsanteFormato_6_prefissoPietanza => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_6_prefissoPietanza", "F4");

        public Option<int> PulsanteFormato_6_colorePulsante => new Option<int>(_optionManagerIdentifier, "pulsanteFormato_6_colorePulsante", 0xffffff);

        public Option<decimal> PulsanteFormato_6_Coefficiente => new Option<decimal>(_optionManagerIdentifier, "pulsanteFormato_6_Coefficiente", 1);

        /// <summary>
        /// Buttons 1, 7 and 2 expose only their visibility flag here, and each defaults to false.
        /// </summary>
        public Option<bool> PulsanteFormato_1_visibile => new Option<bool>(_optionManagerIdentifier, "pulsanteFormato_1_visibile", false);

        public Option<bool> PulsanteFormato_7_visibile => new Option<bool>(_optionManagerIdentifier, "pulsanteFormato_7_visibile", false);

        public Option<bool> PulsanteFormato_2_visibile => new Option<bool>(_optionManagerIdentifier, "pulsanteFormato_2_visibile", false);

        public Option<bool> PulsanteFormato_8_visibile => new Option<bool>(_optionManagerIdentifier, "pulsanteFormato_8_visibile", false);

        /// <summary>
        /// Button 8 uses "Rimuovi" as the default for all three of its texts, where buttons 3 to 6
        /// use F1 to F4.
        /// </summary>
        public Option<string> PulsanteFormato_8_testoPulsante => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_8_testoPulsante", "Rimuovi");

        public Option<string> PulsanteFormato_8_PulsantePDA => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_8_PulsantePDA", "Rimuovi");

        public Option<string> PulsanteFormato_8_prefissoPietanza => new Option<string>(_optionManagerIdentifier, "pulsanteFormato_8_prefissoPietanza", "Rimuovi");

        public Option<int> PulsanteFormato_8_colorePulsante => new Option<int>(_optionManagerIdentifier, "pulsanteFormato_8_colorePulsante", 0xffffff);

        public Option<decimal> PulsanteFormato_8_Coefficiente => new Option<decimal>(_optionManagerIdentifier, "pulsanteFormato_8_Coefficiente", 1);

        /// <summary>
        /// Defaults to 2 decimal digits for amounts, while the quantity option below defaults to 0.
        /// </summary>
        public Option_Int CifreDecimali => new Option_Int(_optionManagerIdentifier, "cifreDecimali", 2);

        public Option_Int CifreDecimaliQuantita => new Option_Int(_optionManagerIdentifier, "cifreDecimaliQuantita", 0);

        /// <summary>
        /// Defaults to false. The companion tag string at 909 defaults to an empty string.
        /// </summary>
        public Option<bool> AppendDatiUlterioriToDescription => new Option<bool>(_optionManagerIdentifier, nameof(AppendDatiUlterioriToDescription), false);

        /// <summary>
        /// The export company code defaults to 0, and the data-path option and the three GIS
        /// strings below default to empty strings.
        /// </summary>
        public Option_Int CodiceDittaEsportazioneGamma => new Option_Int(_optionManagerIdentifier, "CodiceDittaEsportazioneGamma", 0);

        public Option_String ContabilitaGamma_PercorsoDati => new Option_String(_optionManagerIdentifier, "ContabilitaGamma_PercorsoDati", "");

        public Option_String SiglaGIS => new Option_String(_optionManagerIdentifier, "SiglaGIS", "");

        public Option_String CodiceMastroClientiGIS => new Option_String(_optionManagerIdentifier, "CodiceMastroClientiGIS", "");

        public Option_String ContoRicavoDefaultGIS => new Option_String(_optionManagerIdentifier, "ContoRicavoDefaultGIS", "");

        /// <summary>
        /// Both alternatives flags default to false and take their keys from nameof.
        /// </summary>
        public Option<bool> GestioneAlternativi_SoloGiacenzaZero => new Option<bool>(_optionManagerIdentifier, nameof(GestioneAlternativi_SoloGiacenzaZero), false);

        public Option<bool> GestioneAlternativiIsAttiva => new Option<bool>(_optionManagerIdentifier, nameof(GestioneAlternativiIsAttiva), false);


        /// <summary>
        /// The book id defaults to -1. The two customer cause options default to 11, and the
        /// supplier cause option defaults to 9.
        /// </summary>
        public Option<int> idBollettarioEvasioneOrdiniClienteDaPicking => new Option<int>(_optionManagerIdentifier, nameof(idBollettarioEvasioneOrdiniClienteDaPicking), -1);

        public Option<int> idCausaleEvasioneOrdiniClienteDaPicking => new Option<int>(_optionManagerIdentifier, nameof(idCausaleEvasioneOrdiniClienteDaPicking), 11);

        public Option<int> idCausale2EvasioneOrdiniClienteDaPicking => new Option<int>(_optionManagerIdentifier, nameof(idCausale2EvasioneOrdiniClienteDaPicking), 11);

        public Option<int> idCausaleEvasioneOrdiniFornitoreDaPicking => new Option<int>(_optionManagerIdentifier, nameof(idCausaleEvasioneOrdiniFornitoreDaPicking), 9);

        /// <summary>
        /// The default is string.Empty.
        /// </summary>
        public Option<string> RptStampaEvasioneOrdiniClienteDaPicking => new Option<string>(_optionManagerIdentifier, nameof(RptStampaEvasioneOrdiniClienteDaPicking), string.Empty);

        /// <summary>
        /// The key "pathReportStatRete" starts with a lowercase letter and does not match the
        /// property name.
        /// </summary>
        public Option<string> PathReportStatRete => new Option<string>(_optionManagerIdentifier, "pathReportStatRete", "");

        public Option<string> AppendDatiUlterioriToDescription_TagString => new Option<string>(_optionManagerIdentifier, nameof(AppendDatiUlterioriToDescription_TagString), "");

        /// <summary>
        /// The username, password, sender alias and token options are plain strings with empty
        /// defaults.
        /// </summary>
        public Option<string> MobytUsername => new Option<string>(_optionManagerIdentifier, nameof(MobytUsername), "");

        public Option<string> MobytPassword => new Option<string>(_optionManagerIdentifier, nameof(MobytPassword), "");

        public Option<string> MobytSenderAlias => new Option<string>(_optionManagerIdentifier, nameof(MobytSenderAlias), "");

        public Option<string> PlutoWebAppToken => new Option<string>(_optionManagerIdentifier, nameof(PlutoWebAppToken), "");

        /// <summary>
        /// The currency-rate URL and key options both default to empty strings.
        /// </summary>
        public Option<string> AggiornaCambiValuteApiUrlWebServices => new Option<string>(_optionManagerIdentifier, nameof(AggiornaCambiValuteApiUrlWebServices), "");

        public Option<string> AggiornaCambiValuteApiKeyWebServices => new Option<string>(_optionManagerIdentifier, nameof(AggiornaCambiValuteApiKeyWebServices), "");

        /// <summary>
        /// Divides the redistribution rows into documents, so it must stay above 0.
        /// </summary>
        public Option<int> CreazioneDocumentiDaRedistribuzione_NrMaxRighePerDocumento => new Option<int>(_optionManagerIdentifier, nameof(CreazioneDocumentiDaRedistribuzione_NrMaxRighePerDocumento), 1000);

        /// <summary>
        /// Defaults to -1, and the key comes from nameof.
        /// </summary>
        public Option<int> IdCausaleSpostamentoRimanenzaDaRedistribuzione => new Option<int>(_optionManagerIdentifier, nameof(IdCausaleSpostamentoRimanenzaDaRedistribuzione), -1);

        /// <summary>
        /// Defaults to 15, and the key comes from nameof.
        /// </summary>
        public Option<int> EasyposAPP_ChiamateCameriereMinutiScadenza => new Option<int>(_optionManagerIdentifier, nameof(EasyposAPP_ChiamateCameriereMinutiScadenza), 15);

        /// <summary>
        /// Defaults to an empty string, and the key comes from nameof.
        /// </summary>
        public Option<string> DueRetailMobile_DescrizioneArticolo => new Option<string>(_optionManagerIdentifier, nameof(DueRetailMobile_DescrizioneArticolo), "");

        #endregion

        #region Methods

        /// <summary>
        /// Ottiene l'opzione in base al nome della property
        /// </summary>
        public Option<T> OptionByName<T>(string optionName)
        {
            // Matches the property name with an exact, case-sensitive comparison. The name must be
            // the C# property name, not the stored key; for example, "Speedy_DurataSfornata" works
            // but "durataSfornata_Asporto" does not.
            var prop = GetType().GetProperties().FirstOrDefault(x => x.Name == optionName);
            // An unknown name returns null rather than throwing.
            if (prop == null) { return null; }
            // An exact type check. A property of type Option_Int, Option_Bool or Option_String, or
            // one whose generic argument differs from T, returns null. The methods and the public
            // fields are never found, because only properties are searched.
            if (prop.PropertyType != typeof(Option<T>)) { return null; }
            // GetValue runs the property getter, so this call can throw for the options that
            // validate their value. It also fills the cache of a lazily created printer option on
            // its first use.
            return prop.GetValue(this) as Option<T>;
        }
        #endregion
    }
}
