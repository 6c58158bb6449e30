/*
 * Serves the marketplace endpoints: a paged list of flat articles, the web categories changed
 * after a date, bulk insertion of customer orders and the update of an order's status. The
 * article, category and order-insert calls each run Bootstrap first, in this order: Inizializza
 * creates the "Marketplace" web site row if needed and links every online article to it, two
 * cleanups delete rows from the tabWeb_Aggiornamenti queue, and ProcessaAggiornamenti replays the
 * remaining unprocessed queue rows. Replaying a row stamps the current time on DataAgg of the
 * affected articles in tabArticoli. AggiornaStatoOrdine skips Bootstrap and only changes one order
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service.MarketPlace
{
    public class MarketPlaceService: BaseDALService
    {
        /// <summary>
        /// Serves as ShortName, ExtendedName and website of the tabWebSites row, and Inizializza
        /// finds that row again by ShortName only.
        /// </summary>
        private const string Marketplace = "Marketplace";
        /// <summary>
        /// Each helper service is built in the constructor from the same optionManagerIdentifier
        /// this service receives.
        /// </summary>
        private readonly ArticoloService _articoloService;
        private readonly CategoriaWebService _categoriaWebService;
        private readonly OrdineClienteService _ordineClienteService;
        private readonly OrdineClienteDettaglioService _ordineClienteDettaglioService;
        private readonly ClienteService _clienteService;
        private readonly ProvinciaService _provinciaService;
        private readonly ListinoVenditaRetailService _listinoVenditaRetailService;
        private readonly StatoService _statoService;
        private readonly DestinazioneService _destinazioneService;
        private readonly TipoPagamentoService _tipoPagamentoService;
        private readonly CausaleService _causaleService;
        private readonly CommonServices _commonServices;
        /// <summary>
        /// Name passed to every EseguiSqlQueryWithTransaction call made while replaying queue rows.
        /// </summary>
        private const string TransactionName = "PRESTASHOP_IMPORT";



        public MarketPlaceService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _categoriaWebService = new CategoriaWebService(optionManagerIdentifier);
            _ordineClienteService = new OrdineClienteService(optionManagerIdentifier);
            _ordineClienteDettaglioService = new OrdineClienteDettaglioService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _provinciaService = new ProvinciaService(optionManagerIdentifier);
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _statoService = new StatoService(optionManagerIdentifier);
            _destinazioneService = new DestinazioneService(optionManagerIdentifier);
            _tipoPagamentoService = new TipoPagamentoService(optionManagerIdentifier);
            _causaleService = new CausaleService(optionManagerIdentifier);
            _commonServices = new CommonServices(optionManagerIdentifier);
        }

        /// <summary>
        /// Serivizio che ritorna la lista degli articoli flat in formato paginato per il MarketPlace
        /// </summary>
        /// <param name="page">Pagina che si vuole ritornare</param>
        /// <param name="takeCount">Numero di elementi che devono essere ritornati</param>
        /// <param name="hasGiacenza">Filtro se deve cercare gli articoli che hanno giacenza o no</param>
        /// <param name="dataUltimoAggiornamento">Se il campo è valorizzato ritorna i record aggiornati dopo tale data; viene ritornato il campo DateTime.Now come DateTime Aggiorname corrente del server e deve essere utilizzato per la prossima chiamata</param>
        /// <returns>DTOArticoloFlatMarketPlacePaged: Gli articoli sono filtrati come segue: prezzo, giacenza, descrizione, ecc. Per il dettaglio consultare la documentazione </returns>
        public DTOArticoloFlatMarketPlacePaged GetArticoliFlatMarketplacePaged(int? page, int? takeCount,
            bool hasGiacenza,
            DateTime? dataUltimoAggiornamento = null)
        {
            // The same value goes to Bootstrap and to the article query, so with no date the queue
            // replay only reads rows whose DataAgg is later than this moment.
            if (dataUltimoAggiornamento == null)
            {
                dataUltimoAggiornamento = DateTime.Now;
            }
            // Missing paging arguments default to page 1 with 10000 items per page.
            var page1 = page ?? 1;
            var takeCount1 = takeCount ?? 10000;
            Bootstrap(dataUltimoAggiornamento);
            var query = _articoloService.GetArticoliFlatMarketplace(page1, takeCount1,
                hasGiacenza, dataUltimoAggiornamento);
            // Ceiling division for the page count: 25001 records at 10000 per page give (25001 +
            // 9999) / 10000 = 3 pages, and 0 records give 9999 / 10000 = 0 pages.
            var totF = (query.TotAllRecords + takeCount1 - 1) / takeCount1;

            // DataOraCorrente is read after Bootstrap and the query have finished, so it is later
            // than any DataAgg those steps stamped.
            return new DTOArticoloFlatMarketPlacePaged
            {
                DataOraCorrente = DateTime.Now,
                TotalPages = totF,
                dtoArticoloFlatMarketplaces = query.DTOArticoloFlatMarketplaces
            };
        }

        /// <summary>
        /// Serivizio GetCategorieWeb che ritorna la lista delle categorie web, con le ultime categorie modificate
        /// </summary>
        /// <param name="dataUltimoAggiornamento">Se il campo è valorizzato ritorna i record aggiornati dopo tale data; viene ritornato il campo DateTime.Now come DateTime Aggiorname corrente del server e deve essere utilizzato per la prossima chiamata</param>
        /// <returns></returns>
        public List<DTOCategoriaWeb> GetCategorieWeb(DateTime? dataUltimoAggiornamento = null)
        {
            // Without a date the cutoff is 1 January 1999, so every category whose DataAgg is
            // later than that is returned.
            if (dataUltimoAggiornamento == null)
            {
                dataUltimoAggiornamento = new DateTime(1999, 1, 1);
            }
            // Bootstrap runs before the read so pending queue rows are applied before categories
            // are selected.
            Bootstrap(dataUltimoAggiornamento);

            // The comparison is strictly greater, so a category whose DataAgg equals the passed
            // date is left out.
            return _categoriaWebService.GetByCondition(x => x.DataAgg > dataUltimoAggiornamento);
        }

        /// <summary>
        /// Serivzio InsertOrdiniCliente
        /// </summary>
        /// <param name="dtoOrdineClienteMarketplaces"></param>
        /// <returns></returns>
        public List<InsertOrdineClienteResponse> InsertOrdiniCliente(
            IEnumerable<DTOOrdineClienteMarketplace> dtoOrdineClienteMarketplaces)
        {
            // An empty sequence returns null rather than an empty list, and Bootstrap is skipped;
            // a null sequence makes Any throw ArgumentNullException.
            if (!dtoOrdineClienteMarketplaces.Any())
            {
                return null;
            }
            // No date is passed, so ProcessaAggiornamenti falls back to the current time as its
            // cutoff.
            Bootstrap();
            var services = _ordineClienteService.InsertOrdiniCliente(dtoOrdineClienteMarketplaces);
            return services;
        }

        /// <summary>
        /// Permette di aggiornare lo stato dell'ordine
        /// </summary>
        /// <param name="idOrdine"></param>
        /// <param name="idStatoOrdine"></param>
        /// <exception cref="FwkException"></exception>
        public void AggiornaStatoOrdine(int idOrdine, int idStatoOrdine)
        {
            // One context serves both lookups and the save, so the status change is written by a
            // single SaveChanges.
            using var ctx = GetVelroVelModelContext();
            // The status is checked before the order, so when both are missing the caller gets
            // code -133, not -134.
            var findStatoOrdine = ctx.tabStatiOrdini.FirstOrDefault(x => x.id == idStatoOrdine);
            if (findStatoOrdine == null)
                throw new FwkException("Stato ordine non presente in anagrafica.", -133);

            var ordine = ctx.tabTestateOrdiniCliente.FirstOrDefault(x => x.IdOrdine == idOrdine);
            if (ordine == null)
                throw new FwkException("Ordine cliente non trovato.", -134);

            ordine.idStatoOrdine = idStatoOrdine;
            ctx.SaveChanges();

        }

        #region Privato

        /// <summary>
        /// Procedimento che esegue lettura da tabella di coda e elaborazione categorie e/o articoli
        /// </summary>
        /// <param name="dataUltimoAggiornamento"></param>
        private void Bootstrap(DateTime? dataUltimoAggiornamento = null)
        {
            // Cleanup runs before processing, so queue rows deleted by the two clean methods are
            // never replayed in this call.
            Inizializza();
            CleanTabWebAggiornamenti();
            CleanTabWebAggiornamentiInutili();
            ProcessaAggiornamenti(dataUltimoAggiornamento);
        }

        private void Inizializza()
        {
            using var ctx = GetVelroVelModelContext();
            // The site row is added only the first time; later calls reuse it.
            if (ctx.tabWebSites.FirstOrDefault(x => x.ShortName == Marketplace) == null)
            {
                ctx.tabWebSites.Add(new tabWebSites
                {
                    ShortName = Marketplace,
                    ExtendedName = Marketplace,
                    website = Marketplace,
                    isEnabled = true,
                    PriceList = -1,
                    HomeCategoryId = -1,//è una categoria web non un Recursive Category
                    DefaultLanguageId = -1//non c'è una tabella lingue le lingue
                });
                // Saving here lets the query just below find the new row and read its generated
                // ID.
                ctx.SaveChanges();
                // aggiunge tutti gli articoli senza associazioni
            }

            // Null only if no row with this ShortName exists.
            var idWebSite = ctx.tabWebSites
                .FirstOrDefault(x => x.ShortName == Marketplace)?.ID;
            // Article ids are turned into strings because the association rows store
            // CodiceArticolo as a string, and the two lists are compared as strings.
            var articoliOnline = ctx.tabArticoli
                .Where(x => x.isOnline == true)
                .Select(x => x.idArticolo.ToString()).ToList();
            var codiciAssociati = ctx.tabWebAssociations
                .Where(x => x.IdWebSite == idWebSite)
                .Select(x => x.CodiceArticolo).ToList();

            var prodToBeAssociated = new List<tabWebAssociations>();
            // Keeps only online articles not yet linked to this site: with online ids 1, 2, 3 and
            // an existing association "2", rows are added for "1" and "3".
            articoliOnline = articoliOnline.Where(x => codiciAssociati?.Contains(x) == false).ToList();
            if (articoliOnline.Any())
            {
                foreach (var a in articoliOnline)
                    prodToBeAssociated.Add(new tabWebAssociations
                    {
                        CodiceArticolo = a,
                        IdWebSite = idWebSite
                    });
                if (prodToBeAssociated.Any())
                {
                    ctx.tabWebAssociations.AddRange(prodToBeAssociated);
                    ctx.SaveChanges();
                }

            }

            // Runs on every Bootstrap, not only when the site is created: calls
            // UploaderWeb.SetDbValue with "Prestashop" and an identifier holding the current
            // warehouse id, then executes the stored procedure SetAllWebUploaderHooks.
            this.OptionManagerService.UploaderWeb.SetDbValue("Prestashop", new OptionManagerIdentifier()
            {
                IdMagazzino = this.OptionManagerService.IdMagazzinoCorrente.OptionValue
            });
            ctx.Database.ExecuteSqlCommand($"exec SetAllWebUploaderHooks");

        }

        /// <summary>
        /// Serivzio che procca gli aggiornamenti degli articoli
        /// </summary>
        /// <param name="dataUltimoAggiornamento">Se non viene valorizzato alla data di odierna</param>
        private void ProcessaAggiornamenti(DateTime? dataUltimoAggiornamento = null)
        {
            // Default cutoff is the current time; only queue rows with a later DataAgg are read.
            if (dataUltimoAggiornamento == null)
            {
                dataUltimoAggiornamento = DateTime.Now;
            }

            using var ctx = GetVelroVelModelContext();

            // Reads unprocessed rows newer than the cutoff, oldest id first, so the first of
            // several identical rows is the one that runs its SQL.
            var aggiornamenti = ctx.tabWeb_Aggiornamenti.Where(x => x.Processato == false)
                .Where(x => x.DataAgg > dataUltimoAggiornamento)
                .OrderBy(x => x.id).ToList();

            if (!aggiornamenti.Any())
            {
                return;
            }

            // Keys (Codice1, Codice2, idTipoDato) already handled in this call; a later row with
            // the same key is closed without running its SQL again.
            var processati = new List<CommonServices.Processati>();

            foreach (var aggiornamento in aggiornamenti)
            {
                try
                {
                    //Sql del singolo aggiornamento già fatto in evento codice
                    if (processati.Any(x => x.Codice1 == aggiornamento.Codice1 && x.Codice2 == aggiornamento.Codice2 && x.IdTipoDato == aggiornamento.idTipoDato))
                    {
                        // Duplicate rows are closed and saved one by one, with no error flag.
                        aggiornamento.DataFineElaborazione = DateTime.Now;
                        aggiornamento.Processato = true;
                        ctx.SaveChanges();
                        continue;
                    }
                    // The start time stays in memory until the SaveChanges at the end of this row.
                    aggiornamento.DataInizioElaborazione = DateTime.Now;

                    // Data types not listed below do nothing but are still marked processed after
                    // the switch.
                    switch ((TipoDatoTabWebEnum)aggiornamento.idTipoDato)
                    {
                        // Codice1 holds a recursive category id; int.Parse throws on a non-numeric
                        // code, which sends the row to the catch block.
                        case TipoDatoTabWebEnum.Categoria:
                            //data aggiornamento da impostare sulle categorie di tutti gli articoli ceh appartengono alla categoria
                            //idTipoOperazione: 1 inserimento - 2 cancellato - 3 aggiornato
                            if (!string.IsNullOrEmpty(aggiornamento.Codice1))
                            {
                                if (aggiornamento.idTipoOperazione != null)
                                {
                                    var idRecursiveCategory = int.Parse(aggiornamento.Codice1);
                                    // Stamps DataAgg on each article linked to the category
                                    // through tabProductsWebCategoriesAssociations.
                                    _commonServices.EseguiSqlQueryWithTransaction(TransactionName,
                                        $"UPDATE tabArticoli SET DataAgg = '{DateTime.Now}' "
                                        + "WHERE idArticolo in ("
                                        + "    SELECT DISTINCT idArticolo "
                                        + "    FROM tabProductsWebCategoriesAssociations "
                                        + $"    WHERE idRecursiveCategory = {idRecursiveCategory})");
                                }
                            }

                            break;
                        // Codice1 holds a variant id; the variant's Livello picks which column of
                        // tabarticoli_varianti (idVariante1, 2 or 3) is matched.
                        case TipoDatoTabWebEnum.ValoreVariante:
                            //idTipoOperazione: 1 inserimento - 2 cancellato - 3 aggiornato
                            if (!string.IsNullOrEmpty(aggiornamento.Codice1))
                            {
                                if (aggiornamento.idTipoOperazione != null)
                                {
                                    var idVariante = int.Parse(aggiornamento.Codice1);
                                    var livelloVariante = ctx.tabAnagraficaVarianti
                                        .FirstOrDefault(x => x.ID == idVariante)
                                        ?.Livello;
                                    // An unknown variant or a level outside 1 to 3 changes no
                                    // article, but the row is still marked processed.
                                    if (livelloVariante != null)
                                    {
                                        switch (livelloVariante)
                                        {
                                            case 1:
                                                _commonServices.EseguiSqlQueryWithTransaction(TransactionName,
                                                    $"UPDATE tabArticoli "
                                                    + $"SET DataAgg = '{DateTime.Now}' "
                                                    + "WHERE idArticolo in ("
                                                    + "    SELECT DISTINCT idArticolo "
                                                    + "    FROM tabarticoli_varianti "
                                                    + $"    WHERE idVariante1 = {idVariante})");
                                                break;
                                            case 2:
                                                _commonServices.EseguiSqlQueryWithTransaction(TransactionName,
                                                    $"UPDATE tabArticoli "
                                                    + $"SET DataAgg = '{DateTime.Now}' "
                                                    + "WHERE idArticolo in ("
                                                    + "    SELECT DISTINCT idArticolo "
                                                    + "    FROM tabarticoli_varianti "
                                                    + $"    WHERE idVariante2 = {idVariante})");
                                                break;
                                            case 3:
                                                _commonServices.EseguiSqlQueryWithTransaction(TransactionName,
                                                    $"UPDATE tabArticoli "
                                                    + $"SET DataAgg = '{DateTime.Now}' "
                                                    + "WHERE idArticolo in ("
                                                    + "    SELECT DISTINCT idArticolo "
                                                    + "    FROM tabarticoli_varianti "
                                                    + $"    WHERE idVariante3 = {idVariante})");
                                                break;
                                        }

                                    }
                                }

                            }
                            break;

                        // Unlike the other cases this one tests Codice2, and any change to
                        // discounts restamps every online article, not only the discounted ones.
                        case TipoDatoTabWebEnum.Sconti:
                            //Sconti
                            // aggiornamento a tutti gli articoli online
                            //idTipoOperazione: 1 inserimento - 2 cancellato - 3 aggiornato
                            if (!string.IsNullOrEmpty(aggiornamento.Codice2))
                            {
                                if (aggiornamento.idTipoOperazione != null)
                                {
                                    _commonServices.EseguiSqlQueryWithTransaction(TransactionName,
                                        $"UPDATE tabArticoli SET DataAgg = '{DateTime.Now}' WHERE IsOnline = 1");
                                }

                            }

                            break;
                        // Only operation 3 is acted on; Codice2 holds the article id, and the
                        // update hits that article only if it is online.
                        case TipoDatoTabWebEnum.Prodotto:
                            //Aggiornamento automatico effettuato sulla tabella articoli attraverso trigger e AfterSaveChanges
                            //il trigger sugli articoli potrebbero non arrivare a tabella di coda
                            if (aggiornamento.idTipoOperazione == 3)
                            {
                                var idArticolo = int.Parse(aggiornamento.Codice2);
                                _commonServices.EseguiSqlQueryWithTransaction(TransactionName,
                                    $"UPDATE tabArticoli SET DataAgg = '{DateTime.Now}' WHERE IsOnline = 1 and idArticolo = {idArticolo}");
                            }

                            break;
                    }
                }
                catch (Exception ex)
                {
                    // The failed row is flagged with the error text and marked processed, so later
                    // calls never retry it; rethrowing stops the loop, leaving the following rows
                    // for a later call, and makes the calling public method fail.
                    aggiornamento.errore = true;
                    aggiornamento.descrizioneErrore = ex.Message;
                    aggiornamento.DataFineElaborazione = DateTime.Now;
                    aggiornamento.Processato = true;
                    ctx.SaveChanges();
                    throw ex;
                }

                // Saved per row, so rows finished before a later failure stay processed.
                aggiornamento.DataFineElaborazione = DateTime.Now;
                aggiornamento.Processato = true;
                ctx.SaveChanges();
                // The key is recorded only after the row succeeded; rows that failed are not in
                // this list.
                processati.Add(new CommonServices.Processati
                {
                    Codice1 = aggiornamento.Codice1,
                    Codice2 = aggiornamento.Codice2,
                    IdTipoDato = aggiornamento.idTipoDato.Value
                });
            }
        }

        private void CleanTabWebAggiornamentiInutili()
        {
            // Uses a separate SqlConnection built from the context's connection string instead of
            // going through the context itself.
            using var conn = new SqlConnection(GetVelroVelModelContext().Database.Connection.ConnectionString);
            conn.Open();

            using var objCmd = conn.CreateCommand();
            // Deletes every row with idtipodato 1 whose idTipoOperazione is not 3, processed or
            // not, before ProcessaAggiornamenti reads the queue.
            objCmd.CommandText = "delete from  tabWeb_Aggiornamenti WHERE idtipodato = 1 and idTipoOperazione <> 3";
            objCmd.CommandType = CommandType.Text;
            objCmd.ExecuteNonQuery();
        }

        private void CleanTabWebAggiornamenti()
        {
            using var conn = new SqlConnection(GetVelroVelModelContext().Database.Connection.ConnectionString);
            conn.Open();

            using var objCmd = conn.CreateCommand();
            // Removes rows processed without error whose DataAgg is more than 31 days old; rows
            // flagged with an error are kept.
            objCmd.CommandText = "delete from  tabWeb_Aggiornamenti WHERE processato = 1 and errore = 0 and DataAgg < GETDATE() -31";
            objCmd.CommandType = CommandType.Text;
            objCmd.ExecuteNonQuery();
        }
        #endregion

    }
}
