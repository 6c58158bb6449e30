/*
 * Handles the validation of warehouse movements, where scanned quantities are checked against the
 * quantities on a document. Validation rows live in tabDettaglioMagazzino_Validazione and are
 * keyed to a header in tabTestateMagazzino. A single LinqKit predicate builder selects the headers
 * that can be validated, and the listing methods for movements, customers and suppliers all reuse
 * it. SalvaEConfermaValidazioneMovimentoMagazzino runs the full flow on a background thread: it
 * saves the rows and unlocks the header, creates a transit transfer with optional correction
 * lines, and then marks the header as validated, optionally sending a differences e-mail. Each
 * step opens its own context and saves on its own, so a failure in a later step does not undo the
 * earlier ones.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Globalization;
using System.Linq;
using System.Threading;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Importo;
using VelroVel.Service.Mail;
using VelroVel.Service.OrdineFornitore;
using LinqKit;

namespace VelroVel.Service
{
    /// <summary>
    /// Service for validation rows. It converts between DTOValidazioneMovimentoMagazzino and
    /// tabDettaglioMagazzino_Validazione, and it drives the save, transit transfer and confirm
    /// steps that use the services held in the fields below.
    /// </summary>
    public class ValidazioneMovimentoMagazzinoService : BaseService<DTOValidazioneMovimentoMagazzino, tabDettaglioMagazzino_Validazione, GenericContext>, IValidazioneMovimentoMagazzinoService
    {
        /// <summary>
        /// Collaborating services are created by the constructors, each from the same
        /// OptionManagerIdentifier. None of them receives the context that may be passed to the
        /// second constructor.
        /// </summary>
        private readonly CausaleService _causaleService;
        private readonly ClienteService _clienteService;
        private readonly FornitoreService _fornitoreService;
        private readonly DestinazioneService _destinazioneService;
        private readonly BarcodeService _barcodeService;
        private readonly MovimentoMagazzinoService _movimentoMagazzinoService;
        private readonly MagazzinoService _magazzinoService;
        private readonly BollettarioService _bollettarioService;
        private readonly ArticoloService _articoloService;
        private readonly AliquotaIvaService _aliquotaIvaService;
        private readonly MovimentoMagazzinoDettaglioService _movimentoMagazzinoDettaglioService;

        /// <summary>
        /// Builds every collaborating service with the caller's option identifier, so each one
        /// reads the same user and warehouse options.
        /// </summary>
        public ValidazioneMovimentoMagazzinoService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            _causaleService = new CausaleService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _fornitoreService = new FornitoreService(optionManagerIdentifier);
            _destinazioneService = new DestinazioneService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _movimentoMagazzinoService = new MovimentoMagazzinoService(optionManagerIdentifier);
            _magazzinoService = new MagazzinoService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(optionManagerIdentifier);
        }

        /// <summary>
        /// Passes tcontext only to the base class. The collaborating services are still built from
        /// the identifier alone, so they work outside that context.
        /// </summary>
        public ValidazioneMovimentoMagazzinoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext)
            : base(optionManagerIdentifier, tcontext)
        {
            _causaleService = new CausaleService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _fornitoreService = new FornitoreService(optionManagerIdentifier);
            _destinazioneService = new DestinazioneService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _movimentoMagazzinoService = new MovimentoMagazzinoService(optionManagerIdentifier);
            _magazzinoService = new MagazzinoService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(optionManagerIdentifier);
        }

        /// <summary>
        ///     Restituisce tutti i movimenti di magazzino attivi per la validazione.
        /// </summary>
        /// <returns>Restituisce un elenco di DTOMovimentoMagazzino.</returns>
        public List<DTOMovimentoMagazzino> GetMovimentiMagazzinoValidabili(DTOSearchValidazioneMovimentoMagazzino dtoSearchValidazioneMovimentoMagazzino)
        {
            // The filter always restricts to headers that are not validated, that use a causale
            // flagged as to-be-validated, and that are visible from the current warehouse. Search
            // fields only narrow it further.
            var predMovimentiDaValidare = GetFilterByDTOSearchValidazioneMovimentoMagazzino(dtoSearchValidazioneMovimentoMagazzino);

            if (dtoSearchValidazioneMovimentoMagazzino == null || dtoSearchValidazioneMovimentoMagazzino.IsAllFieldEmpty())
            {
                // Header details are not loaded, but customer/supplier and causale DTOs are, so
                // the list can show names without the lines. The number of rows is capped by the
                // DefaultTakeWithNoFilter option.
                return new MovimentoMagazzinoService(OptionManagerIdentifier, new MovimentoMagazzinoContext {IsIncludiMovimentoMagazzinoDettaglio = false, IsCaricaDTOClienteFornitore = true, IsCaricaDTOCausale = true})
                    .GetByCondition(predMovimentiDaValidare, OptionManagerService.DueRetailMobile_ValidazioneMovimentoMagazzino_DefaultTakeWithNoFilter.OptionValue);
            }

            return new MovimentoMagazzinoService(OptionManagerIdentifier, new MovimentoMagazzinoContext {IsIncludiMovimentoMagazzinoDettaglio = false, IsCaricaDTOClienteFornitore = true, IsCaricaDTOCausale = true})
                .GetByCondition(predMovimentiDaValidare, OptionManagerService.DueRetailMobile_ValidazioneMovimentoMagazzino_DefaultTakeWithNoFilter.OptionValue);
        }

        /// <summary>
        ///     Restituisce tutti clienti con relativa destinazione per la validazione dei movimenti.
        /// </summary>
        /// <param name="dtoSearchValidazioneMovimentoMagazzino"></param>
        /// <returns></returns>
        public List<DTOCliente> GetClientiDestinazioniMovimentiValidabiliByDTOSearch(DTOSearchValidazioneMovimentoMagazzino dtoSearchValidazioneMovimentoMagazzino)
        {
            // Uses the same validatable-header filter as the movement list, so the customers
            // offered always match movements that could be shown.
            var predMovimentiDaValidare = GetFilterByDTOSearchValidazioneMovimentoMagazzino(dtoSearchValidazioneMovimentoMagazzino);

            var dtoClienti = new List<DTOCliente>();

            using (var context = GetVelroVelModelContext())
            {
                // Projects the matching headers to distinct (IdCliente, IdDestinazione) pairs in
                // the database before materialising them. For example, one customer with two
                // destinations gives two pairs.
                var query = context.tabTestateMagazzino.Where(predMovimentiDaValidare).Select(x => new { x.IdCliente, x.IdDestinazione }).Distinct().ToList();

                foreach (var head in query)
                {
                    // Only headers with both a customer and a destination contribute. A header
                    // with a customer but no destination is skipped.
                    if (head.IdCliente != null)
                    {
                        if (head.IdDestinazione != null)
                        {
                            // Each pair reloads the customer and appends just that pair's
                            // destination. A customer with two destinations therefore appears
                            // twice in the result, each copy with one added destination.
                            var dtoCliente = _clienteService.GetById(head.IdCliente.Value);
                            dtoCliente?.DTODestinazioni.Add(_destinazioneService.GetById(head.IdDestinazione.Value));
                            if (dtoCliente != null) dtoClienti.Add(dtoCliente);
                        }
                    }
                }
            }

            // Sorting happens in memory, after all lookups are done.
            return dtoClienti.OrderBy(x => x.RagioneSociale1).ToList();
        }

        /// <summary>
        ///     Restituisce tutti fornitori per la validazione dei movimenti.
        /// </summary>
        /// <param name="dtoSearchValidazioneMovimentoMagazzino"></param>
        /// <returns></returns>
        public List<DTOFornitore> GetFornitoriMovimentiValidabiliByDTOSearch(DTOSearchValidazioneMovimentoMagazzino dtoSearchValidazioneMovimentoMagazzino)
        {
            // Reuses the shared validatable-header filter, so suppliers are drawn from the same
            // set of headers as the movement list.
            var predMovimentiDaValidare = GetFilterByDTOSearchValidazioneMovimentoMagazzino(dtoSearchValidazioneMovimentoMagazzino);

            var dtoFornitori = new List<DTOFornitore>();

            using (var context = GetVelroVelModelContext())
            {
                // Supplier headers store the counterpart in IdCliente. The value -1 is excluded
                // here before the distinct ids are read.
                var query = context.tabTestateMagazzino.Where(predMovimentiDaValidare).Where(x => x.IdCliente != -1).Select(x => x.IdCliente);

                var listaFornitori = query.Distinct().ToList();

                // Each id is resolved to the first supplier whose IdCLiente equals it. Null ids
                // are dropped, and so are ids with no matching supplier.
                dtoFornitori.AddRange(listaFornitori.Where(idCliente => idCliente != null).Select(idCliente => _fornitoreService.GetByCondition(x => x.IdCLiente == idCliente.Value).FirstOrDefault()).Where(fornitore => fornitore != null));
            }

            return dtoFornitori.OrderBy(x => x.RagioneSociale1).ToList();
        }

        /// <summary>
        ///     Riempe il DB da DTO
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        public override void FillDBfromDTO(DTOValidazioneMovimentoMagazzino source, tabDettaglioMagazzino_Validazione destination)
        {
            // The barcode lookup runs only when the description or the article id is missing. When
            // both are supplied, they are copied without touching the barcode service.
            DTOBarcodeArticoloFlat barcodeArticolo = null;

            if (string.IsNullOrEmpty(source.Descrizione) || source.IdArticolo == null)
            {
                barcodeArticolo = _barcodeService?.GetBarcodeArticoloFlat(source.Barcode)?.FirstOrDefault();
            }

            // Chooses how the article fields are filled. If both the article id and the
            // description are missing and the barcode resolves, both values come from the barcode.
            // If the barcode does not resolve, the source values are copied as they are.
            if (source.IdArticolo == null && barcodeArticolo != null)
            {
                destination.Descrizione = barcodeArticolo.DescrizioneArticolo;
            }
            else
            {
                destination.IdArticolo = source.IdArticolo;
            }

            if (string.IsNullOrEmpty(source.Descrizione) && barcodeArticolo != null)
            {
                destination.IdArticolo = barcodeArticolo.IdArticolo;
            }
            else
            {
                destination.Descrizione = source.Descrizione;
            }

            // Precondition: source.Id must be set, because .Value throws on null. Insert assigns
            // the id before calling this method.
            destination.ID = source.Id.Value;
            destination.Idtestata = source.IdTestata;
            destination.Barcode = source.Barcode;
            destination.UM = source.UM;
            destination.QtaOrdinata = source.QtaOrdinata;
            destination.QtaValidata = source.QtaValidata;
            destination.NoteRiga = source.NoteRiga;
            // Missing creation and update timestamps default to the current time. A missing user
            // defaults to the current user name.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
        }

        /// <summary>
        ///     Riempe il DTO da DB
        /// </summary>
        /// <param name="source"></param>
        /// <param name="destination"></param>
        /// <returns></returns>
        public override bool FillDTOfromDB(tabDettaglioMagazzino_Validazione source, DTOValidazioneMovimentoMagazzino destination)
        {
            // Straight copy from the table row to the DTO. Null timestamps and a null user get the
            // same defaults as in FillDBfromDTO, so a DTO read here never carries nulls in those
            // three fields.
            destination.Id = source.ID;
            destination.IdTestata = source.Idtestata;
            destination.Barcode = source.Barcode;
            destination.IdArticolo = source.IdArticolo;
            destination.UM = source.UM;
            destination.Descrizione = source.Descrizione;
            destination.QtaOrdinata = source.QtaOrdinata;
            destination.QtaValidata = source.QtaValidata;
            destination.NoteRiga = source.NoteRiga;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.DataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            return true;
        }

        /// <summary>
        ///     Inserisce un DTOValidazioneMovimentoMagazzino sul db.
        /// </summary>
        /// <param name="dtoEntity">Entità di tipo DTOValidazioneMovimentoMagazzino</param>
        /// <returns>Restituisce l'ID o NULL se errore</returns>
        public int? Insert(DTOValidazioneMovimentoMagazzino dtoEntity)
        {
            // Returns the new id. The id is taken from the table by GetNewId rather than generated
            // by the database on save.
            int? result = null;
            AnnotationValidation(dtoEntity);
            using (var context = GetVelroVelModelContext())
            {
                var tabEntity = new tabDettaglioMagazzino_Validazione();
                // The empty entity is attached first and filled afterwards. Because the object is
                // tracked, later changes to it are saved by SaveChanges.
                context.tabDettaglioMagazzino_Validazione.Add(tabEntity);
                result = context.GetNewId("dbo", "tabDettaglioMagazzino_Validazione", "ID");
                // The id must be stored on the DTO before FillDBfromDTO, which reads
                // source.Id.Value and copies it to the entity key.
                dtoEntity.Id = result.Value;

                FillDBfromDTO(dtoEntity, tabEntity);

                context.SaveChanges();
            }

            return result;
        }

        /// <summary>
        ///     Annulla la validazione del movimento.
        /// </summary>
        /// <param name="idTestataMovimento"></param>
        public void AnnullaValidazioneMovimento(int idTestataMovimento)
        {
            // Unlocks the header first and then deletes all of its validation rows. The header's
            // isValidato flag is left as it is.
            _movimentoMagazzinoService.UnLockMovimentoMagazzino(idTestataMovimento);
            RemoveByIdTestataMovimento(idTestataMovimento);
        }

        /// <summary>
        ///     Modifica nel db un DTOValidazioneMovimentoMagazzino con la relativa Primary Key.
        /// </summary>
        /// <param name="dtoEntity">Entità di tipo DTOValidazioneMovimentoMagazzino</param>
        public void Update(DTOValidazioneMovimentoMagazzino dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                // A new entity filled from the DTO. AddOrUpdate matches it to the stored row by
                // primary key, so every column is overwritten with the DTO values, including
                // defaults for null dates.
                var tab_AppobjectsJSon = new tabDettaglioMagazzino_Validazione();

                FillDBfromDTO(dtoEntity, tab_AppobjectsJSon);

                context.tabDettaglioMagazzino_Validazione.AddOrUpdate(tab_AppobjectsJSon);

                context.SaveChanges();
            }
        }

        /// <summary>
        ///     Inserisci o Aggiorna la lista dei DTOValidazioneMovimentoMagazzino.
        /// </summary>
        /// <param name="dtoEntities">Entità di tipo DTOValidazioneMovimentoMagazzino</param>
        public List<int> InsertOrUpdate(List<DTOValidazioneMovimentoMagazzino> dtoEntities)
        {
            // A null list returns null. An empty list returns an empty list and unlocks nothing.
            if (dtoEntities == null)
            {
                return null;
            }

            List<int> result = new List<int>();

            foreach (var dtoValidazioneMovimentoMagazzino in dtoEntities)
            {
                int? resultLocale = null;

                AnnotationValidation(dtoValidazioneMovimentoMagazzino);

                // Controllo se e' un Update o una Insert
                if (dtoValidazioneMovimentoMagazzino.Id != null)
                {
                    Update(dtoValidazioneMovimentoMagazzino);
                    resultLocale = dtoValidazioneMovimentoMagazzino.Id.Value;
                }
                else
                {
                    resultLocale = Insert(dtoValidazioneMovimentoMagazzino);
                }

                if (resultLocale != null)
                {
                    result.Add(resultLocale.Value);
                }
            }

            // After all rows are saved, only the first distinct IdTestata is unlocked. The list is
            // expected to hold rows of a single header.
            int? idTestata = dtoEntities.Select(x => x.IdTestata).Distinct().FirstOrDefault();
            if (idTestata != null) _movimentoMagazzinoService.UnLockMovimentoMagazzino(idTestata.Value);

            return result;
        }

        /// <summary>
        /// Marks a header as validated by the current user and, when the option is on, e-mails the
        /// differences. Called last in the save-and-confirm flow, after the transit transfer.
        /// </summary>
        private void ConfermaValidazioneMovimentoMagazzino(int idTestataMovimentoMagazzino)
        {
            using (var context = GetVelroVelModelContext())
            {
                // The user name comes from tabUtenti via the identifier's IdUtente. An unknown or
                // blank name stops the confirmation with code -18 before the header is touched.
                var user = context.tabUtenti.FirstOrDefault(x => x.IDUtente == OptionManagerIdentifier.IdUtente)?.Nome;
                if (string.IsNullOrEmpty(user))
                {
                    throw new FwkException(string.Format("Valorizzare l'utente o utente non valido. {0}", OptionManagerIdentifier.IdUtente), -18);
                }

                var tabTestataMovimentoMagazzino = context.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == idTestataMovimentoMagazzino);
                if (tabTestataMovimentoMagazzino == null)
                {
                    throw new FwkException(string.Format("Nessun movimento di magazzino trovato con idTestata = {0}. [tabTestateMagazzino]", idTestataMovimentoMagazzino), -40);
                }

                // These three fields are what the shared filter checks: once isValidato is true,
                // the header no longer appears among the movements to validate.
                tabTestataMovimentoMagazzino.ValidatoDa = user;
                tabTestataMovimentoMagazzino.ValidatoIl = DateTime.Now;
                tabTestataMovimentoMagazzino.isValidato = true;

                context.SaveChanges();

                // The e-mail is sent on its own thread after the header is saved, so a mail
                // failure cannot undo the validation. Errors there are only logged.
                if (OptionManagerService.DueRetailMobile_ValidazioneMovimentoMagazzino_EmailDifferenze_AbilitaInvio.OptionValue)
                {
                    new Thread(() =>
                    {
                        try
                        {
                            // Recipients come from a comma-separated option. For example,
                            // "a@x,b@y" gives two recipients, without trimming spaces.
                            List<string> destinatari = OptionManagerService.DueRetailMobile_ValidazioneMovimentoMagazzino_DestinatariEmailSepVirgola.OptionValue.Split(',').ToList();

                            // The SQL option is a format string whose {0} receives the header id.
                            // Its result is attached as Excel. The subject shows the document
                            // number and date in dd/MM/yyyy.
                            new MailService(OptionManagerIdentifier).SendEmailWithExcelAttachmentFromSql(string.Format(OptionManagerService.DueRetailMobile_ValidazioneMovimentoMagazzino_EmailDifferenze_SQLExcel.OptionValue, tabTestataMovimentoMagazzino.IdTestata),
                                destinatari,
                                string.Format("[DueMobileRetail] Differenze in validazione movimento di magazzino nr. {0} del {1}",
                                    tabTestataMovimentoMagazzino.NumeroDocumento.Value, tabTestataMovimentoMagazzino.DataDocumento.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture)),
                                "Vedere allegato.");
                        }
                        catch (Exception ex)
                        {
                            GlobalSettings.Log.Error("ValidazioneMovimentoMagazzinoService: Errore in invio e-mail.");
                            GlobalSettings.Log.Error(ex);
                        }
                    }).Start();
                }
            }
        }

        /// <summary>
        /// Returns null at once, both for a null list and after starting the work. Callers receive
        /// no ids, and any failure is only written to the log.
        /// </summary>
        public List<int> SalvaEConfermaValidazioneMovimentoMagazzino(List<DTOValidazioneMovimentoMagazzino> dtoValidazioneMovimentoMagazzinoList)
        {
            if (dtoValidazioneMovimentoMagazzinoList == null)
            {
                return null;
            }

            // Order matters. Rows are saved and the header unlocked, then the transit transfer is
            // created from the saved rows, and the header is marked validated last.
            var processThread = new Thread(() =>
            {
                try
                {
                    InsertOrUpdate(dtoValidazioneMovimentoMagazzinoList);

                    // First() throws on an empty list. The exception is caught below and logged,
                    // after InsertOrUpdate has already run.
                    var idTestataMovimentoMagazzino = dtoValidazioneMovimentoMagazzinoList.Select(x => x.IdTestata).Distinct().First();

                    if (idTestataMovimentoMagazzino == null)
                    {
                        throw new FwkException("L'idTestata deve essere valorizzato.", -70);
                    }

                    // Runs before the confirmation, so if creating the transfer throws, the header
                    // stays unvalidated while the rows remain saved.
                    CreaMovimentoViaggiante(dtoValidazioneMovimentoMagazzinoList);

                    ConfermaValidazioneMovimentoMagazzino(idTestataMovimentoMagazzino.Value);
                }
                catch (Exception ex)
                {
                    GlobalSettings.Log.Error("SalvaEConfermaValidazioneMovimentoMagazzino: Errore in validazione.");
                    GlobalSettings.Log.Error(ex);
                }
            });

            processThread.Start();

            return null;
        }

        /// <summary>
        ///     Crea il movimento viaggiante se necessario (i.e. il magazzino di destinazione del movimento principale è un magazzino viaggiante).
        /// </summary>
        public void CreaMovimentoViaggiante(List<DTOValidazioneMovimentoMagazzino> dtoValidazioneMovimentoMagazzinoList)
        {
            // Creates a transfer only when the validated movement's destination is the transit
            // warehouse of some other warehouse. Every other case returns without writing
            // anything.
            AnnotationValidation(dtoValidazioneMovimentoMagazzinoList);

            // The header id comes from the first distinct IdTestata. With an empty list this is
            // null and nothing happens.
            var idTestataMovimentoMagazzino = dtoValidazioneMovimentoMagazzinoList.Select(x => x.IdTestata).Distinct().FirstOrDefault();
            if (idTestataMovimentoMagazzino == null)
            {
                return;
            }

            var dtoMovimentoMagazzinoValidato = _movimentoMagazzinoService.GetById(idTestataMovimentoMagazzino.Value);
            if (dtoMovimentoMagazzinoValidato == null)
            {
                return;
            }

            // A null or -1 destination means there is no destination warehouse, so no transfer
            // applies.
            if (dtoMovimentoMagazzinoValidato.IdMagazzinoDestinazione == null || dtoMovimentoMagazzinoValidato.IdMagazzinoDestinazione == -1)
            {
                return;
            }

            // Looks for the warehouse whose transit warehouse is the movement's destination. That
            // warehouse receives the goods in the new transfer.
            var dtoMagazzino = _magazzinoService.GetByCondition(x => x.idMagazzinoViaggiante == dtoMovimentoMagazzinoValidato.IdMagazzinoDestinazione).FirstOrDefault();
            if (dtoMagazzino == null)
            {
                return;
            }

            // The transfer goes from the transit warehouse, which was the original destination, to
            // the warehouse that owns it.
            var idMagazzinoPartenza = dtoMovimentoMagazzinoValidato.IdMagazzinoDestinazione.Value;
	        var idMagazzinoDestinazione = dtoMagazzino.Id;


	        var dtoCausaleTrasferimentoMagazzini = _causaleService.GetCausaleTrasferimentoMagazzini(idMagazzinoPartenza, idMagazzinoDestinazione);
	        // The document register is looked up for the transfer causale in the current warehouse
	        // option, not in either warehouse of the transfer. The new number is drawn from that
	        // register.
	        var dtoBollettario = new BollettarioService(OptionManagerIdentifier).GetBollettario(new DTOSearchBollettario {idCausale = dtoCausaleTrasferimentoMagazzini.Id, idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue });
            var numeroDocumento = _bollettarioService.GetNuovoNumeroDocumento(dtoBollettario.ID, dtoCausaleTrasferimentoMagazzini.Id);

            int? idCliente;
            using (var context = GetVelroVelModelContext())
            {
                // The customer on the transfer comes from the mapping for this departure/arrival
                // pair. Without a mapping row, no transfer is written.
                idCliente = context.tabCausaliTrasferimentoAMagazzino.FirstOrDefault(x => x.idMagazzinoPartenza == idMagazzinoPartenza && x.idMagazzinoArrivo == idMagazzinoDestinazione)?.idCliente;
            }
            if (idCliente == null)
            {
                return;
            }

            // The header is built in memory and saved only after all lines are collected, so a
            // missing article or barcode aborts before anything is inserted.
            var dtoMovimentoMagazzino = new DTOMovimentoMagazzino
            {
                Id = _movimentoMagazzinoService.GetNewId(),
                IdCliente = idCliente,
                IdMagazzinoPartenza = idMagazzinoPartenza,
                IdMagazzinoDestinazione = idMagazzinoDestinazione,
                IdCausale = dtoCausaleTrasferimentoMagazzini.Id,
                NumeroDocumento = numeroDocumento,
                DataDocumento = DateTime.Today,
                NumDocRiferimento = string.Empty,
                DataDocRiferimento = string.Empty,
                NumeroDocumentoRiferimento = numeroDocumento.ToString(),
                NumeroFatturaRiferimento = string.Empty,
                DataFatturaRiferimento = null,
                IdListino = -999,
                Bollettario = dtoBollettario.Bollettario,
                IdOperatore = 0,
                IdPagamento = dtoMovimentoMagazzinoValidato.IdPagamento,
                Valuta = _clienteService.GetById(idCliente.Value)?.Valuta
            };

            // Line numbers start at 1 and keep increasing through the correction lines below.
            var rowCount = 0;

            foreach (var dtoValidazioneMovimentoMagazzino in dtoValidazioneMovimentoMagazzinoList)
            {
                // Each validation row must resolve to both an article and a barcode. Otherwise the
                // method throws code -33 or -32, and no transfer is saved.
                var dtoArticolo = _articoloService.GetByBarcode(dtoValidazioneMovimentoMagazzino.Barcode).FirstOrDefault();
                if (dtoArticolo == null)
                {
                    throw new FwkException(string.Format("Articolo non trovato. Id/Barcode: {0}", dtoValidazioneMovimentoMagazzino.Barcode), -33);
                }

                var dtoBarcode = _barcodeService.GetByBarcodeLight(dtoValidazioneMovimentoMagazzino.Barcode);
                if (dtoBarcode == null)
                {
                    throw new FwkException($"Il barcode {dtoValidazioneMovimentoMagazzino.Barcode} non esiste", -32);
                }

                var dtoAliquotaIva = _aliquotaIvaService.GetAliquota(dtoArticolo.Id);
                // The purchase price is computed for the barcode's article and variants at the
                // validated quantity. Precondition: QtaValidata must be set, because .Value throws
                // on null.
                var prezzoAcquisto = new PrezzoAcquistoRetailService(OptionManagerIdentifier).CalcolaPrezzoAcquisto(new DTOCalcolaPrezzoAcquisto { IdArticolo = dtoBarcode.IdArticolo, IdVariante1 = dtoBarcode.IdVariante1, IdVariante2 = dtoBarcode.IdVariante2, IdVariante3 = dtoBarcode.IdVariante3, Quantity = dtoValidazioneMovimentoMagazzino.QtaValidata.Value });

                // Each line moves the validated quantity out of the transit warehouse. Missing
                // purchase prices become 0.
                var dtoMovimentoMagazzinoDettaglio = new DTOMovimentoMagazzinoDettaglio
                {
                    IdDTOMovimentoMagazzino = dtoMovimentoMagazzino.Id,
                    IdMagazzino = idMagazzinoPartenza,
                    Riga = ++rowCount,
                    Barcode = dtoValidazioneMovimentoMagazzino.Barcode,
                    IdArticolo = dtoArticolo.Id,
                    Descrizione = dtoArticolo.Descrizione,
                    UM = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
                    AliquotaIva = (double)dtoAliquotaIva.AliquotaIva,
                    CodiceIva = dtoAliquotaIva.Codice,
                    Quantita = dtoValidazioneMovimentoMagazzino.QtaValidata.Value,
                    CostoImponibile = (double)(prezzoAcquisto.PrezzoImponibileUnitario ?? 0),
                    CostoImporto = (double)(prezzoAcquisto.PrezzoLordoUnitario ?? 0),
                    CostoCodiceIva = prezzoAcquisto.CodiceIva,
                    CostoSconto1 = (double)prezzoAcquisto.Sconto1,
                    CostoSconto2 = (double)prezzoAcquisto.Sconto2,
                    CostoSconto3 = (double)prezzoAcquisto.Sconto3,
                    CostoSconto4 = (double)prezzoAcquisto.Sconto4,
                    UM2 = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
                    Volume = dtoArticolo.Volume,
                    Peso = dtoArticolo.Peso,
                    Quantita2 = dtoValidazioneMovimentoMagazzino.QtaValidata.Value,
                    Note = null,
                    ScontiPersonalizzati = "0"
                };

                dtoMovimentoMagazzino.DTOMovimentoMagazzinoDettagli.Add(dtoMovimentoMagazzinoDettaglio);
            }

            // The header and its lines are inserted together here. The correction step below runs
            // only when the option is exactly 1.
            _movimentoMagazzinoService.Insert(dtoMovimentoMagazzino);

            // 2017/01/23: Richiesta da sviluppo-mobile Rettifica il documento inserito in validazione 
	        if (OptionManagerService?.RettificaDocumentoDaValidazione?.OptionValue != 1) return;

			// Barcodes already compared, so each barcode gets at most one correction line.
			var barcodes = new List<string>(); // Crea una lista di barcode per controllare le quantità validate e quelle inserite

            // This step is reached only after a transfer was created, because every earlier exit
            // returns from the method.
            foreach (var dtoValidazioneMovimentoMagazzino in dtoValidazioneMovimentoMagazzinoList.OrderBy(x => x.IdTestata))
            {
                // Escludo dal controllo tutti gli articoli che hanno già un controllo valido.
                if (barcodes.Any(x => x == dtoValidazioneMovimentoMagazzino.Barcode))
                {
                    continue;
                }

                // Totals every validated quantity for this barcode in the list. For example, rows
                // of 3 and 2 give 5.
                var qtaValidataSumByBarcode = dtoValidazioneMovimentoMagazzinoList.Where(x => x.Barcode == dtoValidazioneMovimentoMagazzino.Barcode).Sum(x => x.QtaValidata);

                // Totals the quantities already on the original document's lines for this barcode.
                var qtaInseritaSumByBarcode = _movimentoMagazzinoDettaglioService.GetByCondition(x => x.Barcode == dtoValidazioneMovimentoMagazzino.Barcode && x.IdTestata == dtoValidazioneMovimentoMagazzino.IdTestata.Value).Sum(x => x.Quantita);

                // Itemizzo la lista dei barcode controllati
                barcodes.Add(dtoValidazioneMovimentoMagazzino.Barcode);

                // Se e' presente una quantita' differente vuol dire che va inserita la rettifica
                if (qtaValidataSumByBarcode != qtaInseritaSumByBarcode)
                {
                    // Unlike the transfer lines, a missing article or barcode does not throw here.
                    // An empty DTO is used instead, so its default values flow into the line.
                    var dtoArticolo = _articoloService.GetByBarcode(dtoValidazioneMovimentoMagazzino.Barcode).FirstOrDefault() ?? new DTOArticolo();

                    var dtoBarcode = _barcodeService.GetByBarcodeLight(dtoValidazioneMovimentoMagazzino.Barcode) ?? new DTOBarcode();

                    var dtoAliquotaIva = _aliquotaIvaService.GetAliquota(dtoArticolo.Id);

                    var prezzoAcquisto = new PrezzoAcquistoRetailService(OptionManagerIdentifier).CalcolaPrezzoAcquisto(new DTOCalcolaPrezzoAcquisto { IdArticolo = dtoBarcode.IdArticolo, IdVariante1 = dtoBarcode.IdVariante1, IdVariante2 = dtoBarcode.IdVariante2, IdVariante3 = dtoBarcode.IdVariante3, Quantity = qtaValidataSumByBarcode.Value });

                    // The correction line is added to the validated document itself, in that
                    // document's departure warehouse.
                    var dtoMovimentoMagazzinoDettaglioRettifica = new DTOMovimentoMagazzinoDettaglio
                    {
                        IdDTOMovimentoMagazzino = dtoValidazioneMovimentoMagazzino.IdTestata.Value,
                        IdMagazzino = dtoMovimentoMagazzinoValidato.IdMagazzinoPartenza,
                        Riga = ++rowCount,
                        Barcode = dtoValidazioneMovimentoMagazzino.Barcode,
                        IdArticolo = dtoArticolo.Id,
                        Descrizione = dtoArticolo.Descrizione,
                        UM = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
                        AliquotaIva = (double)dtoAliquotaIva.AliquotaIva,
                        CodiceIva = dtoAliquotaIva.Codice,
                        Quantita = (qtaValidataSumByBarcode.Value - qtaInseritaSumByBarcode),
                        CostoImponibile = (double)(prezzoAcquisto.PrezzoImponibileUnitario ?? 0),
                        CostoImporto = (double)(prezzoAcquisto.PrezzoLordoUnitario ?? 0),
                        CostoCodiceIva = prezzoAcquisto.CodiceIva,
                        CostoSconto1 = (double)prezzoAcquisto.Sconto1,
                        CostoSconto2 = (double)prezzoAcquisto.Sconto2,
                        CostoSconto3 = (double)prezzoAcquisto.Sconto3,
                        CostoSconto4 = (double)prezzoAcquisto.Sconto4,
                        UM2 = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
                        Volume = dtoArticolo.Volume,
                        Peso = dtoArticolo.Peso,
                        Quantita2 = (qtaValidataSumByBarcode.Value - qtaInseritaSumByBarcode),
                        Note = "Rettifica da Validazione merce",
                        ScontiPersonalizzati = "0"
                    };

                    // The new detail id is kept, so a mirror line on the referenced document can
                    // point back to it.
                    int? idTabMovNew = _movimentoMagazzinoDettaglioService.Insert(dtoMovimentoMagazzinoDettaglioRettifica);

                    int? idTestaMovOrigine = null;

                    using (var context = GetVelroVelModelContext())
                    {
                        // Reads the header this document refers to, if there is one.
                        idTestaMovOrigine = context.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == dtoValidazioneMovimentoMagazzino.IdTestata.Value).IdTestataRiferimento;
                    }

                    // When a referenced header exists, the same correction is copied onto it in
                    // the transit warehouse. It is linked through IdDettaglioRiferimento and
                    // inserted with InsertNoRecursive.
                    if (idTestaMovOrigine != null)
                    {
                        dtoMovimentoMagazzinoDettaglioRettifica.IdDTOMovimentoMagazzino = idTestaMovOrigine;
                        dtoMovimentoMagazzinoDettaglioRettifica.IdMagazzino = idMagazzinoPartenza;
                        dtoMovimentoMagazzinoDettaglioRettifica.IdDettaglioRiferimento = idTabMovNew;
                        _movimentoMagazzinoDettaglioService.InsertNoRecursive(dtoMovimentoMagazzinoDettaglioRettifica);
                    }
                }
            }
        }

        /// <summary>
        /// Rimuove tutti tabDettaglioMagazzino_Validazione tramite l'idTestataMovimento
        /// </summary>
        /// <param name="idTestataMovimento"></param>
        private void RemoveByIdTestataMovimento(int idTestataMovimento)
        {
            using (var context = GetVelroVelModelContext())
            {
                // Deletes every validation row of the header in one save. A header with no rows
                // saves nothing.
                context.tabDettaglioMagazzino_Validazione.RemoveRange(context.tabDettaglioMagazzino_Validazione.Where(x => x.Idtestata == idTestataMovimento));

                context.SaveChanges();
            }
        }

	    /// <summary>
	    /// Builds the predicate shared by all listing methods. Optional search fields are combined
	    /// with AND, and each name search becomes an OR over the ids it finds. The unvalidated,
	    /// causale and warehouse restrictions are always added.
	    /// </summary>
	    private ExpressionStarter<tabTestateMagazzino> GetFilterByDTOSearchValidazioneMovimentoMagazzino(DTOSearchValidazioneMovimentoMagazzino dtoSearchValidazioneMovimentoMagazzino)
	    {
			// A null search DTO is allowed. Every access uses ?. so only the fixed restrictions
			// apply.
			var predMovimentiDaValidare = PredicateBuilder.New<tabTestateMagazzino>();

		    // Se viene passata una ragione sociale 1/2 (Cliente/Fornitore) si va a filtrare sopra l'anagrafica e non sulla testata
			if (!string.IsNullOrEmpty(dtoSearchValidazioneMovimentoMagazzino?.RagioneSociale1Cliente))
		    {
			    var predPerTrovareClienteInTestataConIdCliente = PredicateBuilder.New<tabTestateMagazzino>();

                // Names are matched with Contains on the customer registry, and each match adds
                // IdCliente == id with OR.
                List<DTOCliente> listaDTOClienti = _clienteService.GetByCondition(x => x.RagioneSociale1.Contains(dtoSearchValidazioneMovimentoMagazzino.RagioneSociale1Cliente), (DTOConnToken)null).ToList();

                predPerTrovareClienteInTestataConIdCliente = listaDTOClienti.Aggregate(predPerTrovareClienteInTestataConIdCliente,
                    (current, dtoCliente) => current.Or(x => x.IdCliente == dtoCliente.Id));

                // Appendo tutta la lista degli id cliente nella query ma solo se viene trovato almeno 1 cliente, altrimenti la query va in errore
                if (listaDTOClienti.Any())
                {
                    // The result is not reassigned. ExpressionStarter keeps the combined predicate
                    // itself, as in the other unassigned And calls below.
                    predMovimentiDaValidare.And(predPerTrovareClienteInTestataConIdCliente);
                }
            }
			else if (!string.IsNullOrEmpty(dtoSearchValidazioneMovimentoMagazzino?.RagioneSociale2Cliente))
			{
				var predPerTrovareClienteInTestataConIdCliente = PredicateBuilder.New<tabTestateMagazzino>();

				List<DTOCliente> listaDTOClienti = _clienteService.GetByCondition(x => x.RagioneSociale2.Contains(dtoSearchValidazioneMovimentoMagazzino.RagioneSociale2Cliente), (DTOConnToken)null).ToList();

				predPerTrovareClienteInTestataConIdCliente = listaDTOClienti.Aggregate(predPerTrovareClienteInTestataConIdCliente,
					(current, dtoCliente) => current.Or(x => x.IdCliente == dtoCliente.Id));

				// Appendo tutta la lista degli id cliente nella query ma solo se viene trovato almeno 1 cliente, altrimenti la query va in errore
				if (listaDTOClienti.Any())
				{
					predMovimentiDaValidare.And(predPerTrovareClienteInTestataConIdCliente);
				}
			}

			// Se viene passata una ragione sociale 1/2 (Cliente/Fornitore) si va a filtrare sopra l'anagrafica e non sulla testata
			if (!string.IsNullOrEmpty(dtoSearchValidazioneMovimentoMagazzino?.RagioneSociale1Fornitore))
			{
				var predPerTrovareClienteInTestataConIdCliente = PredicateBuilder.New<tabTestateMagazzino>();

				List<DTOFornitore> listaDTOClienti = _fornitoreService.GetByCondition(x => x.RagioneSociale1.Contains(dtoSearchValidazioneMovimentoMagazzino.RagioneSociale1Fornitore), (DTOConnToken)null).ToList();

				predPerTrovareClienteInTestataConIdCliente = listaDTOClienti.Aggregate(predPerTrovareClienteInTestataConIdCliente,
					(current, dtoCliente) => current.Or(x => x.IdCliente == dtoCliente.Id));

				// Appendo tutta la lista degli id cliente nella query ma solo se viene trovato almeno 1 cliente, altrimenti la query va in errore
				if (listaDTOClienti.Any())
				{
					predMovimentiDaValidare.And(predPerTrovareClienteInTestataConIdCliente);
				}
			}
			else if (!string.IsNullOrEmpty(dtoSearchValidazioneMovimentoMagazzino?.RagioneSociale2Fornitore))
			{
				var predPerTrovareClienteInTestataConIdCliente = PredicateBuilder.New<tabTestateMagazzino>();

				List<DTOFornitore> listaDTOClienti = _fornitoreService.GetByCondition(x => x.RagioneSociale2.Contains(dtoSearchValidazioneMovimentoMagazzino.RagioneSociale2Fornitore), (DTOConnToken)null).ToList();

				predPerTrovareClienteInTestataConIdCliente = listaDTOClienti.Aggregate(predPerTrovareClienteInTestataConIdCliente,
					(current, dtoCliente) => current.Or(x => x.IdCliente == dtoCliente.Id));

				// Appendo tutta la lista degli id cliente nella query ma solo se viene trovato almeno 1 cliente, altrimenti la query va in errore
				if (listaDTOClienti.Any())
				{
					predMovimentiDaValidare.And(predPerTrovareClienteInTestataConIdCliente);
				}
			}

			// The movement barcode is compared exactly with the header's IdentificativoCliente.
			if (!string.IsNullOrEmpty(dtoSearchValidazioneMovimentoMagazzino?.BarcodeMovimentoMagazzino))
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.IdentificativoCliente == dtoSearchValidazioneMovimentoMagazzino.BarcodeMovimentoMagazzino);
			}

			if (dtoSearchValidazioneMovimentoMagazzino?.IdDTOCliente != null)
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.IdCliente == dtoSearchValidazioneMovimentoMagazzino.IdDTOCliente);
			}

			if (dtoSearchValidazioneMovimentoMagazzino?.IdDTODestinazione != null)
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.IdDestinazione == dtoSearchValidazioneMovimentoMagazzino.IdDTODestinazione);
			}

			// The supplier id is also matched against IdCliente. A search with both a customer and
			// a supplier therefore needs them to be the same id.
			if (dtoSearchValidazioneMovimentoMagazzino?.IdDTOFornitore != null)
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.IdCliente == dtoSearchValidazioneMovimentoMagazzino.IdDTOFornitore);
			}

			if (dtoSearchValidazioneMovimentoMagazzino?.NumeroDocumento != null)
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.NumeroDocumento == dtoSearchValidazioneMovimentoMagazzino.NumeroDocumento);
			}

			if (dtoSearchValidazioneMovimentoMagazzino?.IdDTOCausale != null)
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.IdCausale == dtoSearchValidazioneMovimentoMagazzino.IdDTOCausale);
			}

			if (dtoSearchValidazioneMovimentoMagazzino?.DataDocumento != null)
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.DataDocumento == dtoSearchValidazioneMovimentoMagazzino.DataDocumento);
			}

			if (dtoSearchValidazioneMovimentoMagazzino?.NumeroDDTRiferimento != null)
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.NumeroDocumentoRiferimento == dtoSearchValidazioneMovimentoMagazzino.NumeroDDTRiferimento);
			}

			if (dtoSearchValidazioneMovimentoMagazzino?.DataDDTDocumento != null)
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.DataDocumentoRiferimento == dtoSearchValidazioneMovimentoMagazzino.DataDDTDocumento);
			}

			if (dtoSearchValidazioneMovimentoMagazzino?.NumeroFatturaRiferimento != null)
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.NumeroFatturaRiferimento == dtoSearchValidazioneMovimentoMagazzino.NumeroFatturaRiferimento);
			}

			if (dtoSearchValidazioneMovimentoMagazzino?.DataFatturaRiferimento != null)
			{
				predMovimentiDaValidare = predMovimentiDaValidare.And(x => x.DataFatturaRiferimento == dtoSearchValidazioneMovimentoMagazzino.DataFatturaRiferimento);
			}

			// Visualizzo solo i movimenti da validare
			predMovimentiDaValidare.And(x => x.isValidato == null || x.isValidato == false);

			if (!string.IsNullOrWhiteSpace(dtoSearchValidazioneMovimentoMagazzino?.RicercaGenerica))
			{
				// Splits on single spaces and lowercases each term. For example, "Rossi Srl" gives
				// ["rossi","srl"].
				List<string> searchTerms = dtoSearchValidazioneMovimentoMagazzino.RicercaGenerica.Split(' ').ToList().ConvertAll(x => x.ToLower());

				// Starts from true, so the name and barcode alternatives are combined with OR.
				var predTrovaClienteInTestataConIdCliente = PredicateBuilder.New<tabTestateMagazzino>(true);

				// First pass: the whole lowercased text as a substring of either company name.
				List<DTOCliente> listaDTOClienti = _clienteService.GetByCondition(s => s.RagioneSociale1.Contains(dtoSearchValidazioneMovimentoMagazzino.RicercaGenerica.ToLower()) || s.RagioneSociale2.Contains(dtoSearchValidazioneMovimentoMagazzino.RicercaGenerica.ToLower()), (DTOConnToken)null).ToList();

				// due implementazioni per la ricerca
				if (!listaDTOClienti.Any())
				{
					listaDTOClienti =
						_clienteService.GetByCondition(s => searchTerms.Any(srch => s.RagioneSociale1.ToLower().Contains(srch)) || searchTerms.Any(srch => s.RagioneSociale2.ToLower().Contains(srch)), (DTOConnToken)null).ToList();
				}

				// Controllo se viene trovato almeno 1 cliente
				predTrovaClienteInTestataConIdCliente = listaDTOClienti.Aggregate(predTrovaClienteInTestataConIdCliente,
					(current, dtoCliente) => current.Or(x => x.IdCliente == dtoCliente.Id));

				// Suppliers are searched with the same two passes, and their ids are added to the
				// same OR.
				List<DTOFornitore> listaDTOFornitori = _fornitoreService.GetByCondition(s => s.RagioneSociale1.Contains(dtoSearchValidazioneMovimentoMagazzino.RicercaGenerica.ToLower()) || s.RagioneSociale2.Contains(dtoSearchValidazioneMovimentoMagazzino.RicercaGenerica.ToLower()), (DTOConnToken)null).ToList();

				// due implementazioni per la ricerca
				if (!listaDTOFornitori.Any())
				{
					listaDTOFornitori =
						_fornitoreService.GetByCondition(s => searchTerms.Any(srch => s.RagioneSociale1.ToLower().Contains(srch)) || searchTerms.Any(srch => s.RagioneSociale2.ToLower().Contains(srch)), (DTOConnToken)null).ToList();
				}

				// Controllo se viene trovato almeno 1 cliente
				predTrovaClienteInTestataConIdCliente = listaDTOFornitori.Aggregate(predTrovaClienteInTestataConIdCliente,
					(current, dtoCliente) => current.Or(x => x.IdCliente == dtoCliente.Id));

				// Aggiunge la ricerca per barcode + id cliente oppure fornitore
				predTrovaClienteInTestataConIdCliente = predTrovaClienteInTestataConIdCliente.Or(s => searchTerms.Any(srch => s.IdentificativoCliente.ToLower().Contains(srch)));

				predMovimentiDaValidare = predMovimentiDaValidare.And(predTrovaClienteInTestataConIdCliente);
			}

			// Filtro sulle causali da validare
			var dtoCausaliDaValidare = _causaleService.GetByCondition(x => x.IsCausaleDaValidare == true);

			var idCausali = dtoCausaliDaValidare.Select(x => x.Id);

			predMovimentiDaValidare.And(x => idCausali.Contains(x.IdCausale.Value));

			// Filtro solo per i documenti nel magazzino corrente dell'utente
			var predMovimentiDaValidareFilterByMagazzinoVisualizzabile = PredicateBuilder.New<tabTestateMagazzino>(true);

			// The current warehouse option is visible both as departure and as destination.
			predMovimentiDaValidareFilterByMagazzinoVisualizzabile.Or(x => x.IdMagazzinoPartenza == OptionManagerService.IdMagazzinoCorrente.OptionValue || x.IdMagazzinoDestinazione == OptionManagerService.IdMagazzinoCorrente.OptionValue);

			// Filtro su magazzini virtuali
			var dtoMagazzinoCorrente = _magazzinoService.GetMagazzinoCorrente();
			// Without a current warehouse record, only the current warehouse id counts as visible.
			if (dtoMagazzinoCorrente == null)
				return predMovimentiDaValidare.And(predMovimentiDaValidareFilterByMagazzinoVisualizzabile);

			// The current warehouse's storage and transit warehouses, when set, are visible too,
			// again as either departure or destination.
			if (dtoMagazzinoCorrente.idMagazzinoStockaggio != null)
				predMovimentiDaValidareFilterByMagazzinoVisualizzabile.Or(x => x.IdMagazzinoPartenza == dtoMagazzinoCorrente.idMagazzinoStockaggio || x.IdMagazzinoDestinazione == dtoMagazzinoCorrente.idMagazzinoStockaggio);

			if (dtoMagazzinoCorrente.idMagazzinoViaggiante != null)
				predMovimentiDaValidareFilterByMagazzinoVisualizzabile.Or(x => x.IdMagazzinoPartenza == dtoMagazzinoCorrente.idMagazzinoViaggiante || x.IdMagazzinoDestinazione == dtoMagazzinoCorrente.idMagazzinoViaggiante);

			return predMovimentiDaValidare.And(predMovimentiDaValidareFilterByMagazzinoVisualizzabile);
		}
    }
}
