/*
 * Manages supplier order headers and their rows, from creating them to receiving the goods into
 * the warehouse. CreaDocumentoFromCollo builds an order from a scanned parcel, and Insert saves
 * the header and its rows in one save before recomputing the header totals. During receiving, the
 * orders are locked to a user. ValidaBarcodePicking spreads each scanned barcode over the oldest
 * open rows of the same product as picking records. ConfermaOrdiniFornitore confirms those records
 * and unlocks the orders. EvasioneOrdiniFornitorePicking then turns the confirmed picks into one
 * warehouse movement per supplier and warehouse, splitting or closing order rows. The instance's
 * Context decides what FillDTOfromDB loads alongside each header.
 */
using VelroVel.DTO;
using VelroVel.DTO.Documento;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.CrystalReport;
using VelroVel.Service.Documento.BarcodeProcessor;
using VelroVel.Service.Importo;
using VelroVel.Service.Prodotto;
using LinqKit;
using Newtonsoft.Json;
using RestSharp.Extensions;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic;
using System.Linq.Expressions;
using VelroVel.DTO.Documenti;

namespace VelroVel.Service
{
    /// <summary>
    /// The class supplies the two mapping methods and the order workflows, while GetByCondition,
    /// AnnotationValidation and the Context property come from the base class. FillDTOfromDB reads
    /// Context, so any GetByCondition or GetById call on an instance returns whatever related data
    /// the current Context flags request.
    /// </summary>
    public class OrdineFornitoreService : BaseService<DTOOrdineFornitore, tabTestateOrdiniFornitore, OrdineFornitore.OrdineFornitoreContext>, IOrdineFornitoreService, IService<DTOOrdineFornitore>, IDocument, IBarcode
    {
        #region Proprietà
        public UserMessageHandler UserMessage;
        public UserMessageHandler WarningMessage;
        /// <summary>
        /// These progress events are raised only by EvasioneOrdiniFornitorePicking. Start fires
        /// once after input validation, Step fires with a running counter for each stage, row and
        /// picking record, and End fires when all groups are done. The early returns of that method
        /// raise none of them.
        /// </summary>
        public event DelegateOperationStep Step;
        public event DelegateOperationStart Start;
        public event DelegateOperationEnd End;
        #endregion

        #region Costruttori e servizi esterni 
        /// <summary>
        /// Each instance creates its own dependent services with the same option identifier. None
        /// of them receives this instance's Context.
        /// </summary>
        private readonly FornitoreService _fornitoreService;
        private readonly OrdineFornitoreDettaglioService _ordineFornitoreDettaglioService;
        private readonly OrdineFornitoreDettaglioPickingService _ordineFornitoreDettaglioPickingService;
        private readonly ProdottoService _prodottoService;
        private readonly PermessoService _permessoService;
        private readonly CausaleService _causaleService;
        private readonly StampanteService _stampanteService;
        private readonly MagazzinoService _magazzinoService;
        private readonly BarcodeService _barcodeService;
        private readonly BollettarioService _bollettarioService;
        private readonly ArticoloService _articoloService;
        private readonly AliquotaIvaService _aliquotaIvaService;
        private readonly CommonServices _commonService;
        
        public OrdineFornitoreService(OptionManagerIdentifier optionManagerIdentifier) 
            : base(optionManagerIdentifier)
        {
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
        /// Use this constructor when a load needs specific related data. The given context goes to
        /// the base and then drives FillDTOfromDB. OrdineFornitoreEvasioneDaPicking uses it this
        /// way to load orders with their rows and picking records through a second instance.
        /// </summary>
        public OrdineFornitoreService(OptionManagerIdentifier optionManagerIdentifier, OrdineFornitore.OrdineFornitoreContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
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
        #endregion

        #region Funzioni BASE
        /// <summary>
        /// Copies a header DTO onto an entity and replaces each null with a default. The defaults
        /// are: status A (the value the open-order search filters on), -999 for idListino, 0 for
        /// discounts and weights, € for currency, the predefined bollettario, the current warehouse
        /// option and the current user. IdOrdine is not set here, so the caller must assign it, as
        /// Insert does.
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
            // A missing DataCreaz and a missing OraCreaz both take the full current date and time.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? DateTime.Now;
            // Only the day part of DataArrivo is kept; a missing value becomes today.
            destination.DataArrivo = source.DataArrivo?.Date ?? DateTime.Today;
            destination.Locked = source.Locked ?? string.Empty;
            destination.Referente = source.Referente ?? string.Empty;
            destination.Note = source.Note ?? string.Empty;
            destination.Note2 = source.Note2 ?? string.Empty;
            destination.idListino = source.IdListino ?? -999;
            destination.IdScontoListini = source.IdScontoListini ?? 1;
            destination.sconto1 = source.Sconto1 ?? 0;
            destination.sconto2 = source.Sconto2 ?? 0;
            destination.sconto3 = source.Sconto3 ?? 0;
            destination.sconto4 = source.Sconto4 ?? 0;
            destination.ForzaListinoTestata = source.ForzaListinoTestata ?? false;
            destination.Mittente = source.Mittente ?? string.Empty;
            destination.FaxFornitore = source.FaxFornitore;
            // Without a bollettario on the DTO, the predefined one is looked up on every fill. If
            // there is no predefined one either, the column gets null.
            destination.Bollettario = source.Bollettario ?? _bollettarioService.GetBollettarioPredefinito()?.Bollettario;
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.EMail = source.EMail;
            destination.TotImponibile = source.TotImponibile ?? 0;
            destination.TotImporto = source.TotImporto ?? 0;
            destination.TotIva = source.TotIva ?? 0;
            // A missing warehouse falls back to the IdMagazzinoCorrente option, the same warehouse
            // CreaDocumentoFromCollo uses.
            destination.idMagazzino = source.IdMagazzino ?? OptionManagerService.IdMagazzinoCorrente.OptionValue;
            destination.IdOrdineU88 = source.IdOrdineU88 ?? 1;
            destination.DataCreaz_Stampa = source.DataCreaz_Stampa;
            destination.DataAgg_Stampa = source.DataAgg_Stampa;
            destination.DataCreaz_Mail = source.DataCreaz_Mail;
            destination.DataAgg_Mail = source.DataAgg_Mail;
            destination.Cambio = source.Cambio ?? 1;
            destination.idVettore = source.IdVettore ?? 0;
            destination.NoteVettore = source.NoteVettore ?? string.Empty;
            destination.PORTO = source.Porto ?? string.Empty;
            destination.Volume = source.Volume ?? 0;
            destination.PesoNetto = source.PesoNetto ?? 0;
            destination.PesoLordo = source.PesoLordo ?? 0;
            destination.isAccorpaSconti = source.IsAccorpaSconti ?? false;
            destination.valuta = source.Valuta ?? "€";
            destination.Stagione_Periodicita = source.Stagione_Periodicita;
            destination.idEsportazioneSAP = source.IdEsportazioneSAP;
            destination.CAP = source.CAP ?? string.Empty;
        }

        /// <summary>
        /// Maps an entity to a DTO. It then loads the rows, the warehouse and the supplier, each
        /// only when the current Context flag asks for it. The warehouse and the supplier are also
        /// skipped when their id is null. The method always returns true.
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
            // Locked is copied trimmed. A null value leaves the DTO property as it was.
            if (origine.Locked != null)
                destinazione.Locked = origine.Locked.Trim();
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

            #region Elemento collegati
            // The row service receives Context.OrdineFornitoreDettaglioContext, so flags set on it
            // reach every row. Examples are IsSommaPicking, IsLoadOrdineFornitoreDettaglioPicking
            // and IsEscludiDettaglioSenzaDTOProdotto.
            if (Context.IsIncludiOrdineFornitoreDettaglio)
                destinazione.DTOOrdineFornitoreDettagli = new OrdineFornitoreDettaglioService(OptionManagerIdentifier, Context.OrdineFornitoreDettaglioContext).GetByCondition(x => x.idOrdine == destinazione.Id);

            if (Context.IsCaricaDTOMagazzino && destinazione.IdMagazzino.HasValue)
                destinazione.DTOMagazzino = new MagazzinoService(OptionManagerIdentifier).GetById(destinazione.IdMagazzino.Value);

            if (Context.IsCaricaDTOFornitore && destinazione.IdFornitore.HasValue)
                destinazione.DTOFornitore = new FornitoreService(OptionManagerIdentifier).GetById(destinazione.IdFornitore.Value);
            #endregion

            return true;
        }

        /// <summary>
        /// Recomputes the header totals from its rows in a separate context. Grouping by a constant
        /// folds all rows into one group, so the three sums come from a single query. Example: rows
        /// with totals 122 and 61 and taxable amounts 100 and 50 give TotImporto 183, TotImponibile
        /// 150 and TotIva 33.
        /// </summary>
        public void AggiornaTotaliTestata(int idTestata)
        {
            using (var context = GetVelroVelModelContext())
            {
                var testata = context.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == idTestata);
                // An unknown header id is ignored silently.
                if (testata == null)
                    return;

                var ordiniDettaglio = context.tabDettaglioOrdiniFornitore
                   .Where(p => p.idOrdine == idTestata)
                   .GroupBy(p => 1)
                   .Select(g => new { TotImporto = g.Sum(x => x.TotaleNettoSconto) ?? 0, TotImponibile = g.Sum(x => x.Imponibile) ?? 0, TotIva = g.Sum(x => x.TotaleNettoSconto - x.Imponibile) ?? 0 })
                   .FirstOrDefault();

                // With no rows, FirstOrDefault yields null and the stored totals stay as they
                // were.
                if (ordiniDettaglio == null)
                    return;

                testata.TotImponibile = ordiniDettaglio.TotImponibile;
                testata.TotImporto = ordiniDettaglio.TotImporto;
                testata.TotIva = ordiniDettaglio.TotIva;
                context.Entry(testata).State = EntityState.Modified;
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Asks the context helper for the next free IdOrdine in its own context.
        /// CreaDocumentoFromCollo uses this to give the header DTO an id before Insert.
        /// </summary>
        public int GetNewId()
        {
            using (var context = GetVelroVelModelContext())
                return context.GetNewId("dbo", "tabTestateOrdiniFornitore", "IdOrdine");
        }

        /// <summary>
        /// Validates the DTO's annotations, then adds the header and its rows to one context and
        /// stores them with a single SaveChanges. The header id is generated here whatever Id the
        /// DTO carries, so the returned value is the one stored. DTOOrdineFornitoreDettagli must
        /// not be null; an empty list stores a header whose totals stay as filled from the DTO.
        /// </summary>
        public int? Insert(DTOOrdineFornitore dtoEntity)
        {
            int? idDto = null;

            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                // Testata
                tabTestateOrdiniFornitore tabOrdineFornitore = new tabTestateOrdiniFornitore();
                // The header is added before its id is generated. FillDBfromDTO runs after the id
                // is set and does not touch IdOrdine.
                context.tabTestateOrdiniFornitore.Add(tabOrdineFornitore);
                idDto = context.GetNewId("dbo", "tabTestateOrdiniFornitore", "idOrdine");
                tabOrdineFornitore.IdOrdine = idDto.Value;
                FillDBfromDTO(dtoEntity, tabOrdineFornitore);
                // Dettaglio
                foreach (var dtoOrdineFornitoreDettaglio in dtoEntity.DTOOrdineFornitoreDettagli)
                {
                    // The row DTO is stamped with the generated header id before FillDBfromDTO
                    // copies it. This replaces any header id the caller put there.
                    dtoOrdineFornitoreDettaglio.IdDTOOrdineFornitore = idDto.Value;
                    tabDettaglioOrdiniFornitore tabDettaglioOrdiniFornitore = new tabDettaglioOrdiniFornitore();
                    tabDettaglioOrdiniFornitore.idRiga = context.GetNewId("dbo", "tabDettaglioOrdiniFornitore", "idRiga");
                    _ordineFornitoreDettaglioService.FillDBfromDTO(dtoOrdineFornitoreDettaglio, tabDettaglioOrdiniFornitore);
                    context.tabDettaglioOrdiniFornitore.Add(tabDettaglioOrdiniFornitore);
                }
                // Confermo operazione
                context.SaveChanges();
                // Runs after SaveChanges because it reads the rows through a new context, which
                // sees only saved data. The totals are therefore written in a second save.
                AggiornaTotaliTestata(idDto.Value);

            }
            return idDto;
        }

        /// <summary>
        /// Deletes an order's rows and its header in one save. The row removals are only staged
        /// before the header lookup. For an unknown id the method returns without saving, so no
        /// rows are deleted either.
        /// </summary>
        public void Remove(int id)
        {
            using (var context = GetVelroVelModelContext())
            {
                var dettaglioToRemove = context.tabDettaglioOrdiniFornitore.Where(x => x.idOrdine == id).ToList();
                context.tabDettaglioOrdiniFornitore.RemoveRange(dettaglioToRemove);

                var testata = context.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == id);
                if (testata == null)
                    return;
                
                context.tabTestateOrdiniFornitore.Remove(testata);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns null for an unknown id. The related data follows the current Context flags.
        /// </summary>
        public DTOOrdineFornitore GetById(int id) => GetByCondition(x => x.IdOrdine == id).FirstOrDefault();

        /// <summary>
        /// Builds and stores a supplier order from a parcel. It validates the supplier, the payment
        /// and the causale option, then takes a new number from the bollettario of that causale and
        /// the current warehouse. Each parcel line becomes an order row priced through Importo.
        /// Everything is inserted, optionally printed, and a summary string is returned. A failed
        /// check throws FwkException before anything is written, and a parcel line with an unknown
        /// article or barcode aborts the whole order.
        /// </summary>
        public string CreaDocumentoFromCollo(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
        {
            #region Variabili

            DTOFornitore dtoFornitore;
            int? idPagamento;
            int? idNuovoDocumento;
            DTOBollettario bollettario;
            int numeroDocumentoNew;
            DTOOrdineFornitore ordineFornitore;
            int riga;
            #endregion

            AnnotationValidation(dtoCreaDocumentoDaCollo);

            #region Validazioni

            // The supplier is required, and it must also exist in the registry.
            if (!dtoCreaDocumentoDaCollo.DtoCollo.IdFornitore.HasValue)
                throw new FwkException(string.Format("Valorizzare il campo: {0}", nameof(dtoCreaDocumentoDaCollo.DtoCollo.IdFornitore)), (int)EnumeratoriDTO.WarningMessageException.ValorizzaCampo);

            dtoFornitore = _fornitoreService.GetById(dtoCreaDocumentoDaCollo.DtoCollo.IdFornitore.Value);
            if (dtoFornitore == null)
                throw new FwkException("Il fornitore specificato non esiste.", (int)EnumeratoriDTO.WarningMessageException.NotFound);

            //Se disabilitato passa dalla maschera il pagamento arriva da anagrafica fornitore
            if (dtoCreaDocumentoDaCollo.IdPagamento == null || dtoCreaDocumentoDaCollo.IdPagamento == -1)
                idPagamento = dtoFornitore.IdPagamento;
            else
                idPagamento = dtoCreaDocumentoDaCollo.IdPagamento;

            if (!idPagamento.HasValue)
                throw new FwkException("Selezionare il tipo di pagamento", (int)EnumeratoriDTO.WarningMessageException.CampiNonConsistenti);

            // The causale always comes from the OrdineFornitore_Causale option and overwrites any
            // value in the request. If the option is not set, creation stops here.
            dtoCreaDocumentoDaCollo.IdCausale = OptionManagerService.OrdineFornitore_Causale.OptionValue;
            if (!dtoCreaDocumentoDaCollo.IdCausale.HasValue)
                throw new FwkException(string.Format("Valorizzare il campo: {0}", nameof(dtoCreaDocumentoDaCollo.IdCausale)), (int)EnumeratoriDTO.WarningMessageException.ValorizzaCampo);

            #endregion

            #region Bollettario ed nuovo numero documento
            // The bollettario found for this causale and the current warehouse supplies both the
            // numbering sequence passed to GetNuovoNumeroDocumento and the header's Bollettario
            // text.
            bollettario = new BollettarioService(OptionManagerIdentifier).GetBollettario(new DTOSearchBollettario() { idCausale = dtoCreaDocumentoDaCollo.IdCausale.HasValue ? dtoCreaDocumentoDaCollo.IdCausale.GetValueOrDefault() : -1, idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue });
            numeroDocumentoNew = _bollettarioService.GetNuovoNumeroDocumento(new int?(bollettario.ID), dtoCreaDocumentoDaCollo.IdCausale);
            #endregion

            #region Creazione testata ordine fornitore
            // Id is preassigned with GetNewId and copied into each row DTO below. Insert generates
            // its own id and overwrites the rows' header reference, so the value Insert returns
            // identifies the stored order.
            ordineFornitore = new DTOOrdineFornitore()
            {
                Id = GetNewId(),
                Data = DateTime.Today,
                IdFornitore = dtoFornitore.Id,
                IdPagamento = idPagamento,
                NumeroDocumento = numeroDocumentoNew,
                FaxFornitore = dtoFornitore.Fax,
                Bollettario = bollettario?.Bollettario,
                EMail = dtoFornitore.EMail,
                IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                Valuta = dtoFornitore?.Valuta,
                CAP = dtoFornitore.CAP
            };

            #endregion

            // Row numbers start at 5 and step by 5, so three parcel lines become rows 5, 10 and
            // 15.
            riga = 5;

            foreach (var collo in dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli)
            {
                //recupero articolo
                var articolo = _articoloService.GetByBarcode(collo.Barcode).FirstOrDefault();
                if (articolo == null)
                    throw new FwkException("Articolo non trovato. Id: {0}", (int)EnumeratoriDTO.WarningMessageException.ArticoloNonTrovato);

                //validazioni
                if (_barcodeService.GetByBarcodeLight(collo.Barcode) == null)
                    throw new FwkException(string.Format("Il barcode {0} non esiste", collo.Barcode), (int)EnumeratoriDTO.WarningMessageException.NotFound);

                //prezzo e iva
                var aliquotaIva = _aliquotaIvaService.GetAliquota(articolo.Id, null);

                //Costruisco importo
                Importo.Importo importo = new Importo.Importo(
                    OptionManagerIdentifier,
                    (decimal)collo.Quantita.Value,
                    (decimal?)(collo.Prezzo ?? 0),
                    (decimal?)(collo.PrezzoNettoIva ?? 0),
                    (decimal)(collo.Sconto1 ?? 0),
                    (decimal)(collo.Sconto2 ?? 0),
                    (decimal)(collo.Sconto3 ?? 0),
                    (decimal)(collo.Sconto4 ?? 0),
                    aliquotaIva.Codice,
                    true,
                    EnumeratoriDTO.ScontoRicarico.Key,
                    null);

                // The unit follows the article's warehouse unit type: PrincipaleM1 takes UM and
                // any other type takes UM2. UM and UM2 of the row both get that same unit.
                // Quantita and Quantita2 both equal the parcel quantity. Evasa N and Arrivato 0
                // leave the row fully open for later picking.
                DTOOrdineFornitoreDettaglio ordineFornitoreDettaglio = new DTOOrdineFornitoreDettaglio()
                {
                    IdDTOOrdineFornitore = ordineFornitore.Id,
                    Barcode = collo.Barcode,
                    IdArticolo = articolo.Id,
                    DescrizioneArticolo = articolo.Descrizione,
                    AliquotaIva = (double)aliquotaIva.AliquotaIva,
                    UM = articolo.TipoUmMagazzino == (int)EnumeratoriDTO.UnitaMisuraMagazzino.PrincipaleM1 ? articolo.UM : articolo.UM2,
                    PrezzoNettoIva = (double)importo.PrezzoImponibileUnitario,
                    Prezzo = (double)importo.PrezzoLordoUnitario,
                    Sconto1 = collo.Sconto1,
                    Sconto2 = collo.Sconto2,
                    Sconto3 = collo.Sconto3,
                    Sconto4 = collo.Sconto4,
                    PrezzoUnitario = (double)importo.PrezzoImponibileUnitarioScontoOrRicarico,
                    Evasa = "N",
                    Arrivato = 0,
                    IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                    Riga = riga,
                    CodiceIva = aliquotaIva.Codice,
                    DettaglioNota = string.Empty,
                    UM2 = articolo.TipoUmMagazzino == (int)EnumeratoriDTO.UnitaMisuraMagazzino.PrincipaleM1 ? articolo.UM : articolo.UM2,
                    TotaleNettoSconto = (double)importo.TotaleImportoIvatoScontoOrRicarico,
                    Imponibile = (double)importo.BaseImponibile,
                    Iva = (double)importo.IvaSuImportoIvatoScontoOrRicarico,
                    Volume = 0,
                    Peso = 0,
                    Quantita = (decimal)collo.Quantita.Value,
                    Quantita2 = (decimal)collo.Quantita.Value,
                    IsRigaDaApp= false,
                    IsRigaDescrittiva = false,
                    DataArrivo = DateTime.Now,
                    ScontiPersonalizzati = "0"
                };
                // Rows are collected on the DTO and written only by Insert, so nothing is stored
                // until every parcel line has passed validation.
                ordineFornitore.DTOOrdineFornitoreDettagli.Add(ordineFornitoreDettaglio);
                riga += 5;
            }

            // Insert returns the stored header id. A null result ends the method with null and
            // nothing is printed.
            idNuovoDocumento = Insert(ordineFornitore);

            if (!idNuovoDocumento.HasValue)
                return null;

            //Report interfaccia
            string[] messaggioRitornoInterfaccia = new string[] { ordineFornitore.NumeroDocumento?.ToString(), ordineFornitore.Data?.ToString("dd/MM/yyyy"), ordineFornitore.Bollettario };

            // Printing runs only after the order is saved and receives the stored id and the
            // summary array.
            if (dtoCreaDocumentoDaCollo.IsEseguiStampa)
                _commonService.StampaDocumento(dtoCreaDocumentoDaCollo, idNuovoDocumento, messaggioRitornoInterfaccia);

            return string.Join(" - ", messaggioRitornoInterfaccia.Where(x => !string.IsNullOrEmpty(x)));
        }

        /// <summary>
        /// Permette di recuperare le informazioni per la maschera crea documento
        /// </summary>
        /// <returns></returns>
        public DTOInfoCreaDocumento GetInfoPerCreaDocumento() => new DTOInfoCreaDocumento()
        {
            IsDocumentoCliente = false,
            IsDocumentoFornitore = true,
            TipoDocumento = TipoDocumento.OrdineFornitore,
            EtichettaPulsante = "Ordine fornitore",
            Operazione = PermessiUtente.DueRetailMobile_CreaDocumento_OrdineFornitore,
            NumeroCopiePredefinito = OptionManagerService.DueRetailMobile_CreaDocumento_NumeroCopieOrdineFornitore.OptionValue,
            DTOStampanti = _stampanteService.GetStampantiSO(),
            DTOStampantePredefinita = new DTOStampante() { NomeStampante = OptionManagerService.DueRetailMobile_CreaDocumento_StampanteOrdineFornitore.OptionValue },
            DTOReports = new ReportService(OptionManagerIdentifier, new DTOStampanteReportInput() { IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue, IdUtente = OptionManagerIdentifier.IdUtente }).GetReportsByTipoDocumento(TipoDocumento.OrdineFornitore),
            DTOReportPredefinito = new DTOReport() { NomeReport = OptionManagerService.DueRetailMobile_CreaDocumento_ReportOrdineFornitore.OptionValue, DescrizioneReport = ReportService.GetDescrizioneReportFromName(OptionManagerService.DueRetailMobile_CreaDocumento_ReportOrdineFornitore.OptionValue, TipoDocumento.OrdineFornitore) }
        };

        /// <summary>
        /// Validates scanned barcodes for order rows through the shared barcode preprocessing,
        /// passing -1 for the other identifiers. No order is read or changed. The DTO must not be
        /// null, because IdUtente is read from it directly.
        /// </summary>
        public DTOListaAcquisibili ValidaBarcode(DTOValidaBarcode dtoValidaBarcode)
        {
            var strutture = new StruttureAcquisizioneBarcodeService(OptionManagerIdentifier);
            return strutture.Preprocess(dtoValidaBarcode?.ListaBarcodeDaValidare.ToList(), TipoRigaDocumento.OrdineFornitore, -1, dtoValidaBarcode.IdUtente, -1, -1);
        }

        /// <summary>
        /// The collection initializer calls Add on the list the DTO already holds, so that list
        /// must be created by the DTO itself. Only the warehouse-movement entry is added.
        /// </summary>
        public DTOInfoDocumentiEvasioneOrdineFornitore GetInfoDocumentiPerEvasione()
        {
            return new DTOInfoDocumentiEvasioneOrdineFornitore()
            {
                DTOInfoDocumentiEvasioneOrdiniFornitori = {
                    GetInfoPerEvasione() },
            };
        }

        /// <summary>
        /// Gathers the choices for the receipt screen. Copies, printer, report and causale defaults
        /// come from option values. The selectable causali are those flagged Gestionale with
        /// movement type C. The method also returns the system printers, the reports for warehouse
        /// movements and all warehouses.
        /// </summary>
        private DTOInfoDocumentoEvasioneOrdineFornitore GetInfoPerEvasione()
        {

            DTOInfoDocumentoEvasioneOrdineFornitore dtoInfoDocumentoEvasioneOrdine = new DTOInfoDocumentoEvasioneOrdineFornitore();
            dtoInfoDocumentoEvasioneOrdine.TipoDocumento = EnumeratoriDTO.TipoDocumento.Movimento_Magazzino;
            dtoInfoDocumentoEvasioneOrdine.EtichettaPulsante = "MovimentoMagazzino";
            dtoInfoDocumentoEvasioneOrdine.NumeroCopiePredefinito = OptionManagerService.DueRetailMobile_EvasioneFornitore_NumeroCopie.OptionValue;
            dtoInfoDocumentoEvasioneOrdine.DTOCausali = _causaleService.GetByCondition(x => x.Gestionale && x.TipoMovimento == "C");
            dtoInfoDocumentoEvasioneOrdine.DTOCausalePredefinita = _causaleService.GetById(OptionManagerService.DueRetailMobile_EvasioneFornitore_CausaleMovimentoMagazzino.OptionValue);
            dtoInfoDocumentoEvasioneOrdine.DTOStampanti = _stampanteService.GetStampantiSO();
            dtoInfoDocumentoEvasioneOrdine.DTOStampantePredefinita = new DTOStampante() { NomeStampante = OptionManagerService.DueRetailMobile_EvasioneFornitore_StampanteMovimentoMagazzino.OptionValue };
            dtoInfoDocumentoEvasioneOrdine.DTOReports = new ReportService(OptionManagerIdentifier, new DTOStampanteReportInput() { IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue, IdUtente = OptionManagerIdentifier.IdUtente }).GetReportsByTipoDocumento(TipoDocumento.Movimento_Magazzino);
            dtoInfoDocumentoEvasioneOrdine.Operazione = PermessiUtente.DueRetailMobile_EvasioneFornitore_MovimentoMagazzino;
            dtoInfoDocumentoEvasioneOrdine.DTOReportPredefinito = new DTOReport() { NomeReport = OptionManagerService.DueRetailMobile_EvasioneFornitore_ReportMovimentoMagazzino.OptionValue, DescrizioneReport = ReportService.GetDescrizioneReportFromName(OptionManagerService.DueRetailMobile_EvasioneFornitore_ReportMovimentoMagazzino.OptionValue, TipoDocumento.Movimento_Magazzino) };
            dtoInfoDocumentoEvasioneOrdine.DTOMagazzini = _magazzinoService.GetByCondition();

            return dtoInfoDocumentoEvasioneOrdine;
        }

        /// <summary>
        /// Resituisce la lista selezionata dei barcode con disponibilità residua uguale o maggiore a 0
        /// </summary>
        /// <param name="dtoLockOrdineFornitore"></param>
        /// <returns></returns>
        public List<DTOArticolo> LockOrdiniFornitorePicking(DTOLockOrdineFornitore dtoLockOrdineFornitore)
        {
            // Locks first, so an invalid user throws before anything is read. The returned
            // articles cover every row of the selected orders. Each article keeps only the
            // barcodes whose product equals the product of some regular row. For example, an
            // article with barcodes for two variants, only one of which was ordered, keeps just
            // that variant's barcodes.
            LockOrdiniFornitore(dtoLockOrdineFornitore);

            List<DTOArticolo> listaArticoli = new List<DTOArticolo>();

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // App-added rows are excluded here. An app row's product therefore keeps its
                // barcodes only if a regular row has the same product.
                List<DTOOrdineFornitoreDettaglio> ordiniFornitoreDettaglio = new OrdineFornitoreDettaglioService(OptionManagerIdentifier).GetByCondition(x => dtoLockOrdineFornitore.IdOrdiniFornitori.Contains(x.idOrdine) && x.IsRigaDaApp == false).ToList();
                // Rows without an article contribute -1 to the article filter.
                List<int> idArticoliFiltro = context.tabDettaglioOrdiniFornitore.Where(x => dtoLockOrdineFornitore.IdOrdiniFornitori.Contains(x.idOrdine)).Select(x => x.idArticolo ?? -1).Distinct().ToList();
                
                ArticoloService articoloService = new ArticoloService(OptionManagerIdentifier);
                listaArticoli = articoloService.GetByConditionLightBarcode(idArticoliFiltro);

                foreach (DTOArticolo dtoArticolo in listaArticoli)
                {
                    List<DTOBarcode> barcodeDaRimuovere = new List<DTOBarcode>();

                    foreach (DTOBarcode dtobarcode in dtoArticolo.DTOBarcodes)
                        if (ordiniFornitoreDettaglio.Find(x => DTOProdotto.DtoProdottoComparer != null && DTOProdotto.DtoProdottoComparer.Equals(x.DtoProdotto, dtobarcode.DTOProdotto)) == null)
                            barcodeDaRimuovere.Add(dtobarcode);

                    // Removal works on a copy of DTOBarcodes, which is then assigned back, so the
                    // property ends up holding a new list.
                    List<DTOBarcode> dtoBarcodes = dtoArticolo.DTOBarcodes.ToList();
                    dtoBarcodes.RemoveAll(x => barcodeDaRimuovere.Contains(x));
                    dtoArticolo.DTOBarcodes = dtoBarcodes;
                }
            }
            
            return listaArticoli;
        }

        /// <summary>
        /// Writes the user's name into Locked for every listed order that exists, in one save. A
        /// null list is a no-op. An IdUtente with no user, or with a user whose name is empty,
        /// throws before any order changes.
        /// </summary>
        public void LockOrdiniFornitore(DTOLockOrdineFornitore dtoLockOrdineFornitore)
        {
            if (dtoLockOrdineFornitore.IdOrdiniFornitori == null)
                return;

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                string utente = context.tabUtenti.FirstOrDefault(x => x.IDUtente == dtoLockOrdineFornitore.IdUtente)?.Nome;
                if (string.IsNullOrEmpty(utente))
                    throw new FwkException(string.Format("Valorizzare l'utente o utente non valido. {0}", dtoLockOrdineFornitore.IdUtente.ToString()), (int)EnumeratoriDTO.WarningMessageException.ValorizzaCampo);

                // Ids without a header are skipped. An order already locked by another name is
                // overwritten without a check.
                context.tabTestateOrdiniFornitore.Where(x => dtoLockOrdineFornitore.IdOrdiniFornitori.Contains(x.IdOrdine)).ToList().ForEach(x => { if (x != null) x.Locked = utente; });

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Suspending only clears the locks; the picking records keep their state.
        /// ConfermaOrdiniFornitore, by contrast, confirms them before unlocking.
        /// </summary>
        public void SospendiOrdiniFornitore(List<int> idOrdiniFornitori)
        {
            if (idOrdiniFornitori == null)
                return;

            UnLockOrdiniFornitore(idOrdiniFornitori);
        }

        /// <summary>
        /// Sets Locked to an empty string, the same value FillDBfromDTO writes for a new order, on
        /// every listed header in one save. A null list is a no-op.
        /// </summary>
        internal void UnLockOrdiniFornitore(List<int> idOrdiniFornitori)
        {
            if (idOrdiniFornitori == null)
                return;

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                context.tabTestateOrdiniFornitore.Where(x => idOrdiniFornitori.Contains(x.IdOrdine)).ToList().ForEach(x => { if (x != null) x.Locked = string.Empty; });
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Builds the search filter, which always requires status A. It then replaces this
        /// instance's Context so that each header comes with its rows, warehouse and supplier. The
        /// Context stays replaced after the call, so later loads on the same instance carry the
        /// same related data.
        /// </summary>
        public List<DTOOrdineFornitore> GetOrdiniApertiByDTOSearch(DTOSearchOrdineFornitore dtoSearchOrdineFornitore)
        {
            ExpressionStarter<tabTestateOrdiniFornitore> filtro = GetFilterByDTOSearchOrdineFornitore(dtoSearchOrdineFornitore);


            // The nested initializer sets flags on the OrdineFornitoreDettaglioContext object that
            // the new context already holds; it does not create a new one.
            Context = new OrdineFornitore.OrdineFornitoreContext()
            {
                IsIncludiOrdineFornitoreDettaglio = true,
                OrdineFornitoreDettaglioContext =
                {
                    IsEscludiDettaglioSenzaDTOProdotto = true
                },
                IsCaricaDTOMagazzino = true,
                IsCaricaDTOFornitore = true,
            };

            //Viene calcolato SOLO il totale evaso per Picking, lasciare così! (non devono mai venire generati i DTOOrdineFornitoreDettagliPicking)
            Context.OrdineFornitoreDettaglioContext.IsSommaPicking = true;
            Context.OrdineFornitoreDettaglioContext.IsLoadOrdineFornitoreDettaglioPicking = false;

            //Deve sempre restituire Dto prodotto fatto questo perchè nel picking la ricerca prodotto deve fare anche su artcolo
            Context.OrdineFornitoreDettaglioContext.IsLoadUbicazioni = true;
            Context.OrdineFornitoreDettaglioContext.IsEscludiDettaglioSenzaDTOProdotto = true;

            return GetByCondition(filtro);
        }

        /// <summary>
        /// Spreads each acquirable scanned barcode over the open rows of the selected orders as
        /// picking records. App-entered barcodes are first turned into rows and appended to the
        /// scan list, and then all barcodes are preprocessed. For each acquirable barcode, the
        /// quantity goes to rows of the same product, oldest arrival first, up to what each row
        /// still lacks. The response holds the preprocessing result and the reloaded rows that
        /// received picking.
        /// </summary>
        public DTOValidaBarcodePickingResponse ValidaBarcodePicking(DTOValidaBarcodePicking dtoValidaBarcodePicking)
        {
            // With this permission, quantity left after all rows are filled is still recorded on
            // the first matching row, beyond what was ordered.
            bool possiedePermessoAltroDeposito = _permessoService.PossiedePermesso(dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente, EnumeratoriDTO.PermessiUtente.ValidaBarcode_EvadiBarcodeScarico_PossiedePermessoEvadiBarcodeScaricoAltroDeposito);

            ExpressionStarter<tabDettaglioOrdiniFornitore> subsetOrdiniFiltro = PredicateBuilder.New<tabDettaglioOrdiniFornitore>();
            // One OR condition is added per selected order id, so rows of any of those orders
            // qualify.
            subsetOrdiniFiltro = dtoValidaBarcodePicking.ChiaviOrdiniFornitoriSelezionati.Aggregate(subsetOrdiniFiltro, (current, key) => current.Or(x => x.idOrdine == key));

            // This must run before Preprocess: it appends the app barcodes to
            // ListaBarcodeDaValidare, and Preprocess reads that list next.
            GestisciRigheDaApp(dtoValidaBarcodePicking, subsetOrdiniFiltro);

            StruttureAcquisizioneBarcodeService strutture = new StruttureAcquisizioneBarcodeService(OptionManagerIdentifier);
            DTOListaAcquisibili dtoListaAcquisibili = strutture.Preprocess(dtoValidaBarcodePicking?.DTOValidaBarcode?.ListaBarcodeDaValidare.ToList(), TipoRigaDocumento.OrdineFornitore, -1, dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente, -1, -1);

            // The response starts with only the preprocessing result. Rows are added below as they
            // receive picking.
            DTOValidaBarcodePickingResponse dtoValidaBarcodePickingResponse = new DTOValidaBarcodePickingResponse() { DtoListaAcquisibili = dtoListaAcquisibili };

            // When nothing is acquirable, no picking is written, but the preprocessing result is
            // still returned.
            if (!dtoValidaBarcodePickingResponse.DtoListaAcquisibili.Acquisibili.Any())
                return dtoValidaBarcodePickingResponse;

            if (dtoValidaBarcodePicking?.ChiaviOrdiniFornitoriSelezionati == null)
                return dtoValidaBarcodePickingResponse;

            foreach (DTOBarcodeAcquisibile dtoBarcodeQta in dtoListaAcquisibili.Acquisibili)
            {
                // A fresh context per barcode means each barcode's queries see the picking records
                // saved while handling the previous ones.
                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    // The first tabBarcode row with this code builds the product that rows are
                    // matched against: article, three variants, expiry date and lot.
                    DTOProdottoEvasione dtoNuovoProdotto = context.tabBarcode.Where(x => x.BarCode == dtoBarcodeQta.Barcode).AsEnumerable().Select(x => new DTOProdottoEvasione { DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto) }).FirstOrDefault();

                    // This is called with the product and the current open rows before the query
                    // below computes the picked sums. Those sums therefore reflect whatever this
                    // call leaves in place.
                    _ordineFornitoreDettaglioPickingService.RemoveNotEvaseByDtoProdotto(dtoNuovoProdotto.DtoProdotto, GetRigheOrdine(subsetOrdiniFiltro, context).Select(x => x.TabDettaglioOrdiniFornitore).ToList());

                    IQueryable<TestataDettaglioOrdineFornitore> righeOrdine = GetRigheOrdine(subsetOrdiniFiltro, context);

                    //Dammi le righe ma solo quelle che hanno qta da evadere maggiore della somma di quanto già prelevato
                    var query = righeOrdine.Where(x => context.tabDettaglioOrdiniFornitorePicking.Where(y => y.IdOrdine == x.TabDettaglioOrdiniFornitore.idOrdine && y.IdRigaOrdine == x.TabDettaglioOrdiniFornitore.idRiga && y.Stato != (int)EnumeratoriDTO.StatoAttribuzioneQuantitaPicking.EvasioneConfermata).DefaultIfEmpty().Sum(y => (decimal?)y.QtaPicking ?? decimal.Zero) < x.TabDettaglioOrdiniFornitore.Quantita)
                        .OrderBy("TabTestateOrdiniFornitore.DataArrivo ASC, TabTestateOrdiniFornitore.Data ASC")
                        .ToList();

                    if (query == null)
                        continue;

                    // residuo is the scanned quantity still to place. Each matching row takes at
                    // most what it still lacks.
                    decimal residuo = Convert.ToDecimal(dtoBarcodeQta.Quantita);

                    foreach (var riga in query)
                    {
                        if (riga?.TabDettaglioOrdiniFornitore != null)
                        {
                            // The loop stops once the whole scan is placed, so later rows get
                            // nothing.
                            if (residuo <= 0)
                                break;

                            //Quando ho trovato il barcode nel picking chiudo
                            DTOProdottoEvasione dtoNuovoProdottoConferma = context.tabBarcode.Where(x => x.BarCode == riga.TabDettaglioOrdiniFornitore.barcode).AsEnumerable().Select(x => new DTOProdottoEvasione { DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto) }).FirstOrDefault();

                            //Prodotto trovato agganciamo il valore del barcode per il prd
                            if (dtoNuovoProdottoConferma != null)
                            {
                                if (DTOProdotto.DtoProdottoComparer != null)
                                    if (DTOProdotto.DtoProdottoComparer.Equals(dtoNuovoProdottoConferma.DtoProdotto, dtoNuovoProdotto.DtoProdotto))
                                    {
                                        decimal quantitaOrdineFornitoreDettaglio = riga.TabDettaglioOrdiniFornitore.Quantita ?? (decimal.Zero - Convert.ToDecimal(riga.TabDettaglioOrdiniFornitore.Arrivato ?? 0));

                                        // The row's picked total is read again through the picking
                                        // service rather than taken from the query.
                                        decimal quantitaPrelevata = _ordineFornitoreDettaglioPickingService.GetTotalePickingByDettagloOrdine(riga.TabDettaglioOrdiniFornitore.idOrdine, riga.TabDettaglioOrdiniFornitore.idRiga);
                                        decimal residuoPerPrelevareSuRigaOrdine = quantitaOrdineFornitoreDettaglio - quantitaPrelevata;

                                        // Example: Quantita 10, 4 already picked and residuo 8
                                        // leave 6 open on the row. The row takes 6 and residuo
                                        // drops to 2.
                                        decimal quantitaDaEvadere = residuoPerPrelevareSuRigaOrdine;

                                        if (residuo < residuoPerPrelevareSuRigaOrdine)
                                            quantitaDaEvadere = residuo;

                                        //aggiorniamo il residuo
                                        residuo -= quantitaDaEvadere;

                                        // QtaDaEvadereDiPartenza records the row quantity at pick
                                        // time and BarcodeDiPartenza records the row's barcode.
                                        // Barcode keeps the code actually scanned.
                                        DTOOrdineFornitoreDettaglioPicking dtoNewPickingRow = new DTOOrdineFornitoreDettaglioPicking
                                        {
                                            IdOrdine = riga.TabDettaglioOrdiniFornitore.idOrdine,
                                            IdRigaOrdine = riga.TabDettaglioOrdiniFornitore.idRiga,
                                            Barcode = dtoBarcodeQta.Barcode,
                                            BarcodeDiPartenza = riga.TabDettaglioOrdiniFornitore.barcode,
                                            QtaDaEvadereDiPartenza = quantitaOrdineFornitoreDettaglio,
                                            QtaPicking = quantitaDaEvadere,
                                            DataCreaz = DateTime.Now,
                                        };

                                        // The record is saved immediately, so the next barcode's
                                        // picked sums already include it.
                                        _ordineFornitoreDettaglioPickingService.Insert(dtoNewPickingRow);

                                        // The row is reloaded with IsSommaPicking set, as in the
                                        // open-order search. The new record is added to the row's
                                        // collection so the client sees it.
                                        OrdineFornitoreDettaglioService ordineFornitoreDettaglioService = new OrdineFornitoreDettaglioService(OptionManagerIdentifier, new OrdineFornitore.OrdineFornitoreDettaglioContext() { IsSommaPicking = true });

                                        //Non ho bisogno di tutto il GetByConditionLight ma solo di prendere la riga selezionata.
                                        DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDettaglio = ordineFornitoreDettaglioService.GetByCondition(x => x.idOrdine == riga.TabDettaglioOrdiniFornitore.idOrdine && x.idRiga == riga.TabDettaglioOrdiniFornitore.idRiga).FirstOrDefault();
                                        dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.Add(dtoNewPickingRow);
                                        
                                        dtoValidaBarcodePickingResponse.DTOOrdineFornitoreDettagli.Add(dtoOrdineFornitoreDettaglio);                                       
                                    }
                            }
                        }
                    }

                    //Possiedo il permesso di prelevare anche da altre aree! L'operatore ad ogni modo potrà cambiare il prodotto se lo riterrà necessario.
                    if (possiedePermessoAltroDeposito)
                    {
                        // A fully placed scan skips the overflow step.
                        if (residuo <= decimal.Zero)
                            continue;

                        //Quando ho trovato il barcode nel picking chiudo
                        foreach (var riga in query)
                        {
                            if (riga?.TabDettaglioOrdiniFornitore != null)
                            {
                                //Prendo il primo non vuoto BARCODE della riga ordine
                                if (context.tabBarcode.Where(x => x.BarCode == riga.TabDettaglioOrdiniFornitore.barcode).AsEnumerable().FirstOrDefault() != null)
                                {
                                    //ATTENZIONE! Chiede di quante ne ha ordinate e non di quante ne ha prelevato
                                    DTOProdottoEvasione dtoNuovoProdotte = context.tabBarcode.Where(x => x.BarCode == riga.TabDettaglioOrdiniFornitore.barcode).AsEnumerable().Select(x => new DTOProdottoEvasione { DtoProdotto = _prodottoService.ValorizzaDTOProdotto(x.idArticolo, x.idVariante1, x.idVariante2, x.idVariante3, x.DataScadenza, x.idLotto) }).FirstOrDefault();

                                    // Uses the same product rule as the main loop. A null comparer
                                    // skips the overflow.
                                    if (DTOProdotto.DtoProdottoComparer != null && DTOProdotto.DtoProdottoComparer.Equals(dtoNuovoProdotte.DtoProdotto, dtoNuovoProdotto.DtoProdotto))
                                    {

                                        DTOOrdineFornitoreDettaglioPicking dtoNewPickingRow = new DTOOrdineFornitoreDettaglioPicking
                                        {
                                            IdOrdine = riga.TabDettaglioOrdiniFornitore.idOrdine,
                                            IdRigaOrdine = riga.TabDettaglioOrdiniFornitore.idRiga,
                                            Barcode = dtoBarcodeQta.Barcode,
                                            BarcodeDiPartenza = riga.TabDettaglioOrdiniFornitore.barcode,
                                            QtaDaEvadereDiPartenza = riga.TabDettaglioOrdiniFornitore.Quantita ?? decimal.Zero,
                                            QtaPicking = residuo
                                        };

                                        dtoNewPickingRow.DataCreaz = DateTime.Now;
                                        _ordineFornitoreDettaglioPickingService.Insert(dtoNewPickingRow);

                                        // The row is reloaded without IsSommaPicking and replaces
                                        // any entry for the same row added by the main loop. If no
                                        // such entry exists, List.Remove with null returns false
                                        // and nothing changes.
                                        DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDettaglio = new OrdineFornitoreDettaglioService(OptionManagerIdentifier).GetByCondition(x => x.idOrdine == riga.TabDettaglioOrdiniFornitore.idOrdine && x.idRiga == riga.TabDettaglioOrdiniFornitore.idRiga).FirstOrDefault();

                                        DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDettaglioDaSostiture = dtoValidaBarcodePickingResponse.DTOOrdineFornitoreDettagli.FirstOrDefault(x => x.IdDTOOrdineFornitore == riga.TabDettaglioOrdiniFornitore.idOrdine && x.IdRiga == riga.TabDettaglioOrdiniFornitore.idRiga);
                                        dtoValidaBarcodePickingResponse.DTOOrdineFornitoreDettagli.Remove(dtoOrdineFornitoreDettaglioDaSostiture);
                                        dtoValidaBarcodePickingResponse.DTOOrdineFornitoreDettagli.Add(dtoOrdineFornitoreDettaglio);

                                        // Only one row takes the whole leftover.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return dtoValidaBarcodePickingResponse;
        }

        /// <summary>
        /// Turns barcodes picked in the app but absent from the orders into rows of the first
        /// selected order. It inserts one descriptive row carrying the date and user name, then one
        /// app row per scan linked to it. The scans are grouped by barcode and appended to the
        /// validation list, with the product's sum from GetSommaPickingNotEvaseByDtoProdotto added.
        /// For example, scans X:2 and X:3 with a sum of 1 append X with quantity 6.
        /// </summary>
        private void GestisciRigheDaApp(DTOValidaBarcodePicking dtoValidaBarcodePicking, ExpressionStarter<tabDettaglioOrdiniFornitore> subsetOrdiniFilter)
        {
            // The method acts only when there are app barcodes and at least one selected order.
            if (dtoValidaBarcodePicking != null && dtoValidaBarcodePicking.DTOBarcodeEvasioneNonInOrdini.Any() && dtoValidaBarcodePicking.ChiaviOrdiniFornitoriSelezionati.Any())
            {
                //Recupero / inserisco la riga descrittiva in testata
                OrdineFornitoreDettaglioService ordineFornitoreDettaglioService = new OrdineFornitoreDettaglioService(OptionManagerIdentifier);
                // The first selected order receives the descriptive row and all app rows,
                // whichever order the barcodes belong to.
                int idOrdineDescrittivo = ordineFornitoreDettaglioService.InsertRigaDescrittiva(dtoValidaBarcodePicking.ChiaviOrdiniFornitoriSelezionati.FirstOrDefault(), $"Riga/ghe inserita/e da app [DueMobileRetail] in data {DateTime.Now.ToString("dd/MM/yyyy")} da utente {new UtenteService(OptionManagerIdentifier).GetNomeUtente(dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente)}");

                // Each scan is inserted as its own row, so duplicates of a barcode give several
                // rows. Only the grouping below merges them.
                foreach (var dtoBarcodeEvasioneNonInOrdine in dtoValidaBarcodePicking.DTOBarcodeEvasioneNonInOrdini)
                    ordineFornitoreDettaglioService.InsertRigaDaApp(dtoValidaBarcodePicking.ChiaviOrdiniFornitoriSelezionati.FirstOrDefault(), idOrdineDescrittivo, dtoBarcodeEvasioneNonInOrdine.Barcode, dtoBarcodeEvasioneNonInOrdine.Quantita);

                //righe da app non in lettura.
                List<DTOBarcodeEvasioneNonInOrdine> raggruppaBarcode = dtoValidaBarcodePicking.DTOBarcodeEvasioneNonInOrdini.GroupBy(x => x.Barcode).Select(x => new DTOBarcodeEvasioneNonInOrdine { Barcode = x.First().Barcode, Quantita = x.Sum(y => y.Quantita) }).ToList();

                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    //Ciclo i barcode per aggiornare le righe picking perchè tanto so già in questa fase che non sono presenti già nel picking
                    foreach (var differenzaNonInOrdini in raggruppaBarcode)
                    {
                        // The sum is read per grouped barcode through its product, over the open
                        // rows of the selected orders.
                        decimal progressivo = _ordineFornitoreDettaglioPickingService.GetSommaPickingNotEvaseByDtoProdotto(_barcodeService.GetProdottoFromBarcode(differenzaNonInOrdini.Barcode), GetRigheOrdine(subsetOrdiniFilter, context).Select(x => x.TabDettaglioOrdiniFornitore).ToList());

                        //aggiungo il barcode ricavato dall'app al dto per la validazione.
                        dtoValidaBarcodePicking?.DTOValidaBarcode?.ListaBarcodeDaValidare.Add(new DTOBarcodeAcquisibile() { Barcode = differenzaNonInOrdini.Barcode, Quantita = Convert.ToDouble(differenzaNonInOrdini.Quantita + progressivo) });

                    }
                }
            }
        }

        /// <summary>
        /// Metodo helper
        /// Recupera le righe d'ordine per la validazione o l'evasione picking (prende la riga ordine, il dettaglio e il bacode)
        /// </summary>
        /// <param name="subsetOrdiniFilter"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        private IQueryable<TestataDettaglioOrdineFornitore> GetRigheOrdine(ExpressionStarter<tabDettaglioOrdiniFornitore> subsetOrdiniFilter, VelroVelModelContext context)
        {
            // The query is not run here. Each caller enumerates or composes it within the given
            // context, which must stay open until then. Only rows with Evasa N are returned, each
            // paired with its header so callers can order by the header dates.
            return context.tabDettaglioOrdiniFornitore
                    .Where(subsetOrdiniFilter)
                    .Where(x => x.Evasa == "N")
                    .Join(context.tabTestateOrdiniFornitore, detForn => detForn.idOrdine, ordForn => ordForn.IdOrdine,
                    (detForn, ordForn) => new TestataDettaglioOrdineFornitore { TabTestateOrdiniFornitore = ordForn, TabDettaglioOrdiniFornitore = detForn });
        }

        /// <summary>
        /// Runs the receipt, then prints each created document with the requested report, printer
        /// and number of copies. Printing is skipped when no document was created, when no print
        /// settings were sent, or when the printer name is Non stampare. A print failure throws
        /// after the documents are already stored, and documents after the failing one are not
        /// printed.
        /// </summary>
        public List<DTOEvadiBarcodePickingResponse> OrdineFornitoreEvasioneDaPickingConStampa(DTOEvadiBarcodePicking dtoEvadiBarcodePicking)
        {
            List<DTOEvadiBarcodePickingResponse> dtoEvadiBarcodePickingResponse = OrdineFornitoreEvasioneDaPicking(dtoEvadiBarcodePicking);
            if (dtoEvadiBarcodePickingResponse != null && dtoEvadiBarcodePickingResponse.Any() && dtoEvadiBarcodePicking.DtoStampaReport != null && dtoEvadiBarcodePicking.DtoStampaReport.NomeStampante != "Non stampare")
                foreach (DTOEvadiBarcodePickingResponse idDocumento in dtoEvadiBarcodePickingResponse)
                    try
                    {
                        CrystalReportService crystalReportService = new CrystalReportService(OptionManagerIdentifier);

                        PrintReportParameter printReportParameter = new PrintReportParameter();
                        printReportParameter.NumberOfCopies = dtoEvadiBarcodePicking.DtoStampaReport.NumeroCopie;
                        printReportParameter.ReportName = dtoEvadiBarcodePicking.DtoStampaReport.NomeReport;
                        printReportParameter.PrinterName = dtoEvadiBarcodePicking.DtoStampaReport.NomeStampante;
                        // The record selection formula comes from the document type and the id of
                        // the created movement.
                        printReportParameter.RecordSelectionFormula = ReportService.GetCrystalReportFilterByTipoDocumento(dtoEvadiBarcodePicking.TipoDocumento, idDocumento.IdDocumento);

                        crystalReportService.PrintReportDirect(printReportParameter);
                    }
                    catch (Exception ex)
                    {
                        throw new FwkException($"Il/i documento/i è/sono stato/i creato/i ma non sono riuscito a stampare/li. IdDocumenti creati: {string.Join(",", dtoEvadiBarcodePickingResponse.Select(x => x.ToString()).ToArray().Where(x => !String.IsNullOrEmpty(x)))}", ex, (int)EnumeratoriDTO.ExceptionMessage.CrystalReportNonValido);
                    }

            return dtoEvadiBarcodePickingResponse;
        }

        /// <summary>
        /// Validates the request and confirms the selected orders' picking, which also unlocks
        /// them. It then loads the orders with rows and picking through a second instance, so this
        /// instance's Context is not changed. Created movement ids become number, date and
        /// bollettario entries. An empty list means nothing was created.
        /// </summary>
        public List<DTOEvadiBarcodePickingResponse> OrdineFornitoreEvasioneDaPicking(DTOEvadiBarcodePicking dtoEvadiBarcodePicking)
        {
            AnnotationValidation(dtoEvadiBarcodePicking);

            List<DTOEvadiBarcodePickingResponse> dtoEvadiBarcodePickingResponse = new List<DTOEvadiBarcodePickingResponse>();

            #region LockOrdini
            // Confirmation must come first: EvasioneOrdiniFornitorePicking keeps only picking
            // records in state ConfermaPickingEffettuata.
            ConfermaOrdiniFornitore(dtoEvadiBarcodePicking.ChiaviOrdiniSelezionati);
            #endregion

            OrdineFornitore.OrdineFornitoreContext contextOrdineFornitore = new OrdineFornitore.OrdineFornitoreContext();
            contextOrdineFornitore.IsIncludiOrdineFornitoreDettaglio = true;
            contextOrdineFornitore.OrdineFornitoreDettaglioContext.IsLoadOrdineFornitoreDettaglioPicking = true;

            // The context asks for rows together with their picking records, which the receipt
            // splits row by row.
            List<DTOOrdineFornitore> dtoOrdiniFornitore = new OrdineFornitoreService(OptionManagerIdentifier, contextOrdineFornitore).GetByCondition(x => dtoEvadiBarcodePicking.ChiaviOrdiniSelezionati.Contains(x.IdOrdine));

            List<int> idDocumentiCreati = null;

            if (dtoOrdiniFornitore != null && dtoOrdiniFornitore.Any())
                idDocumentiCreati = EvasioneOrdiniFornitorePicking(dtoOrdiniFornitore, dtoEvadiBarcodePicking.IdUtente, dtoEvadiBarcodePicking.IdCausale, dtoEvadiBarcodePicking.IdBollettario, dtoEvadiBarcodePicking.IdMagazzino, dtoEvadiBarcodePicking.DataDocumentoDDT, dtoEvadiBarcodePicking.NumeroDocumentoDDT, dtoEvadiBarcodePicking.DataDocumentoFattura, dtoEvadiBarcodePicking.NumeroDocumentoFattura);

            if (idDocumentiCreati != null)
                foreach (var idDocumentoCreato in idDocumentiCreati)
                    using (var context = GetVelroVelModelContext())
                    {
                        tabTestateMagazzino testataCreata = context.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == idDocumentoCreato);

                        // A created id without a stored header is skipped instead of failing the
                        // response.
                        if (testataCreata == null)
                            continue;

                        dtoEvadiBarcodePickingResponse.Add(new DTOEvadiBarcodePickingResponse() { NumeroDocumento = testataCreata.NumeroDocumento, DataDocumento = testataCreata.DataDocumento, Bollettario = testataCreata.Bollettario, IdDocumento = idDocumentoCreato });
                    }

            return dtoEvadiBarcodePickingResponse;
        }

        /// <summary>
        /// Moves every picking record of the orders' open rows that is not yet EvasioneConfermata
        /// to ConfermaPickingEffettuata, in one save, and then unlocks the orders. A null list does
        /// nothing, not even the unlock.
        /// </summary>
        public void ConfermaOrdiniFornitore(List<int> idOrdiniFornitori)
        {
            if (idOrdiniFornitori == null)
                return;

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                // Only rows with Evasa N are considered. One picking query runs per row.
                List<tabDettaglioOrdiniFornitore> righeOrdine = context.tabDettaglioOrdiniFornitore.Where(x => idOrdiniFornitori.Contains(x.idOrdine) && x.Evasa == "N").ToList();
                foreach (var rigaOrdine in righeOrdine)
                    context.tabDettaglioOrdiniFornitorePicking.Where(x => x.IdOrdine == rigaOrdine.idOrdine && x.IdRigaOrdine == rigaOrdine.idRiga && x.Stato != (int)EnumeratoriDTO.StatoAttribuzioneQuantitaPicking.EvasioneConfermata).ToList().ForEach(x => x.Stato = (int)EnumeratoriDTO.StatoAttribuzioneQuantitaPicking.ConfermaPickingEffettuata);
                context.SaveChanges();
            }
            UnLockOrdiniFornitore(idOrdiniFornitori);
        }

        /// <summary>
        /// Turns confirmed picking of the given orders into warehouse movements. Orders are grouped
        /// by supplier and warehouse, and each group gets one movement header. Each order row is
        /// split by its picking records into row updates and movement lines, and the records are
        /// marked EvasioneConfermata. The method returns one movement id per group, or null when
        /// there is nothing to receive. The passed list is changed in place.
        /// </summary>
        public List<int> EvasioneOrdiniFornitorePicking(List<DTOOrdineFornitore> dtoOrdiniFornitore, int idUtente, int? idCausale, int? idBollettario, int? idMagazzino, DateTime? dataDocumentoDDT = null, string numeroDocumentoDDT = null, DateTime? dataDocumentoFattura = null, string numeroDocumentoFattura = null)
        {
            bool possiedePermessoAltroDeposito = _permessoService.PossiedePermesso(idUtente, EnumeratoriDTO.PermessiUtente.ValidaBarcode_EvadiBarcodeScarico_PossiedePermessoEvadiBarcodeScaricoAltroDeposito);

            // If no DDT or invoice reference is given at all, the DDT date defaults to now. Giving
            // any one reference leaves the others as they are.
            if (!dataDocumentoDDT.HasValue && string.IsNullOrEmpty(numeroDocumentoDDT) && !dataDocumentoFattura.HasValue && string.IsNullOrEmpty(numeroDocumentoFattura))
                dataDocumentoDDT = DateTime.Now;

            MovimentoMagazzinoService movimentoMagazzinoService = new MovimentoMagazzinoService(OptionManagerIdentifier);
            MovimentoMagazzinoDettaglioService movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(OptionManagerIdentifier);
            OrdineFornitoreDettaglioService ordineFornitoreDettaglioService = new OrdineFornitoreDettaglioService(OptionManagerIdentifier);
            OrdineFornitoreDettaglioPickingService ordineFornitoreDettaglioPickingService = new OrdineFornitoreDettaglioPickingService(OptionManagerIdentifier);

            int progress = 0;

            #region Validazioni
            if (dtoOrdiniFornitore == null)
                return null;

            //devono esserci righe
            int? righeInTotale = dtoOrdiniFornitore.Sum(x => x?.DTOOrdineFornitoreDettagli.Count);
            if ((righeInTotale ?? 0) <= 0)
                return null;

            //fine validazioni
            #endregion

            OnStart(FwkMessage.InizioEvasioneOrdini);

            #region Step0 - Rimuovo dalla collection dell'ordine dettaglio tutte le righe picking non valide (quantita 0 e non confermate, righe descrittive)
            // Invalid picking is dropped first, so everything later counts only quantities that
            // were actually confirmed.
            foreach (DTOOrdineFornitore dtoOrdineFornitore in dtoOrdiniFornitore)
            {
                if (dtoOrdineFornitore.DTOOrdineFornitoreDettagli != null)
                {
                    // Only picking in state ConfermaPickingEffettuata with a positive quantity is
                    // kept. Descriptive rows keep their collection as loaded.
                    foreach (var dtoOrdineFornitoreDettaglio in dtoOrdineFornitore.DTOOrdineFornitoreDettagli.Where(x => !x.IsRigaDescrittiva))
                    {
                        dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking = dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking?.Where(x => x.Stato == (int)EnumeratoriDTO.StatoAttribuzioneQuantitaPicking.ConfermaPickingEffettuata && x.QtaPicking > 0).ToList() ?? new List<DTOOrdineFornitoreDettaglioPicking>();
                    }
                    // Rows without remaining picking are dropped. An order with a null row list
                    // gets an empty one.
                    dtoOrdineFornitore.DTOOrdineFornitoreDettagli = dtoOrdineFornitore.DTOOrdineFornitoreDettagli.Where(x => x.DTOOrdineFornitoreDettagliPicking.Any()).ToList();
                    continue;
                }
                dtoOrdineFornitore.DTOOrdineFornitoreDettagli = new List<DTOOrdineFornitoreDettaglio>();
            }
            // Orders left with no rows are removed from the caller's list; if none remain, the
            // method returns null.
            dtoOrdiniFornitore.RemoveAll(x => x.DTOOrdineFornitoreDettagli == null || !x.DTOOrdineFornitoreDettagli.Any());

            if (!dtoOrdiniFornitore.Any())
                return null;
            #endregion

            #region Step1 - Raggruppo testate secondo le rispettive chiavi presenti
            // progress counts every step event, so its final value depends on the number of
            // groups, rows and picking records.
            OnStep(FwkMessage.RaggruppamentoTestateOrdiniDaEvadere, ++progress);
            List<OrdineFornitoreRaggruppato> gruppiCreati = new List<OrdineFornitoreRaggruppato>();
            OptionManagerService optionManagerService = new OptionManagerService(OptionManagerIdentifier);


            //1 Evado un picking di más ordini sullo stesso fornitore e magazzino
            //2 Evado un picking con più fornitori 
            foreach (var dtoOrdineFornitore in dtoOrdiniFornitore.OrderBy(x => x.DataArrivo).ThenBy(x => x.Data))
            {
                OrdineFornitoreRaggruppato gruppoTrovato = gruppiCreati.FirstOrDefault(x => x.idFornitore == dtoOrdineFornitore.IdFornitore && x.idMagazzino == dtoOrdineFornitore.IdMagazzino);
                if (gruppoTrovato != null)
                    gruppoTrovato.Ordini.Add(dtoOrdineFornitore);
                else
                {
                    // The group's causale is the passed idCausale or, when it is missing, the
                    // idCausaleEvasioneOrdiniFornitoreDaPicking option.
                    OrdineFornitoreRaggruppato gruppo = new OrdineFornitoreRaggruppato()
                    {
                        idMagazzino = dtoOrdineFornitore.IdMagazzino,
                        idFornitore = dtoOrdineFornitore.IdFornitore,
                        idCausaleDocumento = idCausale ?? optionManagerService.idCausaleEvasioneOrdiniFornitoreDaPicking.OptionValue
                    };

                    // The constructor creates Ordini, so the ?. always reaches Add.
                    gruppo.Ordini?.Add(dtoOrdineFornitore);
                    gruppiCreati.Add(gruppo);
                }
            }
            #endregion

            #region Step2 - Creazione testate e dettagli movimenti
            // Reports how many movements will be created, one per group.
            OnStep(String.Format(FwkMessage.VerrannoCreatiNMovimentiMagazzino, gruppiCreati.Count), ++progress);
            foreach (OrdineFornitoreRaggruppato gruppo in gruppiCreati)
            {
                // Creates one movement header per group from the group's first order. The
                // bollettario is searched with the passed idCausale (or -1), the passed or group
                // warehouse, and idBollettario. When none is found, -1 is sent. The passed
                // idMagazzino and the DDT and invoice references go through unchanged.
                gruppo.idTestataMovimentoMagazzino = movimentoMagazzinoService.InsertPerEvasioneOrdineFornitore(gruppo.Ordini.FirstOrDefault().Id, idCausale ?? gruppo.idCausaleDocumento, ((int?)new BollettarioService(OptionManagerIdentifier).GetBollettario(new DTOSearchBollettario() { idCausale = idCausale ?? -1, idMagazzino = (idMagazzino ?? gruppo.idMagazzino) ?? -1, idBollettario = idBollettario })?.ID) ?? -1, idMagazzino, idUtente, dataDocumentoDDT, numeroDocumentoDDT, dataDocumentoFattura, numeroDocumentoFattura);

                OnStep(FwkMessage.CreataTestataMagazzino(movimentoMagazzinoService.GetById(gruppo.idTestataMovimentoMagazzino)), ++progress);

                foreach (var dtoOrdineFornitore in gruppo.Ordini)
                {
                    #region Lock ordine
                    // Each order is locked while its rows are processed and unlocked once its
                    // status has been settled.
                    LockOrdiniFornitore(new DTOLockOrdineFornitore() { IdOrdiniFornitori = new List<int>() { dtoOrdineFornitore.Id } });
                    #endregion

                    #region Sottotitolo
                    // In the movement, a descriptive line naming the order's bollettario, number
                    // and date comes before that order's lines.
                    movimentoMagazzinoDettaglioService.InsertRigaDescrittiva(String.Format(FwkMessage.RifOrdineFornitore, dtoOrdineFornitore.Bollettario, dtoOrdineFornitore.NumeroDocumento, dtoOrdineFornitore.Data), gruppo.idTestataMovimentoMagazzino);
                    #endregion
                    #region Step3 - Creazione righe del movimento di scarico
                    foreach (var dtoOrdineFornitoreDettaglio in dtoOrdineFornitore.DTOOrdineFornitoreDettagli)
                    {
                        OnStep(FwkMessage.CreazioneRigheMovimentoEvasioneOrdineFornitore(dtoOrdineFornitoreDettaglio), ++progress);
                        // eliminaOrdiniDettaglio holds order rows to update or delete. The two
                        // dividi lists hold movement lines, split by whether the row came from the
                        // app. eliminaPickingDettaglio holds the picking records to mark as
                        // received.
                        List<DTOOrdineFornitoreDettaglio> eliminaOrdiniDettaglio = new List<DTOOrdineFornitoreDettaglio>();
                        List<DTOOrdineFornitoreDettaglio> dividiOrdiniAppDettaglio = new List<DTOOrdineFornitoreDettaglio>();
                        List<DTOOrdineFornitoreDettaglio> dividiOrdiniNoAppDettaglio = new List<DTOOrdineFornitoreDettaglio>();
                        List<DTOOrdineFornitoreDettaglioPicking> eliminaPickingDettaglio = new List<DTOOrdineFornitoreDettaglioPicking>();

                        using (VelroVelModelContext context = GetVelroVelModelContext())
                        {
                            // Every picking record except the last splits a new order row off the
                            // current one; the last record is handled below against what remains.
                            // Arrivato must have a value, because .Value is read without a check.
                            while (dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.Count > 1)
                            {
                                #region uno a molti
                                DTOOrdineFornitoreDettaglioPicking dtoOrdineFornitoreDettaglioPicking = dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.FirstOrDefault();
                                // Example for a record within the open quantity: row Quantita 10,
                                // Arrivato 0, first record 3. A copy with a new id gets Quantita
                                // 3, Arrivato 3 and the scanned barcode, and the original drops to
                                // Quantita 7. A second copy with Quantita 3 becomes a movement
                                // line.
                                if (dtoOrdineFornitoreDettaglioPicking.QtaPicking <= (dtoOrdineFornitoreDettaglio.Quantita ?? decimal.Zero) - Convert.ToDecimal(dtoOrdineFornitoreDettaglio.Arrivato.Value))
                                {
                                    DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDettaglioDaInserire = dtoOrdineFornitoreDettaglio.JSonClone();
                                    dtoOrdineFornitoreDettaglioDaInserire.IdRiga = context.GetNewId("dbo", "tabDettaglioOrdiniFornitore", "idRiga");
                                    dtoOrdineFornitoreDettaglioDaInserire.Quantita = dtoOrdineFornitoreDettaglioPicking.QtaPicking;

                                    dtoOrdineFornitoreDettaglioDaInserire.Arrivato = Convert.ToDouble(dtoOrdineFornitoreDettaglioPicking.QtaPicking);
                                    dtoOrdineFornitoreDettaglioDaInserire.Barcode = dtoOrdineFornitoreDettaglioPicking.Barcode;

                                    dtoOrdineFornitoreDettaglio.Quantita = dtoOrdineFornitoreDettaglio.Quantita - dtoOrdineFornitoreDettaglioPicking.QtaPicking;
                                    //============
                                    //Dal punto di vista logico qui non ci dovrebbe nemmeno entrare nell'if poichè sfanciato
                                    //============
                                    if ((dtoOrdineFornitoreDettaglio.Arrivato ?? 0) >= Convert.ToDouble(dtoOrdineFornitoreDettaglioPicking.QtaPicking))
                                        dtoOrdineFornitoreDettaglio.Arrivato = (dtoOrdineFornitoreDettaglio.Arrivato ?? 0) - Convert.ToDouble(dtoOrdineFornitoreDettaglioPicking.QtaPicking);
                                    else
                                        dtoOrdineFornitoreDettaglio.Arrivato = 0;

                                    // The original is flagged S once its reduced quantity no
                                    // longer exceeds Arrivato.
                                    if (dtoOrdineFornitoreDettaglio.Quantita - Convert.ToDecimal(dtoOrdineFornitoreDettaglio.Arrivato.Value) <= 0)
                                        //Evasa completamente
                                        dtoOrdineFornitoreDettaglio.Evasa = "S";

                                    // The split copy is queued for insertion as a new order row.
                                    // Because its Arrivato equals its Quantita, the update loop
                                    // closes it.
                                    eliminaOrdiniDettaglio.Add(dtoOrdineFornitoreDettaglioDaInserire);
                                    DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDividi = dtoOrdineFornitoreDettaglioDaInserire.JSonClone();

                                    dtoOrdineFornitoreDividi.Quantita = dtoOrdineFornitoreDettaglioPicking.QtaPicking;
                                    dtoOrdineFornitoreDividi.Quantita2 = dtoOrdineFornitoreDividi.Quantita;

                                    if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                        dividiOrdiniAppDettaglio.Add(dtoOrdineFornitoreDividi);
                                    else
                                        dividiOrdiniNoAppDettaglio.Add(dtoOrdineFornitoreDividi);
                                }
                                else
                                {
                                    //La qta picking è maggiore di quella dell'ordine ragion per cui viene spezzata la riga
                                    var differenzaImpegnata = dtoOrdineFornitoreDettaglioPicking.QtaPicking - ((dtoOrdineFornitoreDettaglio.Quantita ?? decimal.Zero) - Convert.ToDecimal(dtoOrdineFornitoreDettaglio.Arrivato.Value));

                                    #region dtoOrdineFornitoreDettaglioDaInserire 1              
                                    // Example for a record above the open quantity: row Quantita
                                    // 10, Arrivato 4, record 8, so the excess is 2. The first copy
                                    // gets a new id, Arrivato 10 and Evasa S, and becomes an order
                                    // row. The second copy carries Quantita 8 and the third, with
                                    // IdRiga -1, carries Quantita and Arrivato 2; both become
                                    // movement lines.
                                    DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDettaglioDaInserire = dtoOrdineFornitoreDettaglio.JSonClone();
                                    dtoOrdineFornitoreDettaglioDaInserire.IdRiga = context.GetNewId("dbo", "tabDettaglioOrdiniFornitore", "idRiga");
                                    dtoOrdineFornitoreDettaglioDaInserire.Arrivato = Convert.ToDouble(dtoOrdineFornitoreDettaglio.Quantita ?? decimal.Zero);
                                    dtoOrdineFornitoreDettaglioDaInserire.Evasa = "S";
                                    dtoOrdineFornitoreDettaglioDaInserire.Barcode = dtoOrdineFornitoreDettaglioPicking.Barcode;
                                    eliminaOrdiniDettaglio.Add(dtoOrdineFornitoreDettaglioDaInserire);

                                    #region dtoOrdineFornitoreDettaglioDaInserire 2
                                    DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDettaglioDaInserire2 = dtoOrdineFornitoreDettaglioDaInserire.JSonClone();
                                    dtoOrdineFornitoreDettaglioDaInserire2.Quantita = dtoOrdineFornitoreDettaglioPicking.QtaPicking;

                                    if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                        dividiOrdiniAppDettaglio.Add(dtoOrdineFornitoreDettaglioDaInserire2);
                                    else
                                        dividiOrdiniNoAppDettaglio.Add(dtoOrdineFornitoreDettaglioDaInserire2);


                                    #endregion

                                    #region dtoOrdineFornitoreDettaglio3
                                    DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDettaglioDaInserire3 = dtoOrdineFornitoreDettaglioDaInserire.JSonClone();
                                    dtoOrdineFornitoreDettaglioDaInserire3.IdRiga = -1;
                                    dtoOrdineFornitoreDettaglioDaInserire3.Quantita = differenzaImpegnata;

                                    dtoOrdineFornitoreDettaglioDaInserire3.Arrivato = Convert.ToDouble(differenzaImpegnata);
                                    dtoOrdineFornitoreDettaglioDaInserire3.Barcode = dtoOrdineFornitoreDettaglioPicking.Barcode;
                                    if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                        dividiOrdiniAppDettaglio.Add(dtoOrdineFornitoreDettaglioDaInserire3);
                                    else
                                        dividiOrdiniNoAppDettaglio.Add(dtoOrdineFornitoreDettaglioDaInserire3);
                                    #endregion
                                    #endregion

                                    // A zeroed original reaches the last-record branch with
                                    // nothing open. It ends up in the update list with Quantita 0
                                    // and is deleted from the order.
                                    dtoOrdineFornitoreDettaglio.Quantita = 0;
                                    dtoOrdineFornitoreDettaglio.Arrivato = 0;

                                }
                                // A processed record leaves the row's collection, which brings the
                                // loop down to one record, and is queued to be marked received.
                                dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.Remove(dtoOrdineFornitoreDettaglioPicking);

                                eliminaPickingDettaglio.Add(dtoOrdineFornitoreDettaglioPicking);
                                #endregion
                            }
                            // Also covers a row that arrived with a single record. The while loop
                            // is skipped and this record alone decides the row.
                            if (dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.Count() == 1)
                            {
                                var dtoOrdineFornitoreDettaglioPicking = dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.FirstOrDefault();

                                // Example for a last record within the open quantity: Quantita 7,
                                // Arrivato 0, record 5. Arrivato becomes 5, and the row keeps
                                // Evasa N because 7 > 5. A copy with Quantita 5 becomes a movement
                                // line, and the row takes the scanned barcode and is queued for
                                // update.
                                if ((dtoOrdineFornitoreDettaglio.Quantita - Convert.ToDecimal(dtoOrdineFornitoreDettaglio.Arrivato.Value)) >= dtoOrdineFornitoreDettaglioPicking.QtaPicking)
                                {
                                    dtoOrdineFornitoreDettaglio.Arrivato = dtoOrdineFornitoreDettaglio.Arrivato + Convert.ToDouble(dtoOrdineFornitoreDettaglioPicking.QtaPicking);

                                    dtoOrdineFornitoreDettaglio.Barcode = dtoOrdineFornitoreDettaglioPicking.Barcode;

                                    if (dtoOrdineFornitoreDettaglio.Quantita <= Convert.ToDecimal(dtoOrdineFornitoreDettaglio.Arrivato.Value))
                                        dtoOrdineFornitoreDettaglio.Evasa = "S";

                                    DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDettaglioDividi = dtoOrdineFornitoreDettaglio.JSonClone();
                                    dtoOrdineFornitoreDettaglioDividi.Quantita = dtoOrdineFornitoreDettaglioPicking.QtaPicking;
                                    dtoOrdineFornitoreDettaglioDividi.Quantita2 = dtoOrdineFornitoreDettaglioDividi.Quantita;

                                    if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                        dividiOrdiniAppDettaglio.Add(dtoOrdineFornitoreDettaglioDividi);
                                    else
                                        dividiOrdiniNoAppDettaglio.Add(dtoOrdineFornitoreDettaglioDividi);

                                    eliminaOrdiniDettaglio.Add(dtoOrdineFornitoreDettaglio);
                                }
                                else
                                {
                                    // With the permission, the first already-queued row of the
                                    // same product also gets this record's quantity added to its
                                    // Arrivato.
                                    if (possiedePermessoAltroDeposito)
                                    {
                                        //E' il sono ed unico rimanente ragion per cui lo lascio nella stessa riga
                                        var dtoOrdineFornitoreDettaglioRigaParallela = eliminaOrdiniDettaglio.FirstOrDefault(x => DTOProdotto.DtoProdottoComparer.Equals(x.DtoProdotto, dtoOrdineFornitoreDettaglio.DtoProdotto));

                                        if (dtoOrdineFornitoreDettaglioRigaParallela != null)
                                            dtoOrdineFornitoreDettaglioRigaParallela.Arrivato += Convert.ToDouble(dtoOrdineFornitoreDettaglioPicking.QtaPicking);

                                    }

                                    // Example for a last record above the open quantity: Quantita
                                    // 10, Arrivato 4, record 8, so 6 are open and 2 are excess.
                                    // The copy taken before the barcode change goes to the
                                    // movement with Quantita 6 and the order's barcode. The row
                                    // becomes Arrivato 10 and Evasa S, with the scanned barcode. A
                                    // second copy with IdRiga -1 and Quantita 2 carries the
                                    // excess, also with the scanned barcode.
                                    var differenzaImpegnata = dtoOrdineFornitoreDettaglioPicking.QtaPicking - (dtoOrdineFornitoreDettaglio.Quantita - Convert.ToDecimal(dtoOrdineFornitoreDettaglio.Arrivato.Value));
                                    #region dtoOrdineFornitoreDettaglio1              
                                    DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDettaglioDaInserire = dtoOrdineFornitoreDettaglio.JSonClone();

                                    dtoOrdineFornitoreDettaglio.Barcode = dtoOrdineFornitoreDettaglioPicking.Barcode;

                                    dtoOrdineFornitoreDettaglioDaInserire.Quantita = dtoOrdineFornitoreDettaglio.Quantita - Convert.ToDecimal(dtoOrdineFornitoreDettaglio.Arrivato.Value);
                                    dtoOrdineFornitoreDettaglioDaInserire.Quantita2 = dtoOrdineFornitoreDettaglioDaInserire.Quantita;

                                    dtoOrdineFornitoreDettaglio.Arrivato = Convert.ToDouble(dtoOrdineFornitoreDettaglio.Quantita ?? decimal.Zero);
                                    dtoOrdineFornitoreDettaglio.Evasa = "S";

                                    if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                        dividiOrdiniAppDettaglio.Add(dtoOrdineFornitoreDettaglioDaInserire);
                                    else
                                        dividiOrdiniNoAppDettaglio.Add(dtoOrdineFornitoreDettaglioDaInserire);

                                    // The row is queued with Arrivato equal to Quantita, so the
                                    // update loop keeps it closed.
                                    eliminaOrdiniDettaglio.Add(dtoOrdineFornitoreDettaglio);
                                    #endregion

                                    #region dtoOrdineFornitoreDettaglio2
                                    DTOOrdineFornitoreDettaglio dtoOrdineFornitoreDettaglioDaInserire2 = dtoOrdineFornitoreDettaglio.JSonClone();

                                    dtoOrdineFornitoreDettaglioDaInserire2.Quantita = differenzaImpegnata;
                                    dtoOrdineFornitoreDettaglioDaInserire2.Quantita2 = dtoOrdineFornitoreDettaglioDaInserire2.Quantita;

                                    dtoOrdineFornitoreDettaglioDaInserire2.Arrivato = Convert.ToDouble(differenzaImpegnata ?? decimal.Zero);
                                    dtoOrdineFornitoreDettaglioDaInserire2.IdRiga = -1;

                                    if (dtoOrdineFornitoreDettaglio.IsRigaDaApp)
                                        dividiOrdiniAppDettaglio.Add(dtoOrdineFornitoreDettaglioDaInserire2);
                                    else
                                        dividiOrdiniNoAppDettaglio.Add(dtoOrdineFornitoreDettaglioDaInserire2);
                                    #endregion

                                }
                                dtoOrdineFornitoreDettaglio.DTOOrdineFornitoreDettagliPicking.Remove(dtoOrdineFornitoreDettaglioPicking);

                                eliminaPickingDettaglio.Add(dtoOrdineFornitoreDettaglioPicking);
                            }
                        }

                        #region Update Righe Ordine
                        // A queued row whose Arrivato reaches its Quantita is closed. A row with
                        // no quantity left is deleted, and any other is inserted or updated. This
                        // is how split copies with new ids become order rows.
                        foreach (var dtoOrdineFornitoreDettaglioe in eliminaOrdiniDettaglio)
                        {
                            if (dtoOrdineFornitoreDettaglioe.Arrivato >= (double)(dtoOrdineFornitoreDettaglioe.Quantita ?? decimal.Zero))
                                //Evasa completamente
                                dtoOrdineFornitoreDettaglioe.Evasa = "S";

                            if (dtoOrdineFornitoreDettaglioe.Quantita <= decimal.Zero)
                                ordineFornitoreDettaglioService.Remove(dtoOrdineFornitoreDettaglioe.IdRiga);
                            else
                                ordineFornitoreDettaglioService.InsertOrUpdate(dtoOrdineFornitoreDettaglioe);

                            OnStep(FwkMessage.AggiornataRigaFornitore(dtoOrdineFornitoreDettaglioe), ++progress);

                        }
                        #endregion

                        #region Inserisco righe movimento
                        // Regular lines go into the movement first, then app lines. Lines with
                        // zero quantity are skipped but still reported as progress.
                        foreach (var dtoOrdineFornitoreDettaglioe in dividiOrdiniNoAppDettaglio)
                        {
                            if ((dtoOrdineFornitoreDettaglioe.Quantita ?? decimal.Zero) > decimal.Zero)
                                movimentoMagazzinoDettaglioService.InsertPerEvasioneOrdineFornitore(gruppo.idTestataMovimentoMagazzino, dtoOrdineFornitoreDettaglioe);

                            OnStep(FwkMessage.EvasaRigaForntiore(dtoOrdineFornitoreDettaglioe), ++progress);
                        }

                        // Each app line is preceded by its own descriptive note, so the movement
                        // shows which lines had no order.
                        foreach (var dtoOrdineFornitoreDettaglioe in dividiOrdiniAppDettaglio)
                        {
                            if ((dtoOrdineFornitoreDettaglioe.Quantita ?? decimal.Zero) > decimal.Zero)
                            {
                                movimentoMagazzinoDettaglioService.InsertRigaDescrittiva($"Articolo non collegato ad un ordine. Inserito da app [DueMobileRetail].", gruppo.idTestataMovimentoMagazzino);

                                movimentoMagazzinoDettaglioService.InsertPerEvasioneOrdineFornitore(gruppo.idTestataMovimentoMagazzino, dtoOrdineFornitoreDettaglioe);
                            }

                            OnStep(FwkMessage.EvasaRigaForntiore(dtoOrdineFornitoreDettaglioe), ++progress);
                        }

                        foreach (var dtoOrdineFornitoreDettaglioPicking in eliminaPickingDettaglio)
                        {
                            // Marking the records EvasioneConfermata removes them from the picked
                            // sums in ValidaBarcodePicking and from the records
                            // ConfermaOrdiniFornitore touches.
                            dtoOrdineFornitoreDettaglioPicking.Stato = (int)EnumeratoriDTO.StatoAttribuzioneQuantitaPicking.EvasioneConfermata;
                            ordineFornitoreDettaglioPickingService.Update(dtoOrdineFornitoreDettaglioPicking);
                            OnStep(FwkMessage.DatiConsolidati, ++progress);
                        }
                        #endregion 
                    }
                    #endregion

                    #region Evasione testata             
                    // For orders whose loaded status is already C, the header is rewritten as C
                    // and every row not yet S is closed. This loop covers the whole group and runs
                    // once for each order in it.
                    foreach (var ordineFornitore in gruppo.Ordini)
                    {
                        if (ordineFornitore.Stato == "C")
                        {
                            using (VelroVelModelContext context = GetVelroVelModelContext())
                            {
                                tabTestateOrdiniFornitore testataOrdineModificata = context.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == ordineFornitore.Id);

                                if (testataOrdineModificata != null)
                                {
                                    testataOrdineModificata.Stato = "C"; //Evasi completamente
                                    context.Entry(testataOrdineModificata).State = EntityState.Modified;

                                    List<tabDettaglioOrdiniFornitore> righeOrdineModificata = context.tabDettaglioOrdiniFornitore.Where(x => x.idOrdine == ordineFornitore.Id && x.Evasa != "S").ToList();
                                    foreach (var rigaOrdine in righeOrdineModificata)
                                        rigaOrdine.Evasa = "S";
                                    context.SaveChanges();
                                }
                            }
                            
                        }
                    }

                    #endregion

                    // The order is unlocked before the final check. That check sets status S when
                    // the order has no open row still short of its quantity. An S order no longer
                    // matches the status A filter of the searches.
                    UnLockOrdiniFornitore(new List<int>() { dtoOrdineFornitore.Id });

                    using (VelroVelModelContext context = GetVelroVelModelContext())
                    {
                        // A row marked N whose Arrivato is at or above its Quantita does not keep
                        // the order open.
                        if (!context.tabDettaglioOrdiniFornitore.Any(x => x.idOrdine == dtoOrdineFornitore.Id && x.Evasa == "N" && x.Arrivato < (double)x.Quantita))
                        {
                            tabTestateOrdiniFornitore testataOrdineModificata = context.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == dtoOrdineFornitore.Id);
                            if (testataOrdineModificata != null)
                                testataOrdineModificata.Stato = "S";
                            context.SaveChanges();
                        }
                    }
                }
            }

            OnEnd(FwkMessage.EsecuzioneTerminata);

            // gruppiCreati is created above and is never null, so the result always has one
            // movement id per group.
            if (gruppiCreati == null)
                return null;
            return gruppiCreati.Select(x => x.idTestataMovimentoMagazzino).ToList();
            #endregion
        }

        /// <summary>
        /// Lists the distinct suppliers of the open orders that match the search. Each supplier is
        /// loaded separately; null ids and unknown suppliers are skipped. The result is sorted by
        /// RagioneSociale1.
        /// </summary>
        public List<DTOFornitore> GetFornitoriOrdiniApertiByDTOSearch(DTOSearchOrdineFornitore dtoSearchOrdineFornitore)
        {
            ExpressionStarter<tabTestateOrdiniFornitore> filtro = GetFilterByDTOSearchOrdineFornitore(dtoSearchOrdineFornitore);

            List<DTOFornitore> dtoFornitoreList = new List<DTOFornitore>();

            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                List<int?> fornitori = context.tabTestateOrdiniFornitore.Where(filtro).Select(x => x.IdFornitore).Distinct().ToList();

                foreach (var idFornitoreOrdine in fornitori)
                {
                    if (!idFornitoreOrdine.HasValue)
                        continue;

                    DTOFornitore dtoFornitore = _fornitoreService?.GetById(idFornitoreOrdine.Value);

                    if (dtoFornitore != null)
                        dtoFornitoreList.Add(dtoFornitore);
                }
            }
            return dtoFornitoreList.OrderBy(x => x?.RagioneSociale1).ToList();
        }

        /// <summary>
        /// Builds the open-order filter from the optional search fields. Every field that is set is
        /// ANDed, and status A is always required, so a null search DTO yields just the status
        /// condition. ExpressionStarter.And extends the starter itself, so calls whose result is
        /// not reassigned still take effect.
        /// </summary>
        private ExpressionStarter<tabTestateOrdiniFornitore> GetFilterByDTOSearchOrdineFornitore(DTOSearchOrdineFornitore dtoSearchOrdineFornitore)
        {
            ExpressionStarter<tabTestateOrdiniFornitore> expressionStarter = PredicateBuilder.New<tabTestateOrdiniFornitore>();


            #region filtro ragione sociale
            // RagioneSociale1 takes precedence, and RagioneSociale2 is used only when the first is
            // empty. Matching suppliers are found with Contains and ORed by id. When none match,
            // no name condition is added, so the search then ignores the name.
            if (!string.IsNullOrEmpty(dtoSearchOrdineFornitore?.RagioneSociale1Fornitore))
            {
                //Costruisco un array dedicato
                ExpressionStarter<tabTestateOrdiniFornitore> ragioneSocialePredicateFornitori = PredicateBuilder.New<tabTestateOrdiniFornitore>();

                List<DTOFornitore> fornitori = _fornitoreService.GetByCondition(x => x.RagioneSociale1.Contains(dtoSearchOrdineFornitore.RagioneSociale1Fornitore)).ToList();
                ragioneSocialePredicateFornitori = fornitori.Aggregate(ragioneSocialePredicateFornitori, (current, dtoFornitore) => current.Or(x => x.IdFornitore == dtoFornitore.Id));
                if (fornitori.Any())
                    expressionStarter?.And(ragioneSocialePredicateFornitori);
            }
            else if (!string.IsNullOrEmpty(dtoSearchOrdineFornitore?.RagioneSociale2Fornitore))
            {
                //Costruisco un array dedicato
                ExpressionStarter<tabTestateOrdiniFornitore> ragioneSocialePredicateFornitori = PredicateBuilder.New<tabTestateOrdiniFornitore>();

                List<DTOFornitore> fornitori = _fornitoreService.GetByCondition(x => x.RagioneSociale2.Contains(dtoSearchOrdineFornitore.RagioneSociale2Fornitore)).ToList();
                ragioneSocialePredicateFornitori = fornitori.Aggregate(ragioneSocialePredicateFornitori, (current, dtoFornitore) => current.Or(x => x.IdFornitore == dtoFornitore.Id));
                if (fornitori.Any())
                    expressionStarter?.And(ragioneSocialePredicateFornitori);
            }
            #endregion

            #region data e numero ordine
            if (dtoSearchOrdineFornitore?.DataOrdine != null)
                expressionStarter = expressionStarter?.And(x => DbFunctions.TruncateTime(x.Data.Value) == DbFunctions.TruncateTime(dtoSearchOrdineFornitore.DataOrdine.Value));
            if (dtoSearchOrdineFornitore?.NumeroOrdine != null)
                expressionStarter = expressionStarter?.And(x => x.numeroDocumento == dtoSearchOrdineFornitore.NumeroOrdine);
            #endregion

            #region barcode e codice
            if (!string.IsNullOrEmpty(dtoSearchOrdineFornitore?.BarcodeDocumentoOrdine))
            {
                ExpressionStarter<tabTestateOrdiniFornitore> condizioneBarcode = PredicateBuilder.New<tabTestateOrdiniFornitore>(x => x.BarcodeDocumento == dtoSearchOrdineFornitore.BarcodeDocumentoOrdine);
                // A numeric text also matches an order id. For example, 1234 finds the order whose
                // BarcodeDocumento is 1234 or whose IdOrdine is 1234.
                if (int.TryParse(dtoSearchOrdineFornitore.BarcodeDocumentoOrdine, out int numeroResult))
                    condizioneBarcode = condizioneBarcode.Or(x => x.IdOrdine == numeroResult);
                expressionStarter = expressionStarter.And(condizioneBarcode);

            }
            #endregion

            #region Id Ragggruprante
            // The supplier id narrows the result further on top of any name condition.
            if (dtoSearchOrdineFornitore?.IdDTOFornitore != null)
                expressionStarter = expressionStarter.And(x => x.IdFornitore == dtoSearchOrdineFornitore.IdDTOFornitore);
            #endregion

            #region Id magazzino
            if (dtoSearchOrdineFornitore?.IdDTOMagazzino != null)
                expressionStarter = expressionStarter.And(x => x.idMagazzino == dtoSearchOrdineFornitore.IdDTOMagazzino);
            #endregion

            #region tipo documento e stato ordine
            // Only open orders with status A are returned. EvasioneOrdiniFornitorePicking moves
            // fully received orders to S.
            expressionStarter?.And(x => x.Stato == "A");
            #endregion

            return expressionStarter;
        }
        #endregion

        #region Progress events
        /// <summary>
        /// Raises Step only when there are subscribers. The method is virtual, so a subclass can
        /// intercept progress messages.
        /// </summary>
        protected virtual void OnStep(string info, int step)
        {
            Step?.Invoke(info, step);
        }

        /// <summary>
        /// Raises Start only when there are subscribers.
        /// </summary>
        protected virtual void OnStart(string info)
        {
            Start?.Invoke(info);
        }

        /// <summary>
        /// Raises End only when there are subscribers.
        /// </summary>
        protected virtual void OnEnd(string info)
        {
            End?.Invoke(info);
        }
        #endregion
    }
}
