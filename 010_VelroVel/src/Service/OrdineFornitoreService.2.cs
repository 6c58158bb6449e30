/*
 * Manages supplier order headers and runs the picking flow that turns scanned goods into warehouse
 * movements. Headers are mapped to and from DTOOrdineFornitore, inserted together with their rows,
 * deleted together with their rows, and their totals are recomputed from the rows. In the picking
 * flow, orders are first locked for a user. Scanned barcodes are then spread over the open rows as
 * picking records. ConfermaOrdiniFornitore sets those records to state 1 and unlocks the orders.
 * EvasioneOrdiniFornitorePicking then splits each row per picked barcode, writes one movement per
 * supplier and warehouse, and sets the records to state 2. Most methods open a short-lived model
 * context of their own, while the Context property holds flags that FillDTOfromDB reads while
 * loading.
 */
using LinqKit;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic;
using VelroVel.DTO;
using VelroVel.DTO.Documento;
using VelroVel.ORM;
using System.Reflection;
using VelroVel.CrystalReport;
using VelroVel.Service.Documento.BarcodeProcessor;
using VelroVel.Service.OrdineFornitore;
using VelroVel.Service.Prodotto;
using static VelroVel.DTO.EnumeratoriDTO;
using static VelroVel.ORM.Extensions;
using VelroVel.DTO.Documenti;
using VelroVel.Service.Documento;

namespace VelroVel.Service
{
    using VelroVel.DTO;
    using VelroVel.Service.Importo;

    public partial class OrdineFornitoreService : BaseService<DTOOrdineFornitore, tabTestateOrdiniFornitore, OrdineFornitoreContext>, IOrdineFornitoreService, IService<DTOOrdineFornitore>, IDocument, IBarcode
    {
        #region "Proprietà"

        public UserMessageHandler UserMessage;

        public UserMessageHandler WarningMessage;

        /// <summary>
        /// Helper services are built in both constructors from the same OptionManagerIdentifier and
        /// reused by the methods below. Some methods still create fresh service instances, for
        /// example when a different context is needed.
        /// </summary>
        private readonly FornitoreService _fornitoreService;

        private readonly OrdineFornitoreDettaglioService _ordineFornitoreDettaglioService;

        /// <summary>
        /// Reads and writes the picking records that ScaricaQtaPicking and ValidaBarcodePicking
        /// insert, one per scanned barcode and order row.
        /// </summary>
        private readonly OrdineFornitoreDettaglioPickingService _ordineFornitoreDettaglioPickingService;

        private readonly ProdottoService _prodottoService;

        private readonly PermessoService _permessoService;

        private readonly CausaleService _causaleService;

        private readonly StampanteService _stampanteService;

        private readonly MagazzinoService _magazzinoService;

        private readonly BarcodeService _barcodeService;

        /// <summary>
        /// Supplies the default bollettario used by FillDBfromDTO and the next document number used
        /// by CreaDocumentoFromCollo.
        /// </summary>
        private readonly BollettarioService _bollettarioService;

        private readonly ArticoloService _articoloService;

        private readonly AliquotaIvaService _aliquotaIvaService;

        private readonly CommonServices _commonService;

        /// <summary>
        /// Implementatzione dell'evento passo di operazione.
        /// </summary>
        public event DelegateOperationStep Step;

        /// <summary>
        /// Start and End frame a long operation. EvasioneOrdiniFornitorePicking raises Start after
        /// its input checks, but raises End only when it runs to completion, not on an early return
        /// or an exception.
        /// </summary>
        public event DelegateOperationStart Start;

        public event DelegateOperationEnd End;

        /// <summary>
        /// Static logger for the declaring type. Here, only the catch block in
        /// EvasioneOrdiniFornitorePicking writes to it.
        /// </summary>
        private static readonly ILog Log4Net = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion "Proprietà"

        #region "Eventi"

        /// <summary>
        /// Avvia un evento generico
        /// </summary>
        /// <param name="info">Messaggio da visualizzare</param>
        /// <param name="step">Default 0. Utilizzare solo da passo di progress bar</param>
        protected virtual void OnStep(string info, int step)
        {
            // With no subscriber the step is dropped. EvasioneOrdiniFornitorePicking passes a
            // counter that grows by one on each call, so a progress bar receives 1, 2, 3 and so
            // on.
            Step?.Invoke(info, step);
        }

        protected virtual void OnStart(string info)
        {
            Start?.Invoke(info);
        }

        protected virtual void OnEnd(string info)
        {
            End?.Invoke(info);
        }

        #endregion "Eventi"

        #region "Totali"

        /// <summary>
        /// Recomputes TotImporto, TotImponibile and TotIva of a header from its rows and saves
        /// them. A missing header, or one with no rows, is left untouched.
        /// </summary>
        public void AggiornaTotaliTestata(int idTestata)
        {
            using (var context = GetVelroVelModelContext())
            {
                var testataOrdine = context.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == idTestata);
                if (testataOrdine == null)
                    return;

                // GroupBy on a constant folds every row of the order into one group, so all three
                // sums run in a single query. Each SQL sum can be null, and ?? 0 turns that into
                // 0. Example: rows with (TotaleNettoSconto 122, Imponibile 100) and (61, 50) give
                // TotImporto 183, TotImponibile 150 and TotIva 33.
                var totali = context.tabDettaglioOrdiniFornitore.Where(p => p.idOrdine == idTestata).GroupBy(p => 1).Select(g => new
                {
                    TotImporto = g.Sum(x => x.TotaleNettoSconto) ?? 0,
                    TotImponibile = g.Sum(x => x.Imponibile) ?? 0,
                    TotIva = g.Sum(x => x.TotaleNettoSconto - x.Imponibile) ?? 0,
                }).FirstOrDefault();

                // With no rows there is no group and totali is null. An order without rows
                // therefore keeps the totals it already had instead of being reset to zero.
                if (totali == null)
                    return;

                testataOrdine.TotImponibile = totali.TotImponibile;
                testataOrdine.TotImporto = totali.TotImporto;
                testataOrdine.TotIva = totali.TotIva;
                // The entity is already tracked from the query. Marking it Modified makes
                // SaveChanges write every column of the header, not only the three totals.
                context.Entry(testataOrdine).State = EntityState.Modified;
                context.SaveChanges();
            }
        }

        #endregion "Totali"

        #region "Constructors"

        /// <summary>
        /// Il service non referenzia il contesto.
        /// </summary>
        /// <param name="optionManagerIdentifier">Contiene dati generali dell'applicazione in uso.</param>
        public OrdineFornitoreService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            // The helper services are created from the options only; the base class receives no
            // context in this variant.
            _fornitoreService = new FornitoreService(optionManagerIdentifier);
            _ordineFornitoreDettaglioService = new OrdineFornitoreDettaglioService(optionManagerIdentifier);
            _ordineFornitoreDettaglioPickingService = new OrdineFornitoreDettaglioPickingService(optionManagerIdentifier);
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _permessoService = new PermessoService(optionManagerIdentifier);
            _causaleService = new CausaleService(optionManagerIdentifier);
            _stampanteService = new StampanteService(optionManagerIdentifier);
            _magazzinoService = new MagazzinoService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _commonService = new CommonServices(optionManagerIdentifier);
        }

        /// <summary>
        /// Il servizio referenzia il contesto passato in ingresso.
        /// </summary>
        /// <param name="optionManagerIdentifier">Contiene dati generali dell'applicazione in uso.</param>
        /// <param name="tcontext">Contesto.</param>
        public OrdineFornitoreService(OptionManagerIdentifier optionManagerIdentifier, OrdineFornitore.OrdineFornitoreContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            // This variant hands tcontext to the base class. FillDTOfromDB reads its flags (detail
            // rows, warehouse, supplier) while loading, which is how
            // OrdineFornitoreEvasioneDaPicking gets orders with their rows and picking records.
            _fornitoreService = new FornitoreService(optionManagerIdentifier);
            _ordineFornitoreDettaglioPickingService = new OrdineFornitoreDettaglioPickingService(optionManagerIdentifier);
            _ordineFornitoreDettaglioService = new OrdineFornitoreDettaglioService(optionManagerIdentifier);
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _permessoService = new PermessoService(optionManagerIdentifier);
            _causaleService = new CausaleService(optionManagerIdentifier);
            _stampanteService = new StampanteService(optionManagerIdentifier);
            _magazzinoService = new MagazzinoService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _commonService = new CommonServices(optionManagerIdentifier);
        }

        #endregion Constructors

        #region "Protected"

        /// <summary>
        /// Copies the header fields onto the table row and replaces most nulls with defaults: Stato
        /// 'A', Cambio 1.0, Valuta '€', discounts 0, idListino -999, creation and update times set
        /// to now. The bollettario falls back to the default one and the warehouse to the current
        /// one from the options. IdOrdine is not set here; Insert assigns it before calling.
        /// </summary>
        public override void FillDBfromDTO(DTOOrdineFornitore source, tabTestateOrdiniFornitore destination)
        {
            destination.BarcodeDocumento = source.BarcodeDocumento;
            destination.Data = source.Data;
            destination.IdFornitore = source.IdFornitore;
            destination.Stato = source.Stato ?? "A";
            destination.idPagamento = source.IdPagamento;
            destination.riferimentoDocFornitore = source.RiferimentoDocFornitore ?? string.Empty;
            destination.numeroDocumento = source.NumeroDocumento;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? DateTime.Now;
            // Only the date part is kept, so any time of day is dropped before saving. A missing
            // arrival date becomes today.
            destination.DataArrivo = source.DataArrivo?.Date ?? DateTime.Today; //il salvataggio della data è con l'ora
            destination.Locked = source.Locked ?? string.Empty;
            destination.Referente = source.Referente ?? string.Empty;
            destination.Note = source.Note ?? string.Empty;
            destination.Note2 = source.Note2 ?? string.Empty;
            destination.idListino = source.IdListino ?? -999;
            destination.IdScontoListini = source.IdScontoListini ?? 1;
            destination.sconto1 = source.Sconto1 ?? 0.0;
            destination.sconto2 = source.Sconto2 ?? 0.0;
            destination.sconto3 = source.Sconto3 ?? 0.0;
            destination.sconto4 = source.Sconto4 ?? 0.0;
            destination.ForzaListinoTestata = source.ForzaListinoTestata ?? false;
            destination.Mittente = source.Mittente ?? string.Empty;
            destination.FaxFornitore = source.FaxFornitore;
            destination.Bollettario = source.Bollettario ?? _bollettarioService.GetBollettarioPredefinito()?.Bollettario;
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.EMail = source.EMail;
            destination.TotImponibile = source.TotImponibile ?? 0.0;
            destination.TotImporto = source.TotImporto ?? 0.0;
            destination.TotIva = source.TotIva ?? 0.0;
            destination.idMagazzino = source.IdMagazzino ?? OptionManagerService.IdMagazzinoCorrente.OptionValue;
            destination.IdOrdineU88 = source.IdOrdineU88 ?? 1;
            destination.DataCreaz_Stampa = source.DataCreaz_Stampa;
            destination.DataAgg_Stampa = source.DataAgg_Stampa;
            destination.DataCreaz_Mail = source.DataCreaz_Mail;
            destination.DataAgg_Mail = source.DataAgg_Mail;
            destination.Cambio = source.Cambio ?? 1.0;
            destination.idVettore = source.IdVettore ?? 0;
            destination.NoteVettore = source.NoteVettore ?? string.Empty;
            destination.PORTO = source.Porto ?? string.Empty;
            destination.Volume = source.Volume ?? 0.0;
            destination.PesoNetto = source.PesoNetto ?? 0.0;
            destination.PesoLordo = source.PesoLordo ?? 0.0;
            destination.isAccorpaSconti = source.IsAccorpaSconti ?? false;
            destination.valuta = source.Valuta ?? "€";
            destination.Stagione_Periodicita = source.Stagione_Periodicita;
            destination.idEsportazioneSAP = source.IdEsportazioneSAP;
            destination.CAP = source.CAP ?? string.Empty;
        }

        /// <summary>
        /// Copies the columns back into the DTO and trims Locked; a null Locked leaves the DTO
        /// value as it was. After the plain copy, related data is loaded according to the Context
        /// flags. The method always returns true.
        /// </summary>
        public override bool FillDTOfromDB(tabTestateOrdiniFornitore origine, DTOOrdineFornitore destinazione)
        {
            destinazione.Id = origine.IdOrdine;
            destinazione.BarcodeDocumento = origine.BarcodeDocumento;
            destinazione.Data = origine.Data;
            destinazione.IdFornitore = origine.IdFornitore;
            destinazione.Stato = origine.Stato;
            destinazione.IdPagamento = origine.idPagamento;
            destinazione.RiferimentoDocFornitore = origine.riferimentoDocFornitore;
            destinazione.NumeroDocumento = origine.numeroDocumento;
            destinazione.DataCreaz = origine.DataCreaz;
            destinazione.OraCreaz = origine.OraCreaz;
            destinazione.DataArrivo = origine.DataArrivo;
            if (origine.Locked != null) destinazione.Locked = origine.Locked.Trim();
            destinazione.Referente = origine.Referente;
            destinazione.Note = origine.Note;
            destinazione.Note2 = origine.Note2;
            destinazione.IdListino = origine.idListino;
            destinazione.IdScontoListini = origine.IdScontoListini;
            destinazione.Sconto1 = origine.sconto1;
            destinazione.Sconto2 = origine.sconto2;
            destinazione.Sconto3 = origine.sconto3;
            destinazione.Sconto4 = origine.sconto4;
            destinazione.ForzaListinoTestata = origine.ForzaListinoTestata;
            destinazione.Mittente = origine.Mittente;
            destinazione.FaxFornitore = origine.FaxFornitore;
            destinazione.Bollettario = origine.Bollettario;
            destinazione.DataAgg = origine.dataAgg;
            destinazione.UtenteUltimoAccesso = origine.UtenteUltimoAccesso;
            destinazione.EMail = origine.EMail;
            destinazione.TotImponibile = origine.TotImponibile;
            destinazione.TotImporto = origine.TotImporto;
            destinazione.TotIva = origine.TotIva;
            destinazione.IdMagazzino = origine.idMagazzino;
            destinazione.IdOrdineU88 = origine.IdOrdineU88;
            destinazione.DataCreaz_Stampa = origine.DataCreaz_Stampa;
            destinazione.DataAgg_Stampa = origine.DataAgg_Stampa;
            destinazione.DataCreaz_Mail = origine.DataCreaz_Mail;
            destinazione.DataAgg_Mail = origine.DataAgg_Mail;
            destinazione.Cambio = origine.Cambio;
            destinazione.IdVettore = origine.idVettore;
            destinazione.NoteVettore = origine.NoteVettore;
            destinazione.Porto = origine.PORTO;
            destinazione.Volume = origine.Volume;
            destinazione.PesoNetto = origine.PesoNetto;
            destinazione.PesoLordo = origine.PesoLordo;
            destinazione.IsAccorpaSconti = origine.isAccorpaSconti;
            destinazione.Valuta = origine.valuta;
            destinazione.Stagione_Periodicita = origine.Stagione_Periodicita;
            destinazione.IdEsportazioneSAP = origine.idEsportazioneSAP;
            destinazione.CAP = origine.CAP;

            /************************************************************************************************/
            /************************************CONDIZIONALI************************************************/
            /************************************************************************************************/

            if (Context.IsIncludiOrdineFornitoreDettaglio)
                destinazione.DTOOrdineFornitoreDettagli = new OrdineFornitoreDettaglioService(OptionManagerIdentifier, Context.OrdineFornitoreDettaglioContext).GetByCondition(x => x.idOrdine == destinazione.Id);

            // Detail rows are loaded through a detail service that shares
            // Context.OrdineFornitoreDettaglioContext. The warehouse and supplier DTOs are loaded
            // only when their ids are set. Each load builds a new service and runs its own query,
            // so loading many headers with every flag on costs several queries per order.
            if (Context.IsCaricaDTOMagazzino)
                if (destinazione.IdMagazzino != null)
                    destinazione.DTOMagazzino = new MagazzinoService(OptionManagerIdentifier).GetById((int)destinazione.IdMagazzino);

            if (Context.IsCaricaDTOFornitore)
                if (destinazione.IdFornitore != null)
                    destinazione.DTOFornitore = new FornitoreService(OptionManagerIdentifier).GetById((int)destinazione.IdFornitore);

            return true;
        }

        #endregion "Protected"

        #region Public

        /// <summary>
        /// Asks the model context for the next IdOrdine of tabTestateOrdiniFornitore. Each call
        /// opens and disposes its own context.
        /// </summary>
        public int GetNewId()
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                return context.GetNewId("dbo", "tabTestateOrdiniFornitore", "IdOrdine");
            }
        }

        /// <summary>
        /// Validates the annotations, draws a new order id, fills the header and adds every detail
        /// row with its own new idRiga. Header and rows are saved in one SaveChanges. Totals are
        /// then recomputed in a separate context, which can see the rows only because they are
        /// already saved. The DTO's Id is never read, so any preset Id is replaced by the returned
        /// one.
        /// </summary>
        public int? Insert(DTOOrdineFornitore dtoEntity)
        {
            int? idOrdine = null;

            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                var tabNewOnly = new tabTestateOrdiniFornitore();
                context.tabTestateOrdiniFornitore.Add(tabNewOnly);

                idOrdine = context.GetNewId("dbo", "tabTestateOrdiniFornitore", "idOrdine");

                tabNewOnly.IdOrdine = idOrdine.Value;
                FillDBfromDTO(dtoEntity, tabNewOnly);

                #region "Dettaglio Ordine"

                // DTOOrdineFornitoreDettagli is enumerated directly. An empty list stores a header
                // with no rows, whose totals stay as FillDBfromDTO wrote them because
                // AggiornaTotaliTestata finds no rows.
                foreach (var dtoOrdineFornitoreDettaglio in dtoEntity.DTOOrdineFornitoreDettagli)
                {
                    // Each row's order id is overwritten with the new one, so rows built against
                    // another id, as in CreaDocumentoFromCollo, still end up on this header.
                    dtoOrdineFornitoreDettaglio.IdDTOOrdineFornitore = (int)idOrdine;

                    var tabDettaglioOrdineFornitoreNew = new tabDettaglioOrdiniFornitore
                    {
                        idRiga = context.GetNewId("dbo", "tabDettaglioOrdiniFornitore", "idRiga")
                    };

                    _ordineFornitoreDettaglioService.FillDBfromDTO(dtoOrdineFornitoreDettaglio, tabDettaglioOrdineFornitoreNew);

                    context.tabDettaglioOrdiniFornitore.Add(tabDettaglioOrdineFornitoreNew);
                }

                #endregion "Dettaglio Ordine"

                context.SaveChanges();
                AggiornaTotaliTestata(idOrdine.Value);
            }

            return idOrdine;
        }

        /// <summary>
        /// Deletes the order's rows and then its header in a single SaveChanges. If the header does
        /// not exist, the method returns before saving, so the queued row deletions are discarded
        /// as well and those rows stay.
        /// </summary>
        public void Remove(int id)
        {
            //E in cascada
            using (var context = GetVelroVelModelContext())
            {
                var righeDettaglioByTestata = context.tabDettaglioOrdiniFornitore.Where(x => x.idOrdine == id).ToList();

                context.tabDettaglioOrdiniFornitore.RemoveRange(righeDettaglioByTestata);
                var elementToRemove = context.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == id);

                if (elementToRemove == null)
                    return;

                context.tabTestateOrdiniFornitore.Remove(elementToRemove);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the first header matching the id through GetByCondition, or null. The current
        /// Context flags decide which related data comes with it.
        /// </summary>
        public DTOOrdineFornitore GetById(int id)
        {
            return GetByCondition(x => x.IdOrdine == id).FirstOrDefault();
        }

        /// <summary>
        /// Builds and inserts a supplier order from a package. Each package line becomes an order
        /// row priced through Importo. The order is then inserted, optionally printed, and a
        /// 'number - date - bollettario' label is returned, or null when Insert gives no id. Any
        /// failed check throws FwkException before anything is saved.
        /// </summary>
        public string CreaDocumentoFromCollo(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
        {
            AnnotationValidation(dtoCreaDocumentoDaCollo);

            if (dtoCreaDocumentoDaCollo.DtoCollo.IdFornitore == null)
                throw new FwkException(string.Format("Valorizzare il campo: {0}", nameof(dtoCreaDocumentoDaCollo.DtoCollo.IdFornitore)), -76);

            var dtoFornitore = _fornitoreService.GetById((int)dtoCreaDocumentoDaCollo.DtoCollo.IdFornitore);

            if (dtoFornitore == null)
                throw new FwkException("Il fornitore specificato non esiste.", -90);

            // A payment id of null or -1 counts as not chosen and falls back to the supplier's. If
            // the supplier has none either, the call fails with -55.
            int? idPagamento =
                dtoCreaDocumentoDaCollo.IdPagamento == null || dtoCreaDocumentoDaCollo.IdPagamento == -1 ? dtoFornitore.IdPagamento : dtoCreaDocumentoDaCollo.IdPagamento;

            if (idPagamento == null)
                throw new FwkException("Selezionare il tipo di pagamento", -55);

            // The causale always comes from the OrdineFornitore_Causale option, overwriting what
            // the caller sent. It is written into the input DTO, which StampaDocumento later
            // receives.
            dtoCreaDocumentoDaCollo.IdCausale = OptionManagerService.OrdineFornitore_Causale.OptionValue;

            if (dtoCreaDocumentoDaCollo.IdCausale == null)
                throw new FwkException(string.Format("Valorizzare il campo: {0}", nameof(dtoCreaDocumentoDaCollo.IdCausale)), -76);

            // Looks up the bollettario for that causale and the current warehouse. Its ID feeds
            // GetNuovoNumeroDocumento for the new document number, and its name goes on the
            // header.
            var bollettarioPredefinito = new BollettarioService(OptionManagerIdentifier)
                .GetBollettario(new DTOSearchBollettario { idCausale = dtoCreaDocumentoDaCollo.IdCausale ?? -1, idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue });

            // The Id is drawn here so the rows can reference it, but Insert draws its own id and
            // rewrites each row's order id. The stored header is identified by idCreato, not by
            // ordineFornitore.Id.
            var ordineFornitore = new DTOOrdineFornitore()
            {
                Id = GetNewId(),
                Data = DateTime.Today,
                IdFornitore = dtoFornitore.Id,
                IdPagamento = idPagamento,
                NumeroDocumento = _bollettarioService.GetNuovoNumeroDocumento(bollettarioPredefinito.ID, dtoCreaDocumentoDaCollo.IdCausale),
                FaxFornitore = dtoFornitore.Fax,
                Bollettario = bollettarioPredefinito?.Bollettario,
                EMail = dtoFornitore.EMail,
                IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                Valuta = dtoFornitore?.Valuta,
                CAP = dtoFornitore.CAP
            };

            // Row numbers run 5, 10, 15 and so on, in package order, one step of 5 per line.
            var riga = 5;

            foreach (var itemCollo in dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli)
            {
                // The article is the first match for the line's barcode. A barcode with no article
                // stops the whole document with -33, and one missing from the barcode table stops
                // it with -32. Both happen before anything is saved.
                var dtoArticolo = _articoloService.GetByBarcode(itemCollo.Barcode).FirstOrDefault();

                if (dtoArticolo == null)
                    throw new FwkException(@"Articolo non trovato. Id/Barcode: {0}", -33);

                if (_barcodeService.GetByBarcodeLight(itemCollo.Barcode) == null)
                    throw new FwkException(string.Format(@"Il barcode {0} non esiste", itemCollo.Barcode), -32);

                var dtoAliquotaIva = _aliquotaIvaService.GetAliquota(dtoArticolo.Id);

                // Importo works from the gross price with the four discounts treated as Sconto. A
                // null price, net price or discount counts as 0, while Quantita must have a value
                // because .Value is read.
                var stockCalcolator = new Importo.Importo(
                    optionManagerIdentifier: OptionManagerIdentifier,
                    quantita: (decimal)itemCollo.Quantita.Value,
                    prezzoLordo: (decimal?)(itemCollo.Prezzo ?? 0),
                    prezzoImponibile: (decimal?)(itemCollo.PrezzoNettoIva ?? 0),
                    sconto1: (decimal)(itemCollo.Sconto1 ?? 0),
                    sconto2: (decimal)(itemCollo.Sconto2 ?? 0),
                    sconto3: (decimal)(itemCollo.Sconto3 ?? 0),
                    sconto4: (decimal)(itemCollo.Sconto4 ?? 0),
                    codiceIva: dtoAliquotaIva.Codice,
                    isCalcolaPartendoDaPrezzoLordo: true,
                    scontoRicarico: EnumeratoriDTO.ScontoRicarico.Sconto
                );

                // UM and UM2 both take the article's UM when TipoUmMagazzino is 1, and UM2
                // otherwise. The row starts not evaded (Evasa 'N', Arrivato 0) in the current
                // warehouse, with Quantita and Quantita2 both equal to the package quantity.
                // Prices, taxable base and VAT come from the Importo results.
                var dtoOrdineFornitoreDettaglio = new DTOOrdineFornitoreDettaglio
                {
                    IdDTOOrdineFornitore = ordineFornitore.Id,
                    Barcode = itemCollo.Barcode,
                    IdArticolo = dtoArticolo.Id,
                    DescrizioneArticolo = dtoArticolo.Descrizione,
                    AliquotaIva = (double)dtoAliquotaIva.AliquotaIva,
                    UM = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
                    PrezzoNettoIva = (double?)stockCalcolator.PrezzoImponibileUnitario.Value,
                    Prezzo = (double?)stockCalcolator.PrezzoLordoUnitario.Value,
                    Sconto1 = itemCollo.Sconto1,
                    Sconto2 = itemCollo.Sconto2,
                    Sconto3 = itemCollo.Sconto3,
                    Sconto4 = itemCollo.Sconto4,
                    PrezzoUnitario = (double?)stockCalcolator.PrezzoImponibileUnitarioScontoOrRicarico.Value,
                    Evasa = "N",
                    Arrivato = 0,
                    IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                    Riga = riga,
                    CodiceIva = dtoAliquotaIva.Codice,
                    DettaglioNota = string.Empty,
                    UM2 = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
                    TotaleNettoSconto = (double?)stockCalcolator.TotaleImportoIvatoScontoOrRicarico,
                    Imponibile = (double?)stockCalcolator.BaseImponibile,
                    Iva = (double?)stockCalcolator.IvaSuImportoIvatoScontoOrRicarico,
                    Volume = 0,
                    Peso = 0,
                    Quantita = (decimal?)itemCollo.Quantita.Value,
                    Quantita2 = (decimal?)itemCollo.Quantita.Value,
                    IsRigaDaApp = false,
                    IsRigaDescrittiva = false,
                    DataArrivo = DateTime.Now,
                    ScontiPersonalizzati = "0"
                };

                ordineFornitore.DTOOrdineFornitoreDettagli.Add(dtoOrdineFornitoreDettaglio);
                riga += 5;
            }

            // Insert saves header and rows together and recomputes the totals. Its id is the one
            // used for printing.
            var idCreato = Insert(ordineFornitore);

            if (idCreato == null)
                return null;

            // The label is built from the document number, the date as dd/MM/yyyy and the
            // bollettario. Null or empty parts are skipped when joined with ' - ', so a missing
            // bollettario gives just 'number - date'.
            var infoDocumento = new[] { ordineFornitore.NumeroDocumento?.ToString(), ordineFornitore.Data?.ToString("dd/MM/yyyy"), ordineFornitore.Bollettario };

            if (dtoCreaDocumentoDaCollo.IsEseguiStampa)
                _commonService.StampaDocumento(dtoCreaDocumentoDaCollo, idCreato, infoDocumento);

            return string.Join(" - ", infoDocumento.Where(x => !string.IsNullOrEmpty(x)));
        }

        /// <summary>
        /// Describes how a client should offer supplier-order creation. The printers come from
        /// GetStampantiSO, the reports are those of type OrdineFornitore for the current warehouse
        /// and user, and the default printer, report and copy count are read from the options.
        /// </summary>
        public DTOInfoCreaDocumento GetInfoPerCreaDocumento()
        {
            return new DTOInfoCreaDocumento
            {
                IsDocumentoCliente = false,
                IsDocumentoFornitore = true,
                TipoDocumento = TipoDocumento.OrdineFornitore,
                EtichettaPulsante = "Ordine fornitore",
                Operazione = PermessiUtente.kDueRetailMobile_CreaDocumento_ConsentiTastoOrdineFornitore,
                NumeroCopiePredefinito = OptionManagerService.DueRetailMobile_CreaDocumento_NumeroCopieOrdineFornitore.OptionValue,
                DTOStampanti = _stampanteService.GetStampantiSO(),
                DTOStampantePredefinita = new DTOStampante { NomeStampante = OptionManagerService.DueRetailMobile_CreaDocumento_StampanteOrdineFornitore.OptionValue },
                DTOReports = new ReportService(OptionManagerIdentifier, new DTOStampanteReportInput
                {
                    IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                    IdUtente = OptionManagerIdentifier.IdUtente
                }).GetReportsByTipoDocumento(TipoDocumento.OrdineFornitore),
                DTOReportPredefinito = new DTOReport
                {
                    NomeReport = OptionManagerService.DueRetailMobile_CreaDocumento_ReportOrdineFornitore.OptionValue,
                    DescrizioneReport = ReportService.GetDescrizioneReportFromName(OptionManagerService.DueRetailMobile_CreaDocumento_ReportOrdineFornitore.OptionValue, TipoDocumento.OrdineFornitore)
                }
            };
        }

        /// <summary>
        /// Runs the barcode list through StruttureAcquisizioneBarcodeService.Preprocess as
        /// warehouse-load rows, with -1 in the other id arguments. The result lists what can be
        /// acquired. The list is copied with ToList before being passed on.
        /// </summary>
        public DTOListaAcquisibili ValidaBarcode(DTOValidaBarcode dtoValidaBarcode)
        {
            return new StruttureAcquisizioneBarcodeService(this.OptionManagerIdentifier).Preprocess(dtoValidaBarcode?.ListaBarcodeDaValidare.ToList(),
                TipoRigaDocumento.MovimentoMagazzinoCarico,
                -1,
                dtoValidaBarcode.IdUtente,
                -1,
                -1);
        }

        #region "Evasione su giacenza"

        /// <summary>
        /// Wraps the single option built by GetInfoPerEvasione in the response list, so the client
        /// gets exactly one choice of document type.
        /// </summary>
        public DTOInfoDocumentiEvasioneOrdineFornitore GetInfoDocumentiPerEvasione()
        {
            return new DTOInfoDocumentiEvasioneOrdineFornitore
            {
                DTOInfoDocumentiEvasioneOrdiniFornitori = {
                    GetInfoPerEvasione()
                }
            };
        }

        /// <summary>
        /// Gathers the choices for evading supplier orders into a warehouse movement: causali with
        /// Gestionale set and TipoMovimento 'C', the default causale, printer and report from the
        /// options, the MovimentoMagazzino reports, and every warehouse. EtichettaPulsante is the
        /// enum member's name, taken with nameof.
        /// </summary>
        private DTOInfoDocumentoEvasioneOrdineFornitore GetInfoPerEvasione()
        {
            return new DTOInfoDocumentoEvasioneOrdineFornitore
            {
                TipoDocumento = TipoDocumento.MovimentoMagazzino,
                EtichettaPulsante = nameof(TipoDocumento.MovimentoMagazzino),
                NumeroCopiePredefinito = OptionManagerService.DueRetailMobile_EvasioneFornitore_NumeroCopie.OptionValue,
                DTOCausali = _causaleService.GetByCondition(x => x.Gestionale && x.TipoMovimento == "C"),
                DTOCausalePredefinita = _causaleService.GetById(OptionManagerService.DueRetailMobile_EvasioneFornitore_CausaleMovimentoMagazzino.OptionValue),
                DTOStampanti = _stampanteService.GetStampantiSO(),
                DTOStampantePredefinita = new DTOStampante { NomeStampante = OptionManagerService.DueRetailMobile_EvasioneFornitore_StampanteMovimentoMagazzino.OptionValue },
                DTOReports = new ReportService(OptionManagerIdentifier, new DTOStampanteReportInput
                {
                    IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                    IdUtente = OptionManagerIdentifier.IdUtente
                }).GetReportsByTipoDocumento(TipoDocumento.MovimentoMagazzino),
                Operazione = PermessiUtente.kDueRetailMobile_EvasioneFornitore_ConsentiEvasioneDiretta,
                DTOReportPredefinito = new DTOReport
                {
                    NomeReport = OptionManagerService.DueRetailMobile_EvasioneFornitore_ReportMovimentoMagazzino.OptionValue,
                    DescrizioneReport = ReportService.GetDescrizioneReportFromName(OptionManagerService.DueRetailMobile_EvasioneFornitore_ReportMovimentoMagazzino.OptionValue, TipoDocumento.MovimentoMagazzino)
                },
                DTOMagazzini = _magazzinoService.GetByCondition()
            };
        }

        #endregion

        #region Picking

        /// <summary>
        /// Locks the orders for the user, then returns the articles on those orders. From each
        /// article, barcodes whose product matches no row are removed, counting only rows that are
        /// not app rows (IsRigaDaApp false). A barcode found only on app rows is therefore removed.
        /// </summary>
        public List<DTOArticolo> LockOrdiniFornitorePicking(DTOLockOrdineFornitore dtoLockOrdineFornitore)
        {
            LockOrdiniFornitore(dtoLockOrdineFornitore);

            List<DTOArticolo> dtoListArticoloBarcode = new List<DTOArticolo>();
            using (var context = GetVelroVelModelContext())
            {
                var righeOrdineFornitoreFabbisognoNetto = new OrdineFornitoreDettaglioService(OptionManagerIdentifier).GetByCondition(x => dtoLockOrdineFornitore.IdOrdiniFornitori.Contains(x.idOrdine) && x.IsRigaDaApp == false);
                // Article ids come from every row of the orders, app rows included. A row without
                // an article contributes -1.
                var idsArticoli = context.tabDettaglioOrdiniFornitore.Where(x => dtoLockOrdineFornitore.IdOrdiniFornitori.Contains(x.idOrdine)).Select(x => x.idArticolo ?? -1).Distinct().ToList();

                dtoListArticoloBarcode = new ArticoloService(OptionManagerIdentifier).GetByConditionLightBarcode(idsArticoli);

                foreach (var dtoArticolo in dtoListArticoloBarcode)
                {
                    var barcodeDaRimuovere = new List<DTOBarcode>();

                    foreach (var dtobarcode in dtoArticolo.DTOBarcodes)
                    {
                        // A barcode is kept when at least one order row has a product that
                        // DtoProdottoComparer judges equal. If that comparer is null, nothing
                        // matches and every barcode is removed.
                        var dtoOrdineFornitoreDettaglio = righeOrdineFornitoreFabbisognoNetto.Find(x => DTOProdotto.DtoProdottoComparer != null && DTOProdotto.DtoProdottoComparer.Equals(x.DtoProdotto, dtobarcode.DTOProdotto));

                        if (dtoOrdineFornitoreDettaglio == null)
                            barcodeDaRimuovere.Add(dtobarcode);
                    }

                    // The barcodes to drop are collected first and removed from a copy, because
                    // DTOBarcodes cannot be changed while it is being enumerated.
                    var listaBarcodeAggiornata = dtoArticolo.DTOBarcodes.ToList();
                    listaBarcodeAggiornata.RemoveAll(x => barcodeDaRimuovere.Contains(x));

                    dtoArticolo.DTOBarcodes = listaBarcodeAggiornata;
                }
            }

            return dtoListArticoloBarcode;
        }

        /// <summary>
        /// Writes the user's name into Locked on each listed header. A null list does nothing. An
        /// unknown user, or one with an empty name, throws -18 before anything changes. Ids with no
        /// header are ignored.
        /// </summary>
        public void LockOrdiniFornitore(DTOLockOrdineFornitore dtoLockOrdineFornitore)
        {
            if (dtoLockOrdineFornitore.IdOrdiniFornitori == null)
                return;

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                string utente = context.tabUtenti.FirstOrDefault(x => x.IDUtente == dtoLockOrdineFornitore.IdUtente)?.Nome;
                if (string.IsNullOrEmpty(utente))
                    throw new FwkException(string.Format("Valorizzare l'utente o utente non valido. {0}", dtoLockOrdineFornitore.IdUtente.ToString()), -18);

                var testateOrdine = context.tabTestateOrdiniFornitore.Where(x => dtoLockOrdineFornitore.IdOrdiniFornitori.Contains(x.IdOrdine)).ToList();
                testateOrdine.ForEach(x => { if (x != null) x.Locked = utente; });

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Suspending only unlocks the headers; picking records are not touched.
        /// </summary>
        public void SospendiOrdiniFornitore(List<int> idOrdiniFornitori)
        {
            if (idOrdiniFornitori == null)
                return;

            UnLockOrdiniFornitore(idOrdiniFornitori);
        }

        /// <summary>
        /// Resets Locked to an empty string, not null, on each listed header. Ids with no header
        /// are skipped.
        /// </summary>
        internal void UnLockOrdiniFornitore(List<int> idOrdiniFornitori)
        {
            if (idOrdiniFornitori == null)
                return;

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var testateOrdine = context.tabTestateOrdiniFornitore.Where(x => idOrdiniFornitori.Contains(x.IdOrdine)).ToList();
                testateOrdine.ForEach(x => { if (x != null) x.Locked = string.Empty; });

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Loads the headers matching the search filter, which always requires Stato 'A', together
        /// with their rows, warehouse and supplier. It then sets, on each row, the committed stock
        /// (Impegnato) of its article.
        /// </summary>
        public List<DTOOrdineFornitore> GetOrdiniApertiByDTOSearch(DTOSearchOrdineFornitore dtoSearchOrdineFornitore)
        {
            var filter = GetFilterByDTOSearchOrdineFornitore(dtoSearchOrdineFornitore);

            // This replaces the service's Context, which FillDTOfromDB reads during
            // GetByCondition, so it must be set before the query. The flags stay on this instance
            // for any later call. Rows without a product are skipped, picking quantities are
            // summed instead of loaded, and locations are loaded.
            Context = new OrdineFornitoreContext
            {
                IsIncludiOrdineFornitoreDettaglio = true,
                OrdineFornitoreDettaglioContext = { IsEscludiDettaglioSenzaDTOProdotto = true },
                IsCaricaDTOMagazzino = true,
                IsCaricaDTOFornitore = true,
            };
            Context.OrdineFornitoreDettaglioContext.IsSommaPicking = true;
            Context.OrdineFornitoreDettaglioContext.IsLoadOrdineFornitoreDettaglioPicking = false;
            Context.OrdineFornitoreDettaglioContext.IsLoadUbicazioni = true;
            Context.OrdineFornitoreDettaglioContext.IsEscludiDettaglioSenzaDTOProdotto = true;

            var ordiniFornitore = GetByCondition(filter);

            var idArticoli = ordiniFornitore.SelectMany(x => x.DTOOrdineFornitoreDettagli).Select(x => x.IdArticolo).Distinct().ToList();

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // Sums Impegnato over every stock row of each article where it is positive; for
                // example, 3 and 4 on two rows give 7. Articles with no positive Impegnato do not
                // appear, so their order rows keep the QtaImpegnato they had.
                var impegnatoPerArticolo = context.tabGiacenze
                    .Where(x => idArticoli.Contains(x.IdArticolo) && x.Impegnato > 0)
                    .GroupBy(x => x.IdArticolo)
                    .Select(x => new { IdArticolo = x.FirstOrDefault().IdArticolo, Impegnato = x.DefaultIfEmpty().Sum(g => g.Impegnato) }).ToList();

                foreach (var item in impegnatoPerArticolo)
                {
                    // Every row of that article in every loaded order gets the same total.
                    ordiniFornitore.SelectMany(x => x.DTOOrdineFornitoreDettagli)
                        .Where(x => x.IdArticolo == item?.IdArticolo)
                        .ToList()
                        .ForEach(x => x.QtaImpegnato = item.Impegnato);
                }
            }

            return ordiniFornitore;
        }

        /// <summary>
        /// Turns a batch of scanned barcodes into picking records on the open rows of the selected
        /// orders. It returns the acquirable barcodes and those rows. Quantities fill rows with the
        /// oldest arrival first. A user with the kOverloadPickingOrdineFornitore permission may
        /// also pick more than was ordered; the excess goes onto the first row of that product.
        /// </summary>
        public DTOValidaBarcodePickingResponse ValidaBarcodePicking(DTOValidaBarcodePicking dtoValidaBarcodePicking)
        {
            bool userIsAmministratore = _permessoService.PossiedePermesso(dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente, PermessiUtente.kOverloadPickingOrdineFornitore);

            //subset degli ordini fornitore includendo solo le righe in sospeso
            ExpressionStarter<tabDettaglioOrdiniFornitore> subsetOrdiniFilter = PredicateBuilder.New<tabDettaglioOrdiniFornitore>();
            // ORs one idOrdine test per selected key, so a row of any selected order passes the
            // filter.
            subsetOrdiniFilter = dtoValidaBarcodePicking.ChiaviOrdiniFornitoriSelezionati?.Aggregate(subsetOrdiniFilter, (current, key) => current.Or(x => x.idOrdine == key));

            var righeOrdineWithProdotto = GetRigheOrdineWithProdotto(subsetOrdiniFilter);

            // When barcodes that are not on the orders were scanned, GestisciRigheDaApp adds rows
            // for them to the first selected order. The rows are read again so those new rows take
            // part in the matching below.
            if (this.GestisciRigheDaApp(dtoValidaBarcodePicking, righeOrdineWithProdotto))
                righeOrdineWithProdotto = this.GetRigheOrdineWithProdotto(subsetOrdiniFilter);

            // The list now also holds the entries GestisciRigheDaApp appended, each with its
            // quantity raised by the picking already recorded for its product.
            var dtoBarcodeCounted = new StruttureAcquisizioneBarcodeService(this.OptionManagerIdentifier).Preprocess(dtoValidaBarcodePicking?.DTOValidaBarcode?.ListaBarcodeDaValidare.ToList(),
                TipoRigaDocumento.MovimentoMagazzinoCarico,
                -1,
                dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente,
                -1,
                -1);

            var dtoValidaBarcodePickingResponse = new DTOValidaBarcodePickingResponse { DtoListaAcquisibili = dtoBarcodeCounted };

            // If nothing is acquirable, or no orders are selected, the response carries only the
            // barcode result and no picking record is written.
            if (!dtoValidaBarcodePickingResponse.DtoListaAcquisibili.Acquisibili.Any())
                return dtoValidaBarcodePickingResponse;

            if (dtoValidaBarcodePicking?.ChiaviOrdiniFornitoriSelezionati == null)
                return dtoValidaBarcodePickingResponse;

            // Runs before RigheDaEvadere reads the picking table, so the rows still to evade are
            // worked out after this call.
            _ordineFornitoreDettaglioPickingService?.RemoveNotEvaseByDtoProdotto(dtoBarcodeCounted.Acquisibili, righeOrdineWithProdotto);

            // The rows still to evade, ordered by header DataArrivo then Data. The list is
            // computed once, before the loop below inserts any picking.
            var righeDaEvadere = RigheDaEvadere(righeOrdineWithProdotto);

            foreach (var dtoBarcodeQtaDaEvadere in dtoBarcodeCounted?.Acquisibili)
            {
                var qtaInPickingTotaleDaApp = Convert.ToDecimal(dtoBarcodeQtaDaEvadere?.Quantita);

                // ScaricaQtaPicking spreads the scanned quantity over matching rows and returns
                // what is left. For example, 10 scanned over open quantities of 4 and 8 leaves 0,
                // while 15 leaves 3.
                qtaInPickingTotaleDaApp = this.ScaricaQtaPicking(righeDaEvadere, qtaInPickingTotaleDaApp, dtoBarcodeQtaDaEvadere);

                // Leftover quantity is recorded only for users with the overload permission. For
                // anyone else it is dropped without a picking record.
                if (!userIsAmministratore || qtaInPickingTotaleDaApp <= 0)
                    continue;

                // Overload: the whole leftover becomes one extra picking record on the first row
                // of the same product, with QtaDaEvadereDiPartenza set to the row's full ordered
                // quantity. The break stops after that one row.
                foreach (var riga in righeDaEvadere)
                {
                    if (riga?.TabDettaglioOrdiniFornitore == null)
                        continue;

                    var prodottoWithQtaDaEvadere = riga?.DtoProdottoEvasione;
                    var prodottoFromBarcode = dtoBarcodeQtaDaEvadere.DtoProdotto;
                    if (prodottoWithQtaDaEvadere?.DtoProdotto == null || DTOProdotto.DtoProdottoComparer == null || !DTOProdotto.DtoProdottoComparer.Equals(prodottoWithQtaDaEvadere.DtoProdotto, prodottoFromBarcode))
                        continue;

                    var dtoOrdineFornitoreDettaglioPicking = new DTOOrdineFornitoreDettaglioPicking
                    {
                        IdOrdine = riga.TabDettaglioOrdiniFornitore.idOrdine,
                        IdRigaOrdine = riga.TabDettaglioOrdiniFornitore.idRiga,
                        Barcode = dtoBarcodeQtaDaEvadere.Barcode,
                        BarcodeDiPartenza = riga.TabDettaglioOrdiniFornitore.barcode,
                        QtaDaEvadereDiPartenza = riga.TabDettaglioOrdiniFornitore.Quantita ?? 0,
                        QtaPicking = qtaInPickingTotaleDaApp,
                        DataCreaz = DateTime.Now
                    };

                    _ordineFornitoreDettaglioPickingService.Insert(dtoOrdineFornitoreDettaglioPicking);

                    //Rimuovo la riga dal DTO di ritorno se già giace il DTO
                    var dtoordineFornitoreDettaglio = dtoValidaBarcodePickingResponse.DTOOrdineFornitoreDettagli.FirstOrDefault(x => x.IdDTOOrdineFornitore == riga.TabDettaglioOrdiniFornitore.idOrdine && x.IdRiga == riga.TabDettaglioOrdiniFornitore.idRiga);
                    dtoValidaBarcodePickingResponse.DTOOrdineFornitoreDettagli.Remove(dtoordineFornitoreDettaglio);
                    break;
                }
            }

            // Collects the order id of each row to evade. An id repeats once per row, which the
            // Contains test below tolerates.
            var ids = righeDaEvadere.Select(x => x.TabDettaglioOrdiniFornitore).Select(x => x.idOrdine).ToList();

            // A separate detail service reloads those orders' rows with picking sums and picking
            // records, so the response includes what was just inserted. Only rows that are also in
            // righeDaEvadere are kept, matched on order id and row id.
            var ordineFornitoreDettaglioService = new OrdineFornitoreDettaglioService(OptionManagerIdentifier, new OrdineFornitore.OrdineFornitoreDettaglioContext { IsSommaPicking = true, IsLoadOrdineFornitoreDettaglioPicking = true });

            var righeOrdineFornitoreFabbisognoNetto = ordineFornitoreDettaglioService.GetByCondition((x => ids.Contains(x.idOrdine))).AsEnumerable();

            // devo mettere le righe del dtoordineFornitoreDettaglio non evase
            dtoValidaBarcodePickingResponse.DTOOrdineFornitoreDettagli = righeOrdineFornitoreFabbisognoNetto.Where(x => righeDaEvadere.Any(r => r.TabDettaglioOrdiniFornitore.idOrdine == x.IdDTOOrdineFornitore && r.TabDettaglioOrdiniFornitore.idRiga == x.IdRiga)).ToList();
            return dtoValidaBarcodePickingResponse;
        }

        /// <summary>
        /// Goes through the rows in the given order and works on those with the scanned product.
        /// For each, the open quantity is ordered minus arrived minus picking already recorded. A
        /// record is written for the smaller of that and the remaining scan, and the unassigned
        /// rest is returned. Example: scanning 10 over rows open 4 then 8 writes records of 4 and 6
        /// and returns 0; scanning 15 writes 4 and 8 and returns 3.
        /// </summary>
        private decimal ScaricaQtaPicking(List<TestataDettaglioOrdineFornitore> righeDaEvadere, decimal qtaInPickingTotaleDaApp, DTOBarcodeAcquisibile dtoBarcodeQtaDaEvadere)
        {
            foreach (var riga in righeDaEvadere)
            {
                if (riga?.TabDettaglioOrdiniFornitore == null)
                    continue;

                // Stops once the scan is used up, so later rows get no record.
                if (qtaInPickingTotaleDaApp <= 0)
                    break;

                var prodottoWithQtaDaEvadere = riga?.DtoProdottoEvasione;
                var prodottoFromBarcode = dtoBarcodeQtaDaEvadere.DtoProdotto;
                // Rows of another product, or without a resolved product, are skipped. With no
                // DtoProdottoComparer every row is skipped and the full quantity comes back.
                if (prodottoWithQtaDaEvadere?.DtoProdotto == null || DTOProdotto.DtoProdottoComparer == null || !DTOProdotto.DtoProdottoComparer.Equals(prodottoWithQtaDaEvadere.DtoProdotto, prodottoFromBarcode))
                    continue;

                // Quantita and Arrivato default to 0 when null. Arrivato is a double and is cast
                // to decimal for the subtraction.
                var qtaDaEvadereDiPartenza = (riga.TabDettaglioOrdiniFornitore.Quantita ?? decimal.Zero) - (decimal)(riga.TabDettaglioOrdiniFornitore.Arrivato ?? 0);
                // Picking already on this row is whatever GetTotalePickingByDettagloOrdine reports
                // for the order id and row id.
                var totaliQtaInPickingGiaPresente = _ordineFornitoreDettaglioPickingService.GetTotalePickingByDettagloOrdine(riga.TabDettaglioOrdiniFornitore.idOrdine, riga.TabDettaglioOrdiniFornitore.idRiga);

                var qtaResiduaDaEvadere = qtaDaEvadereDiPartenza - totaliQtaInPickingGiaPresente;

                var qtaDaEvadereInquestoPicking = qtaResiduaDaEvadere;

                if (qtaInPickingTotaleDaApp < qtaResiduaDaEvadere)
                    qtaDaEvadereInquestoPicking = qtaInPickingTotaleDaApp;

                qtaInPickingTotaleDaApp -= qtaDaEvadereInquestoPicking;

                var dtoOrdineFornitoreDettaglioPicking = new DTOOrdineFornitoreDettaglioPicking
                {
                    IdOrdine = riga.TabDettaglioOrdiniFornitore.idOrdine,
                    IdRigaOrdine = riga.TabDettaglioOrdiniFornitore.idRiga,
                    Barcode = dtoBarcodeQtaDaEvadere.Barcode,
                    BarcodeDiPartenza = riga.TabDettaglioOrdiniFornitore.barcode,
                    QtaDaEvadereDiPartenza = qtaDaEvadereDiPartenza,
                    QtaPicking = qtaDaEvadereInquestoPicking,
                    DataCreaz = DateTime.Now
                };
                _ordineFornitoreDettaglioPickingService.Insert(dtoOrdineFornitoreDettaglioPicking);
            }

            return qtaInPickingTotaleDaApp;
        }

        /// <summary>
        /// Keeps the rows whose recorded picking, excluding records in state 2, is still below the
        /// ordered quantity. They are sorted by the header's DataArrivo then Data, oldest first.
        /// Example: ordered 10 with 6 picked stays; with 10 picked it is dropped. A row with null
        /// Quantita never passes the comparison.
        /// </summary>
        private List<TestataDettaglioOrdineFornitore> RigheDaEvadere(IEnumerable<TestataDettaglioOrdineFornitore> righeOrdineWithProdotto)
        {
            using (var context = GetVelroVelModelContext())
            {
                var righeDaEvadere = righeOrdineWithProdotto.Where(x =>
                {
                    // Runs in memory with one database query per row on this context.
                    // DefaultIfEmpty together with the nullable cast makes the sum 0 when a row
                    // has no picking record.
                    var pickingquery = context.tabDettaglioOrdiniFornitorePicking.Where(y => y.IdOrdine == x.TabDettaglioOrdiniFornitore.idOrdine && y.IdRigaOrdine == x.TabDettaglioOrdiniFornitore.idRiga && y.Stato != 2).DefaultIfEmpty();
                    var totalePickingNotEvase = pickingquery.Sum(y => (decimal?)y.QtaPicking ?? 0);

                    return totalePickingNotEvase < x.TabDettaglioOrdiniFornitore.Quantita;
                }).AsQueryable().OrderBy("TabTestateOrdiniFornitore.DataArrivo ASC, TabTestateOrdiniFornitore.Data ASC").ToList();
                return righeDaEvadere;
            }
        }

        /// <summary>
        /// Questo metodo acquisisce i dati scansionati con il barcode relativi a prodotti non presenti nei documenti
        /// di partenza del picking e crea delle righe approppiate all'interno degli ordini del fornitore interessati.
        ///
        /// Da notare che il barcode di un prodotto non presente nei documenti di partenza viene acquisito soltamnte
        /// su un singolo documento di fornitore (index=0). Nel caso vengano selezionati piu documenti di fornitore
        /// la prima volta in cui l'utente prova a validare un prodotto non presente in documento verrà inserito nel primo ddt
        /// la riga corretta con la quantità digitata in quel momento, successivamente il prodotto risulterà presente
        /// all'interno dei documenti di partenza.
        /// </summary>
        /// <param name="dtoValidaBarcodePicking"></param>
        /// <param name="testataDettaglioOrdineFornitore"></param>
        private bool GestisciRigheDaApp(DTOValidaBarcodePicking dtoValidaBarcodePicking, List<TestataDettaglioOrdineFornitore> testataDettaglioOrdineFornitore)
        {
            // Returns false without changes when no barcodes fall outside the orders or no orders
            // are selected. True tells the caller to reload the rows.
            if (dtoValidaBarcodePicking == null || !dtoValidaBarcodePicking.DTOBarcodeEvasioneNonInOrdini.Any() || !dtoValidaBarcodePicking.ChiaviOrdiniFornitoriSelezionati.Any())
                return false;

            var service = new OrdineFornitoreDettaglioService(this.OptionManagerIdentifier);

            // A descriptive row naming the date and user is inserted first into the first selected
            // order. Its id links each app row inserted next.
            int newId = service.InsertRigaDescrittiva(dtoValidaBarcodePicking.ChiaviOrdiniFornitoriSelezionati.FirstOrDefault(), $"Riga/ghe inserita/e da app [DueMobileRetail] in data {DateTime.Now.ToString("dd/MM/yyyy")} da utente {new UtenteService(this.OptionManagerIdentifier).GetNomeUtente(dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente)}");

            foreach (var riga in dtoValidaBarcodePicking.DTOBarcodeEvasioneNonInOrdini)
                service.InsertRigaDaApp(dtoValidaBarcodePicking.ChiaviOrdiniFornitoriSelezionati.FirstOrDefault(), newId, riga.Barcode, riga.Quantita);

            // Scans of the same barcode are merged; for example, X 2 and X 3 become X 5.
            var barcodes = dtoValidaBarcodePicking.DTOBarcodeEvasioneNonInOrdini
                .GroupBy(x => x.Barcode)
                .Select(x => new DTOBarcodeEvasioneNonInOrdine() { Barcode = x.First().Barcode, Quantita = x.Sum(y => y.Quantita) })
                .ToList();

            foreach (var barcode in barcodes)
            {
                // The quantity appended for validation is the merged scan plus the value
                // GetSommaPickingNotEvaseByDtoProdotto returns for the barcode's product, over the
                // rows read before the insert. Example: 5 scanned with 2 already recorded appends
                // X with 7.
                var impegnatoPicking = _ordineFornitoreDettaglioPickingService.GetSommaPickingNotEvaseByDtoProdotto(
                    _barcodeService.GetProdottoFromBarcode(barcode.Barcode),
                    testataDettaglioOrdineFornitore?.Select(x => x.TabDettaglioOrdiniFornitore)?.ToList());

                dtoValidaBarcodePicking?.DTOValidaBarcode?.ListaBarcodeDaValidare.Add(new DTOBarcodeAcquisibile() { Barcode = barcode.Barcode, Quantita = (double)(barcode.Quantita + impegnatoPicking) });
            }

            return true;
        }

        /// <summary>
        /// Same join as GetRigheOrdineWithProdotto (open rows of the filtered orders with their
        /// header), but left as a query on the caller's context and without resolving products.
        /// </summary>
        private IQueryable<TestataDettaglioOrdineFornitore> GetRigheOrdine(ExpressionStarter<tabDettaglioOrdiniFornitore> subsetOrdiniFilter, VelroVelModelContext context) =>
            from x in context.tabDettaglioOrdiniFornitore
                .Where(subsetOrdiniFilter)
                .Where(x => x.Evasa == "N")
            join t in context.tabTestateOrdiniFornitore on x.idOrdine equals t.IdOrdine
            select new TestataDettaglioOrdineFornitore { TabTestateOrdiniFornitore = t, TabDettaglioOrdiniFornitore = x };

        /// <summary>
        /// Runs OrdineFornitoreEvasioneDaPicking, then prints each created document one at a time
        /// with the chosen report, printer and copy count, filtered by document type and id.
        /// Printing is skipped when there are no documents, no print settings, or the printer name
        /// is 'Non stampare'. The created documents are returned in every case.
        /// </summary>
        public List<DTOEvadiBarcodePickingResponse> OrdineFornitoreEvasioneDaPickingConStampa(DTOEvadiBarcodePicking dtoEvadiBarcodePicking)
        {
            //Mi recupero la lista dei documenti che mi servono in stampa e li stampo
            List<DTOEvadiBarcodePickingResponse> dtoEvadiBarcodePickingResponses = OrdineFornitoreEvasioneDaPicking(dtoEvadiBarcodePicking);

            //Se stampo, faccio la stampa uno a uno, in quanto tutti i documenti possono non essere dello stesso tipo e debbo passare dei paramentri add hoc per la stampa
            if (dtoEvadiBarcodePickingResponses != null && dtoEvadiBarcodePickingResponses.Any() && dtoEvadiBarcodePicking.DtoStampaReport != null && dtoEvadiBarcodePicking.DtoStampaReport.NomeStampante != "Non stampare")
            {
                foreach (DTOEvadiBarcodePickingResponse dtoResponse in dtoEvadiBarcodePickingResponses)
                {
                    // A print failure stops the remaining prints and throws -30 listing the
                    // created documents. Those documents stay created; only printing failed.
                    try
                    {
                        CrystalReportService crystalReportService = new CrystalReportService(OptionManagerIdentifier);

                        PrintReportParameter printReportParameter = new PrintReportParameter();
                        printReportParameter.NumberOfCopies = dtoEvadiBarcodePicking.DtoStampaReport.NumeroCopie;
                        printReportParameter.ReportName = dtoEvadiBarcodePicking.DtoStampaReport.NomeReport;
                        printReportParameter.PrinterName = dtoEvadiBarcodePicking.DtoStampaReport.NomeStampante;
                        printReportParameter.RecordSelectionFormula = ReportService.GetCrystalReportFilterByTipoDocumento(dtoEvadiBarcodePicking.TipoDocumento, dtoResponse.IdDocumento);

                        crystalReportService.PrintReportDirect(printReportParameter);
                    }
                    catch (Exception ex)
                    {
                        throw new FwkException(string.Format("Il/i documento/i è/sono stato/i creato/i ma non sono riuscito a stampare/li. IdDocumenti creati: {0}",
                            string.Join(",", dtoEvadiBarcodePickingResponses.ToArray().Select(x => x.ToString()).Where(x => !string.IsNullOrEmpty(x)))), ex, -30);
                    }
                }
            }

            return dtoEvadiBarcodePickingResponses;
        }

        /// <summary>
        /// Confirms and unlocks the selected orders, reloads them with rows and picking records,
        /// and evades them into warehouse movements. It returns the number, date and bollettario of
        /// each movement created or reused.
        /// </summary>
        public List<DTOEvadiBarcodePickingResponse> OrdineFornitoreEvasioneDaPicking(DTOEvadiBarcodePicking dtoEvadiBarcodePicking)
        {
            //Controllo parametri
            AnnotationValidation(dtoEvadiBarcodePicking);
            List<DTOEvadiBarcodePickingResponse> dtoEvadiBarcodePickingResponses = new List<DTOEvadiBarcodePickingResponse>();

            // Must run before the reload: the evasion keeps only picking records in state 1, and
            // this call is what sets them.
            ConfermaOrdiniFornitore(dtoEvadiBarcodePicking.ChiaviOrdiniSelezionati);

            // A separate service instance receives this context, so the flags on this instance's
            // Context are left unchanged.
            var context = new OrdineFornitoreContext
            {
                IsIncludiOrdineFornitoreDettaglio = true,
                OrdineFornitoreDettaglioContext = { IsLoadOrdineFornitoreDettaglioPicking = true }
            };

            List<DTOOrdineFornitore> ordiniFornitoreEvasione = (new OrdineFornitoreService(OptionManagerIdentifier, context)).GetByCondition(x => dtoEvadiBarcodePicking.ChiaviOrdiniSelezionati.Contains(x.IdOrdine));

            List<int> idDocumentiCreati = null;
            // With no matching orders, or when the evasion returns null, the response list stays
            // empty.
            if (ordiniFornitoreEvasione != null && ordiniFornitoreEvasione.Any())
                idDocumentiCreati = EvasioneOrdiniFornitorePicking(ordiniFornitoreEvasione, dtoEvadiBarcodePicking.IdUtente, dtoEvadiBarcodePicking.IdCausale, dtoEvadiBarcodePicking.IdBollettario, dtoEvadiBarcodePicking.IdMagazzino, dtoEvadiBarcodePicking.DataDocumentoDDT, dtoEvadiBarcodePicking.NumeroDocumentoDDT, dtoEvadiBarcodePicking.DataDocumentoFattura, dtoEvadiBarcodePicking.NumeroDocumentoFattura, dtoEvadiBarcodePicking.IdMovimentoMagazzino);

            //creo tutti i DTOEvadiBarcodePickingResponse
            if (idDocumentiCreati != null)
            {
                // Each id is looked up in tabTestateMagazzino. An id with no header there is
                // skipped.
                foreach (int idDocumentoCreato in idDocumentiCreati)
                {
                    using (VelroVelModelContext context2 = GetVelroVelModelContext())
                    {
                        //OCCHIO: qui facciamo riferimento al movimento di magazzino, infatti questo metodo lo stiamo utilizzando solo per il picking che sta utilizzando la stessa logica dell'evasione fornitori col magazzino
                        var documento = context2.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == idDocumentoCreato);
                        if (documento == null)
                            continue;

                        dtoEvadiBarcodePickingResponses.Add(new DTOEvadiBarcodePickingResponse()
                        {
                            NumeroDocumento = documento.NumeroDocumento,
                            DataDocumento = documento.DataDocumento,
                            Bollettario = documento.Bollettario,
                            IdDocumento = idDocumentoCreato
                        });
                    }
                }
            }

            return dtoEvadiBarcodePickingResponses;
        }

        /// <summary>
        /// Sets state 1 on every picking record not already in state 2, for the open rows (Evasa
        /// 'N') of the orders. It saves, then unlocks the orders. A null list does nothing, not
        /// even the unlock.
        /// </summary>
        public void ConfermaOrdiniFornitore(List<int> idOrdiniFornitori)
        {
            if (idOrdiniFornitori == null)
                return;

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                foreach (var rigaOrdine in context.tabDettaglioOrdiniFornitore.Where(x => idOrdiniFornitori.Contains(x.idOrdine) && x.Evasa == "N").ToList())
                {
                    // One query per open row. Records already in state 2 keep that state.
                    var righeFornitorePicking = context.tabDettaglioOrdiniFornitorePicking.Where(x => x.IdOrdine == rigaOrdine.idOrdine && x.IdRigaOrdine == rigaOrdine.idRiga && x.Stato != 2).ToList();

                    righeFornitorePicking.ForEach(x => x.Stato = 1);
                }

                context.SaveChanges();
            }

            UnLockOrdiniFornitore(idOrdiniFornitori);
        }

        /// <summary>
        /// Evades the state-1 picking of the given orders into warehouse movements. Orders are
        /// grouped by supplier and warehouse, and each group gets one movement, either new or the
        /// chosen existing one. Each order row is split per picked barcode and saved back, the
        /// movement lines are written, and the picking records are set to state 2. Returns the
        /// movement id per group, or null when there is nothing to evade.
        /// </summary>
        public List<int> EvasioneOrdiniFornitorePicking(List<DTOOrdineFornitore> dtoOrdiniFornitore, int idUtente, int? idCausale, int? idBollettario, int? idMagazzino, DateTime? dataDocumentoDDT = null, string numeroDocumentoDDT = null, DateTime? dataDocumentoFattura = null, string numeroDocumentoFattura = null, int? idMovimentoMagazzino = null)
        {
            // Used only when the last picking record of a row exceeds what is still open: it adds
            // the picked amount to an earlier row of the same product.
            bool userIsAmministratore = _permessoService.PossiedePermesso(idUtente, PermessiUtente.kOverloadPickingOrdineFornitore);

            // With no DDT or invoice date or number at all, the DDT date defaults to now.
            if (!dataDocumentoDDT.HasValue && string.IsNullOrEmpty(numeroDocumentoDDT) && !dataDocumentoFattura.HasValue && string.IsNullOrEmpty(numeroDocumentoFattura))
                dataDocumentoDDT = DateTime.Now;

            MovimentoMagazzinoService docMagazzinoService = new MovimentoMagazzinoService(OptionManagerIdentifier);
            MovimentoMagazzinoDettaglioService docMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(OptionManagerIdentifier);
            OrdineFornitoreDettaglioService ordineFornitoreDettaglioService = new OrdineFornitoreDettaglioService(OptionManagerIdentifier);
            OrdineFornitoreDettaglioPickingService ordineFornitoreDettaglioPickingService = new OrdineFornitoreDettaglioPickingService(OptionManagerIdentifier);

            int totSteps = 0;

            if (dtoOrdiniFornitore == null)
                return null;

            // Counts rows across all orders. Zero rows returns null before Start is raised.
            int righeOrdini = dtoOrdiniFornitore.Sum(x => x?.DTOOrdineFornitoreDettagli.Count) ?? 0;

            if (righeOrdini <= 0)
                return null;

            OnStart(FwkMessage.InizioEvasioneOrdini);

            /*****************Elimino tutte le righe scensionate dai documenti*****************/
            foreach (var ordineFornitore in dtoOrdiniFornitore)
            {
                if (ordineFornitore.DTOOrdineFornitoreDettagli != null)
                {
                    //Rimuovo tutte le righe non scansionate (quelle scansionate sono in lista)
                    foreach (var dtoOrdineFornitoreDettaglio in ordineFornitore.DTOOrdineFornitoreDettagli.Where(x => x.IsRigaDescrittiva == false).ToList())
                    {
                        // Keeps only picking records in state 1 with a positive quantity. A
                        // missing list becomes empty, so that row is dropped next. Descriptive
                        // rows keep the picking list they were loaded with.
                        dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking = dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking?.Where(x => x.Stato == 1 && x.QtaPicking > decimal.Zero).ToList() ?? new List<DTOOrdineFornitoreDettaglioPicking>();
                    }

                    ordineFornitore.DTOOrdineFornitoreDettagli = ordineFornitore.DTOOrdineFornitoreDettagli.Where(x => x.DTOOrdineFornitoreDettagliPicking.Any()).ToList();
                }
                else
                {
                    ordineFornitore.DTOOrdineFornitoreDettagli = new List<DTOOrdineFornitoreDettaglio>();
                }
            }

            // Orders left without rows are removed from the caller's own list. If none remain,
            // null is returned after Start has been raised but without End.
            dtoOrdiniFornitore.RemoveAll(x => x.DTOOrdineFornitoreDettagli == null || !x.DTOOrdineFornitoreDettagli.Any());

            if (!dtoOrdiniFornitore.Any())
                return null;

            /*****************Inizio Raggruppamento documenti*****************/
            OnStep(FwkMessage.RaggruppamentoTestateOrdiniDaEvadere, ++totSteps);

            List<OrdineFornitoreRaggruppato> listaResultsRaggruppate = new List<OrdineFornitoreRaggruppato>();
            OptionManagerService optionManagerService = new OptionManagerService(OptionManagerIdentifier);

            // Orders are visited by DataArrivo then Data and grouped by supplier and warehouse.
            // For example, A (supplier 1, warehouse 1), B (1, 1) and C (2, 1) form two groups, [A,
            // B] and [C], and therefore two movements. The causale is the given one, or else the
            // idCausaleEvasioneOrdiniFornitoreDaPicking option.
            foreach (var dtoOrdineFornitore in dtoOrdiniFornitore.OrderBy(x => x.DataArrivo).ThenBy(x => x.Data))
            {
                var csRaggruppato = listaResultsRaggruppate.FirstOrDefault(x => x.idFornitore == dtoOrdineFornitore.IdFornitore && x.idMagazzino == dtoOrdineFornitore.IdMagazzino);
                if (csRaggruppato != null)
                    csRaggruppato.Ordini.Add(dtoOrdineFornitore);
                else
                {
                    csRaggruppato = new OrdineFornitoreRaggruppato()
                    {
                        idMagazzino = dtoOrdineFornitore.IdMagazzino,
                        idFornitore = dtoOrdineFornitore.IdFornitore,
                        idCausaleDocumento = idCausale ?? optionManagerService.idCausaleEvasioneOrdiniFornitoreDaPicking.OptionValue
                    };
                    csRaggruppato.Ordini?.Add(dtoOrdineFornitore);
                    listaResultsRaggruppate.Add(csRaggruppato);
                }
            }

            /*****************Fine Raggruppamento documenti*****************/
            OnStep(string.Format(FwkMessage.VerrannoCreatiNMovimentiMagazzino, listaResultsRaggruppate.Count), ++totSteps);

            /*****************Inizioi creazione documenti*****************/
            try
            {
                foreach (var raggruppato in listaResultsRaggruppate)
                {
                    //se l'utente ha scelto di aggiornare un movimento magazzino esistente
                    if (idMovimentoMagazzino.HasValue)
                    {
                        // An existing movement is reused only when its IdMagazzinoPartenza and
                        // IdCliente match the group's warehouse and supplier. Otherwise the group
                        // gets a new movement below.
                        using (VelroVelModelContext context = GetVelroVelModelContext())
                        {
                            var docGiacenza = context.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == idMovimentoMagazzino.Value);
                            if (raggruppato.idMagazzino == docGiacenza.IdMagazzinoPartenza && raggruppato.idFornitore == docGiacenza.IdCliente)
                                raggruppato.idTestataMovimentoMagazzino = idMovimentoMagazzino.Value;
                        }
                    }

                    //se non è stato scelto un movimento magazzino già presente, devo crearne uno nuovo
                    if (raggruppato.idTestataMovimentoMagazzino == -1)
                    {
                        // -1 marks a group without a movement. The bollettario search uses the
                        // given causale (not the group's), the given warehouse or else the
                        // group's, and the given bollettario; -1 is passed when none is found.
                        int idMovimentoMagazzinoNew = docMagazzinoService.InsertPerEvasioneOrdineFornitore(raggruppato.Ordini.FirstOrDefault().Id, raggruppato.idCausaleDocumento, new BollettarioService(OptionManagerIdentifier).GetBollettario(new DTOSearchBollettario { idCausale = idCausale ?? -1, idMagazzino = idMagazzino ?? raggruppato.idMagazzino ?? -1, idBollettario = idBollettario })?.ID ?? -1, idMagazzino, idUtente, dataDocumentoDDT, numeroDocumentoDDT, dataDocumentoFattura, numeroDocumentoFattura);
                        raggruppato.idTestataMovimentoMagazzino = idMovimentoMagazzinoNew;

                        OnStep(FwkMessage.CreataTestataMagazzino(docMagazzinoService.GetById(idMovimentoMagazzinoNew)), ++totSteps);
                    }

                    foreach (var dtoOrdineFornitore in raggruppato.Ordini)
                    {
                        //BLOCCO IL DOCUMENTO così da pulirmi la temp per l'evasione
                        LockOrdiniFornitore(new DTOLockOrdineFornitore() { IdOrdiniFornitori = new List<int>() { dtoOrdineFornitore.Id }, IdUtente = idUtente });

                        // Each order is locked for the user first. A descriptive line with the
                        // order's bollettario, number and date then heads that order's lines in
                        // the movement.
                        docMagazzinoDettaglioService.InsertRigaDescrittiva(string.Format(FwkMessage.RifOrdineFornitore, dtoOrdineFornitore.Bollettario, dtoOrdineFornitore.NumeroDocumento, dtoOrdineFornitore.Data), raggruppato.idTestataMovimentoMagazzino);

                        foreach (var dtoOrdineFornitoreDettaglio in dtoOrdineFornitore.DTOOrdineFornitoreDettagli)
                        {
                            OnStep(FwkMessage.CreazioneRigheMovimentoEvasioneOrdineFornitore(dtoOrdineFornitoreDettaglio), ++totSteps);

                            //queste liste servono per dopo per aggiornare il campo "Evasa" correttamente
                            var righeOrdinePicking = new List<DTOOrdineFornitoreDettaglio>();

                            var righeDaGestire = new List<DTOOrdineFornitoreDettaglio>();
                            var righeDaApp = new List<DTOOrdineFornitoreDettaglio>();

                            var pickingDaAggiornare = new List<DTOOrdineFornitoreDettaglioPicking>();

                            using (var context = GetVelroVelModelContext())
                            {
                                // Every picking record except the last is split off into a row of
                                // its own. When it fits in what is still open, the original row
                                // gives the picked amount to a new row (new idRiga, Quantita and
                                // Arrivato equal to the picked amount, the scan's barcode), and a
                                // movement line for that amount is queued. Example: ordered 10,
                                // arrived 0, records X 4 and Y 6. The first pass creates a row 4/4
                                // with barcode X, leaves the original at 10 - 4 = 6, and queues a
                                // movement line of 4.
                                while (dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.Count() > 1)
                                {
                                    var ordineFornitoreDettaglioPicking = dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.FirstOrDefault();

                                    //qtà in picking per questo barcode è pari alla qtà da evadere nell'ordine
                                    if (ordineFornitoreDettaglioPicking.QtaPicking <= dtoOrdineFornitoreDettaglio.Quantita.GetValueOrDefault() - (decimal)dtoOrdineFornitoreDettaglio.Arrivato.Value)
                                    {
                                        //duplico la riga del documento in una nuova riga così da andare a separare le righe dello stesso articolo ma con barcode differenti
                                        var dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa = dtoOrdineFornitoreDettaglio.JSonClone();
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa.IdRiga = context.GetNewId("dbo", "tabDettaglioOrdiniFornitore", "idRiga");
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa.Quantita = ordineFornitoreDettaglioPicking.QtaPicking;
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa.Arrivato = (double)ordineFornitoreDettaglioPicking.QtaPicking;
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa.Barcode = ordineFornitoreDettaglioPicking.Barcode;
                                        dtoOrdineFornitoreDettaglio.Quantita = dtoOrdineFornitoreDettaglio.Quantita - ordineFornitoreDettaglioPicking.QtaPicking;

                                        if (dtoOrdineFornitoreDettaglio.Arrivato >= (double)ordineFornitoreDettaglioPicking.QtaPicking)
                                            dtoOrdineFornitoreDettaglio.Arrivato -= (double)ordineFornitoreDettaglioPicking.QtaPicking;
                                        else
                                            dtoOrdineFornitoreDettaglio.Arrivato = 0.0;

                                        if (dtoOrdineFornitoreDettaglio.Quantita - (decimal)dtoOrdineFornitoreDettaglio.Arrivato.Value <= 0)
                                            dtoOrdineFornitoreDettaglio.Evasa = "S";

                                        righeDaGestire.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa);

                                        var dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa = dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa.JSonClone();
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa.Quantita = ordineFornitoreDettaglioPicking.QtaPicking;
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa.Quantita2 = dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa.Quantita;

                                        if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                            righeDaApp.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa);
                                        else
                                            righeOrdinePicking.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa);
                                    }
                                    else //altrimenti no
                                    {
                                        //mi tengo da parte le quantità necessarie già in ordine in una variabile temp per non doverle re-calcolare successivamente
                                        var qtaPickingResidua = ordineFornitoreDettaglioPicking.QtaPicking - (dtoOrdineFornitoreDettaglio.Quantita.GetValueOrDefault() - (decimal)dtoOrdineFornitoreDettaglio.Arrivato.Value);

                                        //duplico la riga del documento in una nuova riga (evasa) così da andare a separare le righe dello stesso articolo ma con barcode differenti
                                        var dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa = dtoOrdineFornitoreDettaglio.JSonClone();
                                        // When the record exceeds what is still open, the clone
                                        // takes the whole row as arrived and evaded. Movement
                                        // lines are queued for the picked quantity and, with
                                        // IdRiga -1, for the excess over the open quantity. The
                                        // original row is then zeroed.
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa.IdRiga = context.GetNewId("dbo", "tabDettaglioOrdiniFornitore", "idRiga");
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa.Arrivato = (double)dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa.Quantita.GetValueOrDefault();
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa.Evasa = "S";
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa.Barcode = ordineFornitoreDettaglioPicking.Barcode;

                                        righeDaGestire.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa);

                                        //duplico la riga del documento in una nuova riga (la qti di ordine da evadere con questa nuova giacnza)
                                        var dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa = dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa.JSonClone();
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa.Quantita = ordineFornitoreDettaglioPicking.QtaPicking;

                                        if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                            righeDaApp.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa);
                                        else
                                            righeOrdinePicking.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa);

                                        var dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa2 = dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoNonEvasa.JSonClone();
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa2.Quantita = qtaPickingResidua;
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa2.Arrivato = (double)qtaPickingResidua;
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa2.IdRiga = -1;
                                        if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                            righeDaApp.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa2);
                                        else
                                            righeOrdinePicking.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumentoEvasa2);

                                        dtoOrdineFornitoreDettaglio.Quantita = 0;
                                        dtoOrdineFornitoreDettaglio.Arrivato = 0;
                                    }

                                    // The record is removed from the row and queued for state 2,
                                    // so the while loop ends when one record is left.
                                    dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.Remove(ordineFornitoreDettaglioPicking);
                                    pickingDaAggiornare.Add(ordineFornitoreDettaglioPicking);
                                }

                                // The last record is applied to the original row itself.
                                // Continuing the example: open is 6 - 0 = 6 and Y 6 fits, so
                                // Arrivato becomes 6, the barcode becomes Y, the row is evaded,
                                // and a movement line of 6 is queued.
                                if (dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.Count() == 1)
                                {
                                    var ordineFornitoreDettaglioPicking = dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.FirstOrDefault();

                                    if (dtoOrdineFornitoreDettaglio.Quantita - (decimal)dtoOrdineFornitoreDettaglio.Arrivato.Value >= ordineFornitoreDettaglioPicking.QtaPicking)
                                    {
                                        dtoOrdineFornitoreDettaglio.Arrivato += (double)ordineFornitoreDettaglioPicking.QtaPicking;
                                        dtoOrdineFornitoreDettaglio.Barcode = ordineFornitoreDettaglioPicking.Barcode;

                                        if (dtoOrdineFornitoreDettaglio.Quantita <= (decimal?)dtoOrdineFornitoreDettaglio.Arrivato)
                                            dtoOrdineFornitoreDettaglio.Evasa = "S";

                                        var dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento = dtoOrdineFornitoreDettaglio.JSonClone();
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento.Quantita = ordineFornitoreDettaglioPicking.QtaPicking;
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento.Quantita2 = dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento.Quantita;

                                        if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                            righeDaApp.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento);
                                        else
                                            righeOrdinePicking.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento);

                                        righeDaGestire.Add(dtoOrdineFornitoreDettaglio);
                                    }
                                    else
                                    {
                                        // The record is larger than what is open. For users with
                                        // the overload permission, its amount is also added to the
                                        // Arrivato of a same-product row already in
                                        // righeDaGestire, if there is one.
                                        if (userIsAmministratore)
                                        {
                                            var dtoOrdineFornitoreDettaglioStessoProdotto = righeDaGestire.FirstOrDefault(x => DTOProdotto.DtoProdottoComparer.Equals(x.DtoProdotto, dtoOrdineFornitoreDettaglio.DtoProdotto));
                                            if (dtoOrdineFornitoreDettaglioStessoProdotto != null)
                                                dtoOrdineFornitoreDettaglioStessoProdotto.Arrivato += (double)ordineFornitoreDettaglioPicking.QtaPicking;
                                        }

                                        // Two movement lines are queued: the open quantity, and
                                        // the excess qtaRichiesta as a line with IdRiga -1. The
                                        // original row then becomes fully arrived and evaded.
                                        // Example: ordered 10, arrived 6, picked 7 gives lines of
                                        // 4 and 3, and Arrivato 10.
                                        var qtaRichiesta = ordineFornitoreDettaglioPicking.QtaPicking - (dtoOrdineFornitoreDettaglio.Quantita - (decimal)dtoOrdineFornitoreDettaglio.Arrivato.Value);

                                        var dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento = dtoOrdineFornitoreDettaglio.JSonClone();

                                        dtoOrdineFornitoreDettaglio.Barcode = ordineFornitoreDettaglioPicking.Barcode;

                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento.Quantita = dtoOrdineFornitoreDettaglio.Quantita - (decimal)dtoOrdineFornitoreDettaglio.Arrivato.Value;
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento.Quantita2 = dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento.Quantita;
                                        dtoOrdineFornitoreDettaglio.Arrivato = (double)(dtoOrdineFornitoreDettaglio.Quantita ?? 0);
                                        dtoOrdineFornitoreDettaglio.Evasa = "S";

                                        if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                            righeDaApp.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento);
                                        else
                                            righeOrdinePicking.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento);

                                        righeDaGestire.Add(dtoOrdineFornitoreDettaglio);

                                        var dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento2 = dtoOrdineFornitoreDettaglio.JSonClone();
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento2.Quantita = qtaRichiesta;
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento2.Quantita2 = dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento2.Quantita;
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento2.Arrivato = (double?)qtaRichiesta ?? 0;
                                        //marco la riga a -1 per creare una nuova riga
                                        dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento2.IdRiga = -1;
                                        if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                            righeDaApp.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento2);
                                        else
                                            righeOrdinePicking.Add(dtoOrdineFornitoreDettaglioDuplicatoForRigaDocumento2);
                                    }

                                    dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.Remove(ordineFornitoreDettaglioPicking);
                                    pickingDaAggiornare.Add(ordineFornitoreDettaglioPicking);
                                }
                            }

                            // Saves the order rows changed above. Each row is marked evaded when
                            // Arrivato reaches Quantita, deleted when Quantita is 0 or less, and
                            // otherwise inserted or updated by IdRiga.
                            foreach (var dtoOrdineFornitoreDettaglioUpd in righeDaGestire)
                            {
                                //metto la riga origine a "S" dell'ordine fornitore
                                if (dtoOrdineFornitoreDettaglioUpd.Arrivato >= (double)(dtoOrdineFornitoreDettaglioUpd.Quantita ?? 0))
                                    dtoOrdineFornitoreDettaglioUpd.Evasa = "S";

                                //perchè sul dtoOrdineFornitoreDettaglio posso avere valore null nelle righe non evase di un documento
                                if (dtoOrdineFornitoreDettaglioUpd.Quantita <= 0)
                                    ordineFornitoreDettaglioService.Remove(dtoOrdineFornitoreDettaglioUpd.IdRiga);
                                else
                                    ordineFornitoreDettaglioService.InsertOrUpdate(dtoOrdineFornitoreDettaglioUpd);
                                OnStep(FwkMessage.AggiornataRigaFornitore(dtoOrdineFornitoreDettaglioUpd), ++totSteps);
                            }

                            //righeOrdinePicking contiene le righe evase, quindi mi incarico di evadere il DTOOrdineFornitoreDettaglio passato nel payload
                            foreach (var dtoOrdineFornitoreDettaglioBarcodePicking in righeOrdinePicking)
                            {
                                //Salvo la quantità evasa nel nuovo documento di magazzino
                                if (dtoOrdineFornitoreDettaglioBarcodePicking.Quantita > 0)
                                    docMagazzinoDettaglioService.InsertPerEvasioneOrdineFornitore((int)raggruppato.idTestataMovimentoMagazzino, dtoOrdineFornitoreDettaglioBarcodePicking);

                                // Movement lines with zero or negative quantity are not written,
                                // but they are still reported as a step.
                                OnStep(FwkMessage.EvasaRigaForntiore(dtoOrdineFornitoreDettaglioBarcodePicking), ++totSteps);
                            }

                            foreach (var ordineFornitoreDettaglioBarcodePickingFromApp in righeDaApp)
                            {
                                //Salvo la quantità evasa nel nuovo documento di magazzino
                                if (ordineFornitoreDettaglioBarcodePickingFromApp.Quantita > 0)
                                {
                                    // Each app line is preceded by its own descriptive line in the
                                    // movement.
                                    docMagazzinoDettaglioService.InsertRigaDescrittiva("Articolo non collegato ad un ordine. Inserito da app [DueMobileRetail].", (int)raggruppato.idTestataMovimentoMagazzino);
                                    docMagazzinoDettaglioService.InsertPerEvasioneOrdineFornitore((int)raggruppato.idTestataMovimentoMagazzino, ordineFornitoreDettaglioBarcodePickingFromApp);
                                }

                                OnStep(FwkMessage.EvasaRigaForntiore(ordineFornitoreDettaglioBarcodePickingFromApp), ++totSteps);
                            }

                            //Aggiorno i picking relativi alle righe evase
                            foreach (var pickingEvaso in pickingDaAggiornare)
                            {
                                // State 2 marks the record as evaded. RigheDaEvadere and
                                // ConfermaOrdiniFornitore leave such records out.
                                pickingEvaso.Stato = 2;
                                ordineFornitoreDettaglioPickingService.Update(pickingEvaso);
                                OnStep(FwkMessage.DatiConsolidati, ++totSteps);
                            }
                        }

                        // An order whose DTO Stato is 'C' is also closed in the table, with all
                        // its rows forced to evaded.
                        foreach (var ordineFornitore in raggruppato.Ordini)
                        {
                            if (ordineFornitore.Stato == "C")
                            {
                                using (VelroVelModelContext context = GetVelroVelModelContext())
                                {
                                    var tabOrdineFornitore = context.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == ordineFornitore.Id);

                                    if (tabOrdineFornitore != null)
                                    {
                                        tabOrdineFornitore.Stato = "C";
                                        context.Entry(tabOrdineFornitore).State = EntityState.Modified;

                                        foreach (var dtoOrdineFornitoreDettaglio in context.tabDettaglioOrdiniFornitore.Where(x => x.idOrdine == ordineFornitore.Id && x.Evasa != "S"))
                                            dtoOrdineFornitoreDettaglio.Evasa = "S";
                                    }

                                    context.SaveChanges();
                                }
                            }
                        }

                        // Unlocks the order once its rows are saved, then sets Stato 'S' on it
                        // when no row is still open. A row with a null Arrivato or Quantita fails
                        // the SQL comparison and so does not keep the order open.
                        UnLockOrdiniFornitore(new List<int> { dtoOrdineFornitore.Id });

                        //Ultimo check dello stato di ordineFornitore
                        using (VelroVelModelContext context2 = GetVelroVelModelContext())
                        {
                            //se effettivamente il numero di righe non evase è zero
                            if (!context2.tabDettaglioOrdiniFornitore.Any(x => x.Evasa == "N" && x.Arrivato < (double)x.Quantita && x.idOrdine == dtoOrdineFornitore.Id))
                            {
                                //allora aggiorno lo stato dell'ordine fornitore
                                context2.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == dtoOrdineFornitore.Id).Stato = "S";
                                context2.SaveChanges();
                            }
                        }
                    }

                    /*****************Fine creazione documenti*****************/
                }
            }
            catch (Exception ex)
            {
                // Logs the error and throws -101 with the ids of the movements already created or
                // reused, or -102 when there are none yet. Nothing saved before the failure is
                // undone here.
                Log4Net.Error(ex);

                List<int> idTestateCreate = listaResultsRaggruppate?.Where(x => x.idTestataMovimentoMagazzino != -1).Select(x => x.idTestataMovimentoMagazzino).ToList();

                if (idTestateCreate.Any())
                {
                    throw new FwkException(string.Format(@"Errore nella creazione del/i documento/i. Id testate create: [{0}]", string.Join(", ", idTestateCreate.Select(x => x.ToString()).ToArray())), -101);
                }
                else
                {
                    throw new FwkException(@"Errore nella creazione del/i documento/i.", -102);
                }
            }

            OnEnd(FwkMessage.EsecuzioneTerminata);

            // One id per group, in grouping order; a reused movement id appears as given.
            return listaResultsRaggruppate?.Select(x => x.idTestataMovimentoMagazzino).ToList();
        }

        #endregion Picking

        #region "Evasione su giacenza: selezione fornitori degli ordini aperti"

        /// <summary>
        /// Returns the distinct suppliers of the headers matching the search filter, sorted by
        /// RagioneSociale1. Headers without a supplier, and ids the supplier service does not find,
        /// are skipped. One supplier query runs per id.
        /// </summary>
        public List<DTOFornitore> GetFornitoriOrdiniApertiByDTOSearch(DTOSearchOrdineFornitore dtoSearchOrdineFornitore)
        {
            var filter = GetFilterByDTOSearchOrdineFornitore(dtoSearchOrdineFornitore);

            var fornitori = new List<DTOFornitore>();

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                var ids = context.tabTestateOrdiniFornitore.Where(filter).Select(x => x.IdFornitore).Distinct().ToList();

                foreach (var id in ids.ToList())
                {
                    if (id.HasValue)
                    {
                        var fornitore = _fornitoreService?.GetById(id.Value);
                        if (fornitore != null) fornitori.Add(fornitore);
                    }
                }
            }

            return fornitori.OrderBy(x => x?.RagioneSociale1).ToList();
        }

        /// <summary>
        /// Builds the header filter by ANDing the search fields that are set. ExpressionStarter.And
        /// updates the starter in place, which is why some calls below do not assign the result.
        /// </summary>
        private ExpressionStarter<tabTestateOrdiniFornitore> GetFilterByDTOSearchOrdineFornitore(DTOSearchOrdineFornitore dtoSearchOrdineFornitore)
        {
            ExpressionStarter<tabTestateOrdiniFornitore> expressionStarter = PredicateBuilder.New<tabTestateOrdiniFornitore>();

            // For supplier name, RagioneSociale1 takes precedence over RagioneSociale2. The ids of
            // suppliers whose name contains the text are ORed. If no supplier matches, the name
            // condition is left out entirely and narrows nothing.
            if (!string.IsNullOrEmpty(dtoSearchOrdineFornitore?.RagioneSociale1Fornitore))
            {
                ExpressionStarter<tabTestateOrdiniFornitore> subsetidFornitore = PredicateBuilder.New<tabTestateOrdiniFornitore>();

                var idclienti = _fornitoreService.GetByCondition(x => x.RagioneSociale1.Contains(dtoSearchOrdineFornitore.RagioneSociale1Fornitore)).ToList();

                subsetidFornitore = idclienti.Aggregate(subsetidFornitore, (current, dtoFornitore) => current.Or(x => x.IdFornitore == dtoFornitore.Id));

                if (idclienti.Any())
                    expressionStarter?.And(subsetidFornitore);
            }
            else if (!string.IsNullOrEmpty(dtoSearchOrdineFornitore?.RagioneSociale2Fornitore))
            {
                ExpressionStarter<tabTestateOrdiniFornitore> subsetidFornitore = PredicateBuilder.New<tabTestateOrdiniFornitore>();
                var idclienti = _fornitoreService.GetByCondition(x => x.RagioneSociale2.Contains(dtoSearchOrdineFornitore.RagioneSociale2Fornitore)).ToList();
                subsetidFornitore = idclienti.Aggregate(subsetidFornitore, (current, dtoFornitore) => current.Or(x => x.IdFornitore == dtoFornitore.Id));
                if (idclienti.Any())
                    expressionStarter?.And(subsetidFornitore);
            }

            // The order date is compared by day only, through DbFunctions.TruncateTime.
            if (dtoSearchOrdineFornitore?.DataOrdine != null)
                expressionStarter = expressionStarter?.And(x => DbFunctions.TruncateTime(x.Data.Value) == DbFunctions.TruncateTime(dtoSearchOrdineFornitore.DataOrdine.Value));

            if (dtoSearchOrdineFornitore?.NumeroOrdine != null)
                expressionStarter = expressionStarter?.And(x => x.numeroDocumento == dtoSearchOrdineFornitore.NumeroOrdine);

            if (!string.IsNullOrEmpty(dtoSearchOrdineFornitore?.BarcodeDocumentoOrdine))
            {
                // The document barcode matches BarcodeDocumento, and a numeric text also matches
                // IdOrdine. For example, '123' finds barcode '123' or order 123.
                ExpressionStarter<tabTestateOrdiniFornitore> subSetWhereSecondCondition = PredicateBuilder.New<tabTestateOrdiniFornitore>(x => x.BarcodeDocumento == dtoSearchOrdineFornitore.BarcodeDocumentoOrdine);
                if (int.TryParse(dtoSearchOrdineFornitore.BarcodeDocumentoOrdine, out int numeroResult))
                {
                    subSetWhereSecondCondition = subSetWhereSecondCondition.Or(x => x.IdOrdine == numeroResult);
                }
                expressionStarter = expressionStarter.And(subSetWhereSecondCondition);
            }

            if (dtoSearchOrdineFornitore?.IdDTOFornitore != null)
                expressionStarter = expressionStarter.And(x => x.IdFornitore == dtoSearchOrdineFornitore.IdDTOFornitore);

            if (dtoSearchOrdineFornitore?.IdDTOMagazzino != null)
                expressionStarter = expressionStarter.And(x => x.idMagazzino == dtoSearchOrdineFornitore.IdDTOMagazzino);

            //Per il fabbisogno netto includo solo le righe da evadere
            expressionStarter?.And(x => x.Stato == "A");

            // se l'utente ha magazzino di default specifico allora può vedere solo i docuemnti relativi al suo magazzino mente se non ha default può vedere tutti i documenti seppur di magazzini diversi
            if (dtoSearchOrdineFornitore.IdUtente != null && !_permessoService.PossiedePermesso(dtoSearchOrdineFornitore.IdUtente.Value, PermessiUtente.kDueRetailMobile_EvasioneFornitore_OrdiniDaTuttiMagazzini))
                expressionStarter?.And(x => x.idMagazzino == this.OptionManagerService.IdMagazzinoCorrente.OptionValue);

            // Every filter ends up requiring Stato 'A'. It also requires the current warehouse
            // unless the user holds the permission for orders of all warehouses. A search without
            // a user id skips the warehouse restriction.
            return expressionStarter;
        }

        #endregion "Evasione su giacenza: selezione fornitori degli ordini aperti"

        #endregion "Public"

        public List<DTOOrdineFornitore> GetAll() { throw new NotImplementedException(); }

        public void Update(DTOOrdineFornitore dtoEntity) { throw new NotImplementedException(); }

        /// <summary>
        /// The open rows (Evasa N) of the selected orders with their headers, read at once, each with
        /// the product of its barcode.
        /// </summary>
        private List<TestataDettaglioOrdineFornitore> GetRigheOrdineWithProdotto(ExpressionStarter<tabDettaglioOrdiniFornitore> subsetOrdiniFilter)
        {
            using (var context = GetVelroVelModelContext())
            {
                var righe = context.tabDettaglioOrdiniFornitore
                    .Where(subsetOrdiniFilter)
                    .Where(x => x.Evasa == "N")
                    .Join(context.tabTestateOrdiniFornitore, detForn => detForn.idOrdine, ordForn => ordForn.IdOrdine,
                    (detForn, ordForn) => new TestataDettaglioOrdineFornitore { TabTestateOrdiniFornitore = ordForn, TabDettaglioOrdiniFornitore = detForn }).ToList();
                // Products are resolved after ToList, one barcode lookup per row, because
                // GetProdottoFromBarcode is a service call that the query provider cannot
                // translate.
                righe.ForEach(x => x.DtoProdottoEvasione = new DTOProdottoEvasione { DtoProdotto = _barcodeService.GetProdottoFromBarcode(x.TabDettaglioOrdiniFornitore.barcode) });
                return righe;
            }
        }
    }
}
