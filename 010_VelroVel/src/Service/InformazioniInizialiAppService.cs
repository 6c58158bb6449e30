/*
 * Assembles one DTOInformazioniInizialiApp snapshot by calling many per-entity services in turn
 * and storing each result in its own property. GetInformazioniInizialiApp fills the full set. Each
 * GetInfo* method fills a subset for one area: price list, rooms and tables, user access, settings
 * or prices. Properties a method does not assign keep whatever the DTO defaults them to. Every
 * call creates fresh service instances from the inherited OptionManagerIdentifier. clientId
 * reaches only the category, room and menu services, so methods that build none of those ignore
 * it.
 */
namespace VelroVel.Service
{

    using VelroVel.DTO;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using VelroVel.ORM;

    public class InformazioniInizialiAppService : BaseDALService, IInformazioniInizialiAppService
    {
        public InformazioniInizialiAppService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }

        public int? Insert(DTOInformazioniInizialiApp dtoEntity)
        {
            throw new NotImplementedException();
        }

        public void Remove(int id)
        {
            throw new NotImplementedException();
        }

        public void Update(DTOInformazioniInizialiApp dtoEntity)
        {
            throw new NotImplementedException();
        }

        public DTOInformazioniInizialiApp GetById(int id)
        {
            throw new NotImplementedException();
        }

        public List<DTOInformazioniInizialiApp> GetAll()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Builds the complete snapshot. Its 17 assigned properties are exactly the union of those
        /// filled by GetInfoListino, GetInfoLightAccessoUtente and GetInfoLightImpostazioni. It
        /// does not set CategoriePietanzeId, ListaTuttePietanze or ListaTutteVariazioni.
        /// </summary>
        public DTOInformazioniInizialiApp GetInformazioniInizialiApp(string clientId)
        {
            // DataOraCorrente is taken from the server's local clock once, before any query runs,
            // so it marks when assembly started rather than when it finished.
            DTOInformazioniInizialiApp result = new DTOInformazioniInizialiApp()
            {
                DataOraCorrente = DateTime.Now
            };

            DateUltimoAggiornamentoService dateAggSrv              = new DateUltimoAggiornamentoService(OptionManagerIdentifier);
            // Only the category, room and menu services receive clientId; every other service here
            // is built from OptionManagerIdentifier alone.
            CategoriaPietanzaService       catPietanzaSrv          = new CategoriaPietanzaService(OptionManagerIdentifier, clientId);
            ComposizionePietanzaService    compoPietanzaSrv        = new ComposizionePietanzaService(OptionManagerIdentifier);
            FormatoPietanzaService         formatiPietanzaSrv      = new FormatoPietanzaService(OptionManagerIdentifier);
            GruppoCategoriaService         gruppoCatSrv            = new GruppoCategoriaService(OptionManagerIdentifier);
            SalaService                    salaSrv                 = new SalaService(OptionManagerIdentifier, clientId);
            TavoloService                  tavoloSrv               = new TavoloService(OptionManagerIdentifier);
            MenuService                    menuSrv                 = new MenuService(OptionManagerIdentifier, clientId);
            GruppoUtenteService            gruppoUtenteSrv         = new GruppoUtenteService(OptionManagerIdentifier);
            UtenteService                  utenteSrv               = new UtenteService(OptionManagerIdentifier);
            PermessoService                permessoSrv             = new PermessoService(OptionManagerIdentifier);
            GiacenzaLightService           giacenzaLightSrv        = new GiacenzaLightService(OptionManagerIdentifier);
            ContoService                   contoSrv                = new ContoService(OptionManagerIdentifier);
            ConfigurazioneService          configurazioneSrv       = new ConfigurazioneService(OptionManagerIdentifier);
            InattivitaLocaleService        inattivitaLocSrv        = new InattivitaLocaleService(OptionManagerIdentifier);
            PonyService                    ponyService             = new PonyService(OptionManagerIdentifier);

            result.DateUltimoAggiornamento   = dateAggSrv.FillDTODateUltimoAggiornamento();
            result.CategoriePietanze         = catPietanzaSrv.GetAllActive();
            result.ComposizioniPietanza      = compoPietanzaSrv.GetAll();
            result.FormatiPietanza           = formatiPietanzaSrv.GetAll();
            result.GruppiCategorie           = gruppoCatSrv.GetAll();
            // The active rooms are materialised with ToList before being stored, so the DTO holds
            // a finished list rather than a deferred sequence.
            result.Sale                      = salaSrv.GetAllActive().ToList();
            result.TipiStatiTavolo           = tavoloSrv.GetAllTipoStatoTavolo();
            result.Menu                      = menuSrv.GetAll();
            result.GruppiUtente              = gruppoUtenteSrv.GetAll();
            // Only users whose group has an enabled permission with CodiceOperazione 4 are
            // included, as filtered by GetOnlyMobileUser, not every user.
            result.Utenti                    = utenteSrv.GetOnlyMobileUser();
            result.PermessiAccesso           = permessoSrv.GetAll();
            result.GiacenzeLight             = giacenzaLightSrv.GetAll();
            result.ModalitaChiusuraConto     = contoSrv.GetModalitaChiusuraConto();
            result.Configurazione            = configurazioneSrv.GetAll();
            // The same ConfigurazioneService instance supplies both the general configuration and
            // the extra dish data.
            result.PietanzeDatiExtra         = configurazioneSrv.ConfigurazionePietanzaDatiExtra();
            // Keeps closure periods that are upcoming or still running. A period is kept when its
            // start DataFestivita is now or later, or when it started earlier and its end
            // DataFineFestivita is now or later. With now at day 10, a period from day 8 to 12 is
            // kept, day 1 to 5 is dropped and day 20 to 21 is kept. The null is cast to
            // DTOConnToken to select the GetByCondition overload that takes a connection token.
            result.InattivitaLocale          = inattivitaLocSrv.GetByCondition(x => (x.DataFestivita >= DateTime.Now ||
                                                                                        ((x.DataFestivita < DateTime.Now) && (x.DataFineFestivita >= DateTime.Now)))
                                                                                        , (DTOConnToken)null);
            result.Pony                      = ponyService.GetAll();


            return result;

        }

        /// <summary>
        /// Catalogue and service-floor subset: categories, compositions, formats, category groups,
        /// menu, rooms, table states, stock and bill-closing modes. It leaves users, permissions,
        /// configuration, closures and pony unset.
        /// </summary>
        public DTOInformazioniInizialiApp GetInfoListino(string clientId)
        {
            DTOInformazioniInizialiApp result = new DTOInformazioniInizialiApp()
            {
                DataOraCorrente = DateTime.Now
            };

            DateUltimoAggiornamentoService dateAggSrv = new DateUltimoAggiornamentoService(OptionManagerIdentifier);
            CategoriaPietanzaService catPietanzaSrv = new CategoriaPietanzaService(OptionManagerIdentifier, clientId);
            ComposizionePietanzaService compoPietanzaSrv = new ComposizionePietanzaService(OptionManagerIdentifier);
            FormatoPietanzaService formatiPietanzaSrv = new FormatoPietanzaService(OptionManagerIdentifier);
            GruppoCategoriaService gruppoCatSrv = new GruppoCategoriaService(OptionManagerIdentifier);
            SalaService salaSrv = new SalaService(OptionManagerIdentifier, clientId);
            TavoloService tavoloSrv = new TavoloService(OptionManagerIdentifier);
            MenuService menuSrv = new MenuService(OptionManagerIdentifier, clientId);

            GiacenzaLightService giacenzaLightSrv = new GiacenzaLightService(OptionManagerIdentifier);
            ContoService contoSrv = new ContoService(OptionManagerIdentifier);

            result.DateUltimoAggiornamento = dateAggSrv.FillDTODateUltimoAggiornamento();
            result.CategoriePietanze = catPietanzaSrv.GetAllActive();
            result.ComposizioniPietanza = compoPietanzaSrv.GetAll();
            result.FormatiPietanza = formatiPietanzaSrv.GetAll();
            result.GruppiCategorie = gruppoCatSrv.GetAll();
            result.Sale = salaSrv.GetAllActive().ToList();
            result.TipiStatiTavolo = tavoloSrv.GetAllTipoStatoTavolo();
            result.Menu = menuSrv.GetAll();
            result.GiacenzeLight = giacenzaLightSrv.GetAll();
            result.ModalitaChiusuraConto = contoSrv.GetModalitaChiusuraConto();

            return result;
        }
        /// <summary>
        /// Lighter catalogue subset. It stores only the active category ids in CategoriePietanzeId
        /// instead of full CategoriePietanze objects, and it skips rooms, table states and stock.
        /// </summary>
        public DTOInformazioniInizialiApp GetInfoLightListino(string clientId)
        {
            DTOInformazioniInizialiApp result = new DTOInformazioniInizialiApp()
            {
                DataOraCorrente = DateTime.Now
            };

            DateUltimoAggiornamentoService dateAggSrv = new DateUltimoAggiornamentoService(OptionManagerIdentifier);
            CategoriaPietanzaService catPietanzaSrv = new CategoriaPietanzaService(OptionManagerIdentifier, clientId);
            ComposizionePietanzaService compoPietanzaSrv = new ComposizionePietanzaService(OptionManagerIdentifier);
            FormatoPietanzaService formatiPietanzaSrv = new FormatoPietanzaService(OptionManagerIdentifier);
            GruppoCategoriaService gruppoCatSrv = new GruppoCategoriaService(OptionManagerIdentifier);
            MenuService menuSrv = new MenuService(OptionManagerIdentifier, clientId);
            ContoService contoSrv = new ContoService(OptionManagerIdentifier);

            result.DateUltimoAggiornamento = dateAggSrv.FillDTODateUltimoAggiornamento();
            // GetAllCatsIdActive fills CategoriePietanzeId, which only this method sets;
            // CategoriePietanze stays unassigned.
            result.CategoriePietanzeId = catPietanzaSrv.GetAllCatsIdActive();
            result.ComposizioniPietanza = compoPietanzaSrv.GetAll();
            result.FormatiPietanza = formatiPietanzaSrv.GetAll();
            result.GruppiCategorie = gruppoCatSrv.GetAll();
            result.Menu = menuSrv.GetAll();
            result.ModalitaChiusuraConto = contoSrv.GetModalitaChiusuraConto();
            return result;
        }
        /// <summary>
        /// Rooms and table state types only, plus the update dates so the client can compare
        /// versions of this subset.
        /// </summary>
        public DTOInformazioniInizialiApp GetInfoLightSaleTavoli(string clientId)
        {
            DTOInformazioniInizialiApp result = new DTOInformazioniInizialiApp()
            {
                DataOraCorrente = DateTime.Now
            };

            SalaService salaSrv = new SalaService(OptionManagerIdentifier, clientId);
            TavoloService tavoloSrv = new TavoloService(OptionManagerIdentifier);
            DateUltimoAggiornamentoService dateAggSrv = new DateUltimoAggiornamentoService(OptionManagerIdentifier);
            
            result.DateUltimoAggiornamento = dateAggSrv.FillDTODateUltimoAggiornamento();
            result.Sale = salaSrv.GetAllActive().ToList();
            result.TipiStatiTavolo = tavoloSrv.GetAllTipoStatoTavolo();

            return result;
        }
        /// <summary>
        /// User access subset: groups, users filtered by GetOnlyMobileUser, and permissions.
        /// clientId is not used.
        /// </summary>
        public DTOInformazioniInizialiApp GetInfoLightAccessoUtente(string clientId)
        {
            DTOInformazioniInizialiApp result = new DTOInformazioniInizialiApp()
            {
                DataOraCorrente = DateTime.Now
            };

            DateUltimoAggiornamentoService dateAggSrv = new DateUltimoAggiornamentoService(OptionManagerIdentifier);                
            GruppoUtenteService gruppoUtenteSrv = new GruppoUtenteService(OptionManagerIdentifier);
            UtenteService utenteSrv = new UtenteService(OptionManagerIdentifier);
            PermessoService permessoSrv = new PermessoService(OptionManagerIdentifier);

            result.DateUltimoAggiornamento = dateAggSrv.FillDTODateUltimoAggiornamento();
            result.GruppiUtente = gruppoUtenteSrv.GetAll();
            result.Utenti = utenteSrv.GetOnlyMobileUser();
            result.PermessiAccesso = permessoSrv.GetAll();
            return result;
        }
        /// <summary>
        /// Settings subset: configuration, extra dish data, current and upcoming closure periods,
        /// and pony. clientId is not used.
        /// </summary>
        public DTOInformazioniInizialiApp GetInfoLightImpostazioni(string clientId)
        {
            DTOInformazioniInizialiApp result = new DTOInformazioniInizialiApp()
            {
                DataOraCorrente = DateTime.Now
            };

            DateUltimoAggiornamentoService dateAggSrv = new DateUltimoAggiornamentoService(OptionManagerIdentifier);
            ConfigurazioneService configurazioneSrv = new ConfigurazioneService(OptionManagerIdentifier);
            InattivitaLocaleService inattivitaLocSrv = new InattivitaLocaleService(OptionManagerIdentifier);
            PonyService ponyService = new PonyService(OptionManagerIdentifier);

            result.DateUltimoAggiornamento = dateAggSrv.FillDTODateUltimoAggiornamento();
            result.Configurazione = configurazioneSrv.GetAll();
            result.PietanzeDatiExtra = configurazioneSrv.ConfigurazionePietanzaDatiExtra();
            // Same upcoming-or-ongoing filter as in GetInformazioniInizialiApp; a change to one
            // should be mirrored in the other to keep the two results consistent.
            result.InattivitaLocale = inattivitaLocSrv.GetByCondition(x => (x.DataFestivita >= DateTime.Now ||
                                                                                        ((x.DataFestivita < DateTime.Now) && (x.DataFineFestivita >= DateTime.Now)))
                                                                                        , (DTOConnToken)null);
            result.Pony = ponyService.GetAll();


            return result;
                
        }


        #region Info prezzi

        /// <summary>
        /// Only this method fills ListaTuttePietanze and ListaTutteVariazioni. It is also the only
        /// GetInfo* method that does not set DateUltimoAggiornamento, and clientId is not used.
        /// </summary>
        public DTOInformazioniInizialiApp GetInfoPrezzi(string clientId)
        {
            DTOInformazioniInizialiApp result = new DTOInformazioniInizialiApp()
            {
                DataOraCorrente = DateTime.Now
            };

            PietanzaService pietanzaSrv = new PietanzaService(OptionManagerIdentifier);

            result.ListaTuttePietanze = pietanzaSrv.GetAllActiveForMobile();

            VariazioneService variazioneSrv = new VariazioneService(OptionManagerIdentifier);
            // Null flags count as false, so a variation is kept only when VariazioneAttiva and
            // visibilePDA are both explicitly true. For example, a variation with flags true and
            // null is excluded.
            result.ListaTutteVariazioni = variazioneSrv.GetByCondition(x => ((x.VariazioneAttiva ?? false) == true && (x.visibilePDA ?? false) == true), (DTOConnToken)null);

            return result;
        }

        #endregion

    }
}
