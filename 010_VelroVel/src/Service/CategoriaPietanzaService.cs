/*
 * Maps rows of the PIZ_tabCategorie table into DTOCategoriaPietanza objects and offers lookups by
 * id, for all categories, for active categories and for active category ids. FillDTOfromDB does
 * most of the work. It copies columns and turns null flags and -1 sentinels into defaults. It
 * checks mobile visibility against AreaCompetenzaService for the client id. It expands the
 * price-limit columns and the self-order block columns into two 20-entry lists, and it loads each
 * category's variation categories and active pietanze through other services. When the
 * EasyposApp_MostraTutteVariazioni option is on, one synthetic "TUTTE" variation category is built
 * on first use, cached on the instance and passed to the variation lookup for each category mapped
 * afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using LinqKit;

namespace VelroVel.Service
{
    /// <summary>
    /// Service for categories of pietanze, built on BaseService with DTOCategoriaPietanza as the
    /// DTO, PIZ_tabCategorie as the entity and GenericContext as the context. Instances hold
    /// per-instance helper services and a per-instance cache, so two instances share no state.
    /// </summary>
    public class CategoriaPietanzaService : BaseService<DTOCategoriaPietanza, PIZ_tabCategorie, GenericContext>, ICategoriaPietanzaService
    {


        #region Properties
        /// <summary>
        /// The helper services are created by each constructor from the same
        /// OptionManagerIdentifier, so each CategoriaPietanzaService owns its own set rather than
        /// sharing one.
        /// </summary>
        PietanzaService _pietanzaService { get; }
        CategoriaVariazioneService _categoriaVariazioneService { get; }
        OptionManagerService _optManager { get; }
        AreaCompetenzaService _areaCompetenzaService { get; }
        VariazioneService _variazioneService { get; }

        /// <summary>
        /// Client id passed to the area-competence check in FillDTOfromDB; only the two-argument
        /// constructor sets it, and the other constructors leave it null.
        /// </summary>
        private string _ClientId;

        /// <summary>
        /// Lazily built "TUTTE" variation category; it stays null until
        /// GetCatWithAllVariazioniByOptions first runs with the option on, and is then reused for
        /// the lifetime of this instance.
        /// </summary>
        private DTOCategoriaVariazione _catWithAllVariazioni { get; set; }

        #endregion


        #region Constructor
        public CategoriaPietanzaService(OptionManagerIdentifier optionManagerIdentifier, string ClientId)
            : base(optionManagerIdentifier)
        {

            // The five helper services are constructed in the same way in all three constructors,
            // so any new helper must be added to each of them.
            _pietanzaService = new PietanzaService(optionManagerIdentifier);
            _categoriaVariazioneService = new CategoriaVariazioneService(optionManagerIdentifier);
            _optManager = new OptionManagerService(optionManagerIdentifier);
            _areaCompetenzaService = new AreaCompetenzaService(optionManagerIdentifier);
            _variazioneService = new VariazioneService(optionManagerIdentifier);

            _ClientId = ClientId;
        }
        /// <summary>
        /// Builds the service without a client id, so the competence check in FillDTOfromDB
        /// receives null for it.
        /// </summary>
        public CategoriaPietanzaService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            _pietanzaService = new PietanzaService(optionManagerIdentifier);
            _categoriaVariazioneService = new CategoriaVariazioneService(optionManagerIdentifier);
            _optManager = new OptionManagerService(optionManagerIdentifier);
            _areaCompetenzaService = new AreaCompetenzaService(optionManagerIdentifier);
            _variazioneService = new VariazioneService(optionManagerIdentifier);
        }

        //transaction with context  service constructor
        public CategoriaPietanzaService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext)
            : base(optionManagerIdentifier, tcontext)
        {
            // Only the base class receives tcontext here; the helper services are built from the
            // identifier alone.
            _pietanzaService = new PietanzaService(optionManagerIdentifier);
            _categoriaVariazioneService = new CategoriaVariazioneService(optionManagerIdentifier);
            _optManager = new OptionManagerService(optionManagerIdentifier);
            _areaCompetenzaService = new AreaCompetenzaService(optionManagerIdentifier);
            _variazioneService = new VariazioneService(optionManagerIdentifier);
        }

        #endregion


        #region CriteriOrder
        #endregion


        #region POCO-DTO
        /// <summary>
        /// Ricerca per identificativo
        /// </summary>
        /// <param name="id">Identificativo</param>
        public DTOCategoriaPietanza GetById(int id)
        {
            // Returns null when no row has this idCategoria, because FirstOrDefault yields the
            // default for an empty result.
            return this.GetByCondition(x => x.idCategoria == id).FirstOrDefault();
        }
        /// <summary>
        /// Restituisce tutte le categorie senza considerare il valore del campo attivo a db.
        /// </summary>
        /// <returns></returns>
        public List<DTOCategoriaPietanza> GetAll()
        {
            // Calling GetByCondition with no predicate means no filter on CategoriaAttiva, so
            // inactive categories are included.
            return GetByCondition();
        }

        /// <summary>
        /// Restituisce tutte le categorie il cui campo attivo sia true o nullo (x => x.CategoriaAttiva ?? true).
        /// </summary>
        /// <returns></returns>
        public List<DTOCategoriaPietanza> GetAllActive()
        {
            // A null CategoriaAttiva counts as active: null ?? true gives true, so only rows
            // explicitly set to false are excluded.
            return GetByCondition(x => x.CategoriaAttiva ?? true);
        }


        /// <summary>
        /// Resituisce l'id delle categorie attive
        /// </summary>
        /// <returns></returns>
        public List<int> GetAllCatsIdActive()
        {
            // Opens a dedicated context that the using block disposes; ToList forces the query to
            // run before disposal, and removing it would hand back a query bound to a closed
            // context.
            using (var _ctx = GetVelroVelModelContext())
            {
                // Uses the same null-as-active rule as GetAllActive but projects only the ids, so
                // none of the per-category mapping work of FillDTOfromDB (competence check,
                // variations, pietanze) runs here.
                return _ctx.PIZ_tabCategorie.Where(x => x.CategoriaAttiva ?? true).Select(x => x.idCategoria).ToList();
            }
        }


        #endregion


        #region ORM-DTO


        /// <summary>
        /// Riempimento DTO da DB
        /// </summary>
        /// <param name="source">DB sorgente</param>
        /// <param name="destination">DTO destinazione</param>
        /// <returns></returns>
        public override bool FillDTOfromDB(PIZ_tabCategorie source, DTOCategoriaPietanza destination)
        {
            // A null visibilePDA means not visible. The competence check below runs only when this
            // is true, because && short-circuits, so hidden categories never call
            // AreaCompetenzaService.
            destination.IsVisibileSuMobile = source.visibilePDA ?? false;
            //controllo anche competenza per isVisibile (competenzaAree) ovvero se può vederlo
            if (destination.IsVisibileSuMobile && !_areaCompetenzaService.IsCompetenzaValida(EnumeratoriDTO.TipoAnagraficaEasypos.ta_CategoriePietanze, source.idCategoria, _ClientId))
                destination.IsVisibileSuMobile = false;


            destination.Id = source.idCategoria;
            destination.Descrizione = source.nomeCategoria;
            destination.DescrizioneLingua1 = source.nomeCategoria_Lingua_1;
            destination.DescrizioneLingua2 = source.nomeCategoria_Lingua_2;
            destination.DescrizioneLingua3 = source.nomeCategoria_Lingua_3;
            destination.DescrizioneLingua4 = source.nomeCategoria_Lingua_4;
            destination.DescrizioneTastoMobile = source.descrizioneShort;
            destination.DescrizioneTastoMobileLingua1 = source.descrizioneShort_Lingua_1;
            destination.DescrizioneTastoMobileLingua2 = source.descrizioneShort_Lingua_2;
            destination.DescrizioneTastoMobileLingua3 = source.descrizioneShort_Lingua_3;
            destination.DescrizioneTastoMobileLingua4 = source.descrizioneShort_Lingua_4;
            destination.DescrizioneTastoPc = source.descrizionePulsante;
            destination.DescrizioneTastoPcLingua1 = source.descrizionePulsante_Lingua_1;
            destination.DescrizioneTastoPcLingua2 = source.descrizionePulsante_Lingua_2;
            destination.DescrizioneTastoPcLingua3 = source.descrizionePulsante_Lingua_3;
            destination.DescrizioneTastoPcLingua4 = source.descrizionePulsante_Lingua_4;
            // Both null and -1 in idSuperCategoria become null in the DTO; for example 5 stays 5,
            // while -1 or null give null.
            destination.IdSuperCategoria = (source.idSuperCategoria ?? -1) != -1 ? source.idSuperCategoria : null; ;
            destination.IsMaggiorazioneAsporto = source.MaggiorazioneAsporto ?? false;
            // When importoMaggiorazione is null the DTO field is left untouched, so it keeps
            // whatever value the destination already had.
            if (source.importoMaggiorazione != null)
                destination.ImportoMaggiorazioneAsporto = Convert.ToDecimal(source.importoMaggiorazione);
            // Null order columns become 0, so rows without an order share position 0 with rows
            // stored as 0.
            destination.OrdineTastoPc = source.ordine ?? 0;
            destination.OrdineInStampaComanda = source.Ordinamento ?? 0;
            destination.OrdineInStampaConto = source.OrdineStampaDocumenti ?? 0;
            // Same -1 and null to null rule as IdSuperCategoria.
            destination.TurnoConcorrente = (source.turnoConcorrente ?? -1) != -1 ? source.turnoConcorrente : null;
            // The flag depends only on the base prezzoMassimo column; a category with a limit only
            // on a custom format or composition still gets false here.
            destination.IsAttivoLimitePrezzo = source.prezzoMassimo != null;

            DTOPrezzoFOOD prezzoFood;

            // The following blocks append 20 price limits, 4 compositions times 5 formats, grouped
            // by composition (Normale, DueMezzi, TreTerzi, QuattroQuarti) and within each by
            // format (Normale, Personalizzato1 to 4). An entry is added even when its column is
            // null, leaving Prezzo at its default, so the list length is always 20 per call.
            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.Normale,
                Formato = EnumTipoFormato.Normale,
            };
            if (source.prezzoMassimo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.prezzoMassimo);

            // Add appends, so filling the same destination twice would leave 40 entries; callers
            // should pass a fresh DTO.
            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.Normale,
                Formato = EnumTipoFormato.Personalizzato1,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato1 != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato1);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.Normale,
                Formato = EnumTipoFormato.Personalizzato2,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato2 != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato2);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.Normale,
                Formato = EnumTipoFormato.Personalizzato3,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato3 != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato3);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.Normale,
                Formato = EnumTipoFormato.Personalizzato4,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato4 != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato4);

            destination.LimitePrezzi.Add(prezzoFood);


            // From here the columns with the _Mezzo suffix feed the DueMezzi composition, in the
            // same format order as the Normale group.
            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.DueMezzi,
                Formato = EnumTipoFormato.Normale,
            };
            if (source.PrezzoMassimo_Mezzo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimo_Mezzo);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.DueMezzi,
                Formato = EnumTipoFormato.Personalizzato1,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato1_Mezzo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato1_Mezzo);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.DueMezzi,
                Formato = EnumTipoFormato.Personalizzato2,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato2_Mezzo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato2_Mezzo);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.DueMezzi,
                Formato = EnumTipoFormato.Personalizzato3,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato3_Mezzo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato3_Mezzo);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.DueMezzi,
                Formato = EnumTipoFormato.Personalizzato4,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato4_Mezzo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato4_Mezzo);

            destination.LimitePrezzi.Add(prezzoFood);


            // Columns with the _Terzo suffix feed the TreTerzi composition.
            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.TreTerzi,
                Formato = EnumTipoFormato.Normale,
            };
            if (source.PrezzoMassimo_Terzo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimo_Terzo);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.TreTerzi,
                Formato = EnumTipoFormato.Personalizzato1,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato1_Terzo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato1_Terzo);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.TreTerzi,
                Formato = EnumTipoFormato.Personalizzato2,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato2_Terzo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato2_Terzo);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.TreTerzi,
                Formato = EnumTipoFormato.Personalizzato3,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato3_Terzo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato3_Terzo);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.TreTerzi,
                Formato = EnumTipoFormato.Personalizzato4,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato4_Terzo != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato4_Terzo);

            destination.LimitePrezzi.Add(prezzoFood);


            // Columns with the _quarto or _Quarto suffix feed the QuattroQuarti composition; the
            // base column name differs in case from the others.
            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.QuattroQuarti,
                Formato = EnumTipoFormato.Normale,
            };
            if (source.PrezzoMassimo_quarto != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimo_quarto);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.QuattroQuarti,
                Formato = EnumTipoFormato.Personalizzato1,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato1_Quarto != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato1_Quarto);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.QuattroQuarti,
                Formato = EnumTipoFormato.Personalizzato2,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato2_Quarto != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato2_Quarto);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.QuattroQuarti,
                Formato = EnumTipoFormato.Personalizzato3,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato3_Quarto != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato3_Quarto);

            destination.LimitePrezzi.Add(prezzoFood);


            prezzoFood = new DTOPrezzoFOOD()
            {
                Composizione = EnumTipoComposizione.QuattroQuarti,
                Formato = EnumTipoFormato.Personalizzato4,
            };
            if (source.PrezzoMassimoFormatoPersonalizzato4_Quarto != null)
                prezzoFood.Prezzo = Convert.ToDecimal(source.PrezzoMassimoFormatoPersonalizzato4_Quarto);

            destination.LimitePrezzi.Add(prezzoFood);






            destination.DescrizioneLingua1 = source.descrizionePulsante_Lingua_1;
            destination.DescrizioneLingua2 = source.descrizionePulsante_Lingua_2;
            destination.DescrizioneLingua3 = source.descrizionePulsante_Lingua_3;
            destination.DescrizioneLingua4 = source.descrizionePulsante_Lingua_4;

            destination.DescrizioneTastoPcLingua1 = source.descrizionePulsante_Lingua_1;
            destination.DescrizioneTastoPcLingua2 = source.descrizionePulsante_Lingua_2;
            destination.DescrizioneTastoPcLingua3 = source.descrizionePulsante_Lingua_3;
            destination.DescrizioneTastoPcLingua4 = source.descrizionePulsante_Lingua_4;

            destination.DescrizioneTastoMobileLingua1 = source.descrizioneShort_Lingua_1;
            destination.DescrizioneTastoMobileLingua2 = source.descrizioneShort_Lingua_2;
            destination.DescrizioneTastoMobileLingua3 = source.descrizioneShort_Lingua_3;
            destination.DescrizioneTastoMobileLingua4 = source.descrizioneShort_Lingua_4;

            destination.BackColor = source.coloreSfondo;
            destination.ForeColor = source.coloreTesto;

            // Null ConsegnatoCaffeAlTavolo maps to false.
            destination.IsTavoloInLiberazione = source.ConsegnatoCaffeAlTavolo ?? false;
            destination.IsCategoriaSistema = source.isCategoriaSistema;
            // The integer turno is cast straight to EnumTipoTurno with no range check, so an
            // unknown stored number passes through as an unnamed enum value; Turno below receives
            // the same value.
            destination.TurnoPredefinito = (EnumTipoTurno)source.turno;
            destination.IsEscludiCalcoloScontoTotale = source.isEscludiCalcoloScontoTotale;
            destination.IsEscludiCalcoloMaggiorazioneTotale = source.isEscludiCalcoloMaggiorazioneTotale;
            destination.IsVisualizzazioneElenco = source.isVisualizzazioneElenco;
            // Group and next-category ids follow the same -1 and null to null rule as
            // IdSuperCategoria.
            destination.IdGruppoCategoria = (source.idGruppoCategoria ?? -1) != -1 ? source.idGruppoCategoria : null;
            destination.IdCategoriaSuccessiva = (source.idCategoriaSuccessiva ?? -1) != -1 ? source.idCategoriaSuccessiva : null;
            // Category id 1 is singled out here and again in the final visibility step, where it
            // is exempt from the dish deactivation.
            destination.IsCategoriaCoperti = source.idCategoria == 1;
            destination.Turno = (EnumTipoTurno)source.turno;
            // Each of these nullable flags maps null to false.
            destination.IsApplicaFormati = source.isApplicaFormati ?? false;
            destination.IsApplicaComposizioni = source.isApplicaComposizioni ?? false;
            destination.IsConcorreCalcoloNumeroPietanzeDaAsporto = source.isConcorreTotNumPietAsp ?? false;
            destination.IsVisibileSuAppSelfOrder = source.isInviaSuApp ?? false;
            destination.Font = new VelroVel.DTO.DTOFont() { Name = source.FontName, Size = source.FontSize, Underline = source.FontUnderline ?? false, Bold = source.FontItalic ?? false, Italic = source.FontItalic ?? false };
            // Missing timestamps become DateTime.MinValue instead of null, so consumers must treat
            // MinValue as "not set".
            destination.DataCreaz = source.DataCreaz ?? DateTime.MinValue;
            destination.DataAgg = source.DataAgg ?? DateTime.MinValue;





            // Passes the cached "TUTTE" category when the show-all option is on and null
            // otherwise; CategoriaVariazioneService decides what to do with it.
            destination.CategorieVariazioni = _categoriaVariazioneService.GetByIdCategoriaPietanza(source.idCategoria, GetCatWithAllVariazioniByOptions());
            // Loads this category's pietanze with a separate query per mapped category, keeping
            // those whose PietanzaAttiva is true or null. Mapping N categories therefore issues at
            // least N extra queries.
            destination.Pietanze = _pietanzaService.GetByCondition(x => x.idCategoria == source.idCategoria && (x.PietanzaAttiva ?? true));






            #region NEW
                
            // The following 20 entries record, for each format and composition pair, whether
            // self-order is allowed. They are grouped by format (Normale, then Personalizzato1 to
            // 4), and within each format by composition in the order Normale, DueMezzi, TreTerzi,
            // QuattroQuarti, which is the reverse nesting of LimitePrezzi. IsAttiva is the
            // negation of the block flag, so a null flag means active; for example
            // IsBloccatoSelfOrd_Fto2_Comp1 = true gives IsAttiva = false for DueMezzi with
            // Personalizzato2.
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.Normale,
                Formato = EnumTipoFormato.Normale , 
                IsAttiva = !(source.IsBloccatoSelfOrd_FtoNorm_Comp0 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.DueMezzi, 
                Formato = EnumTipoFormato.Normale, 
                IsAttiva = !(source.IsBloccatoSelfOrd_FtoNorm_Comp1 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.TreTerzi, 
                Formato = EnumTipoFormato.Normale, 
                IsAttiva = !(source.IsBloccatoSelfOrd_FtoNorm_Comp2 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.QuattroQuarti, 
                Formato = EnumTipoFormato.Normale, 
                IsAttiva = !(source.IsBloccatoSelfOrd_FtoNorm_Comp3 ?? false),
            });
                        
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.Normale, 
                Formato = EnumTipoFormato.Personalizzato1, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto1_Comp0 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.DueMezzi, 
                Formato = EnumTipoFormato.Personalizzato1, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto1_Comp1 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.TreTerzi, 
                Formato = EnumTipoFormato.Personalizzato1, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto1_Comp2 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.QuattroQuarti, 
                Formato = EnumTipoFormato.Personalizzato1, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto1_Comp3 ?? false),
            });
                        
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.Normale, 
                Formato = EnumTipoFormato.Personalizzato2, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto2_Comp0 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.DueMezzi, 
                Formato = EnumTipoFormato.Personalizzato2, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto2_Comp1 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.TreTerzi, 
                Formato = EnumTipoFormato.Personalizzato2, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto2_Comp2 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.QuattroQuarti, 
                Formato = EnumTipoFormato.Personalizzato2, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto2_Comp3 ?? false),
            });
                        
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.Normale, 
                Formato = EnumTipoFormato.Personalizzato3, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto3_Comp0 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.DueMezzi, 
                Formato = EnumTipoFormato.Personalizzato3, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto3_Comp1 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.TreTerzi, 
                Formato = EnumTipoFormato.Personalizzato3, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto3_Comp2 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.QuattroQuarti, 
                Formato = EnumTipoFormato.Personalizzato3, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto3_Comp3 ?? false),
            });
                        
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.Normale, 
                Formato = EnumTipoFormato.Personalizzato4, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto4_Comp0 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.DueMezzi, 
                Formato = EnumTipoFormato.Personalizzato4, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto4_Comp1 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.TreTerzi, 
                Formato = EnumTipoFormato.Personalizzato4, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto4_Comp2 ?? false),
            });
            destination.CombinazioniPorzione.Add(new DTOCombinazionePorzione() {
                Composizione = EnumTipoComposizione.QuattroQuarti, 
                Formato = EnumTipoFormato.Personalizzato4, 
                IsAttiva = !(source.IsBloccatoSelfOrd_Fto4_Comp3 ?? false),
            });
            #endregion NEW
                        
            // This runs after Pietanze is loaded and after the competence check, so it also covers
            // categories hidden by competence. It marks every loaded pietanza inactive on these
            // DTO objects only, except for category id 1.
            if (
                !destination.IsVisibileSuMobile                         //se non sono visibile su mobile non faccio vedere neanche le sue pietanze
                && destination.Id != 1                                  // !E' IL TAVOLO
                )
            {
                foreach (DTOPietanza p in destination.Pietanze) { p.IsAttiva = false; }
            }
            // Always returns true; there is no failure path other than an exception.
            return true;
        }



        /// <summary>
        /// Returns the synthetic category that lists every variation, or null when the option is
        /// off. The option is read on each call before the cache is checked, so switching it off
        /// makes later calls return null even though a cached object still exists.
        /// </summary>
        DTOCategoriaVariazione GetCatWithAllVariazioniByOptions()
        {
            if (!_optManager.EasyposApp_MostraTutteVariazioni.OptionValue)
                return null;

            // The first call with the option on builds the object; later calls on the same
            // instance return that same object, so all categories mapped by this service share one
            // reference.
            DTOCategoriaVariazione ret = _catWithAllVariazioni;
            if (ret == null)
            {

                // Id and Codice 0 and the "TUTTE" texts mark this as a synthetic entry rather than
                // a table row; OrdineTastoPc is set to the large value 999999.
                ret = new DTOCategoriaVariazione()
                {


                    Id = 0,
                    Codice = 0,
                    Descrizione = "TUTTE",
                    Variazioni = _variazioneService.GetAll(),
                    IsVisibileSuMobile = true,
                    BackColor = 0xFFFFFF,
                    ForeColor = 0x000000,
                    DescrizioneTastoPc = "TUTTE",
                    IsMostraSoloVariazioniPietanzaDaVariare = false,
                    IsMostraComunqueAggiunte = false,
                    DescrizioneLingua1 = "TUTTE",
                    DescrizioneLingua2 = "TUTTE",
                    DescrizioneLingua3 = "TUTTE",
                    DescrizioneLingua4 = "TUTTE",
                    DescrizioneTastoPcLingua1 = "TUTTE",
                    DescrizioneTastoPcLingua2 = "TUTTE",
                    DescrizioneTastoPcLingua3 = "TUTTE",
                    DescrizioneTastoPcLingua4 = "TUTTE",
                    OrdineTastoPc = 999999,
                    IsCategoriaSistema = false,

                };
                // The font and both timestamps are set after the initializer. The timestamps
                // record when the cache was built, not any database value.
                ret.Font = new VelroVel.DTO.DTOFont() { Underline = false, Bold = false, Italic = false, Name = "Tahoma", Size = 12, };
                ret.DataCreaz = DateTime.Now;
                ret.DataAgg = DateTime.Now;
                // Stores the object so that later calls skip the rebuild and the GetAll query.
                _catWithAllVariazioni = ret;

            }
            return ret;
        }
        #endregion

        public override void FillDBfromDTO(DTOCategoriaPietanza source, PIZ_tabCategorie destination)
        {
            throw new NotImplementedException();
        }
    }
}
