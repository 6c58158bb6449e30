/*
 * The customer order as a document: constructors, header mapping, insert with its lines, totals,
 * creation from a parcel and the rows added from the app during picking. OrdineFornitoreService.2.cs
 * is the model of this part.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using LinqKit;
using VelroVel.DTO;
using VelroVel.DTO.Documenti;
using VelroVel.ORM;
using VelroVel.Service.MarketPlace;
using VelroVel.Service.OrdineCliente;
using VelroVel.Service.Prodotto;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.Service
{
    public partial class OrdineClienteService
    {
        private readonly ProdottoService _prodottoService;
        private readonly OrdineClienteDettaglioPickingService _ordineClienteDettaglioPickingService;
        private readonly OrdineClienteDettaglioService _ordineClienteDettaglioService;
        private readonly PermessoService _permessoService;
        private readonly ClienteService _clienteService;
        private readonly BollettarioService _bollettarioService;
        private readonly ArticoloService _articoloService;
        private readonly BarcodeService _barcodeService;
        private readonly AliquotaIvaService _aliquotaIvaService;
        private readonly CommonServices _commonService;

        public OrdineClienteService(OptionManagerIdentifier optionManagerIdentifier) : this(optionManagerIdentifier, new OrdineClienteContext())
        {
        }

        public OrdineClienteService(OptionManagerIdentifier optionManagerIdentifier, OrdineClienteContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _ordineClienteDettaglioPickingService = new OrdineClienteDettaglioPickingService(optionManagerIdentifier);
            _ordineClienteDettaglioService = new OrdineClienteDettaglioService(optionManagerIdentifier, tcontext.OrdineClienteDettaglioContext);
            _permessoService = new PermessoService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _commonService = new CommonServices(optionManagerIdentifier);
        }

        public override void FillDBfromDTO(DTOOrdineCliente source, tabTestateOrdiniCliente destination)
        {
            destination.IdCliente = source.IdCliente;
            destination.idDestinazione = source.IdDestinazione;
            destination.IdPagamento = source.IdPagamento;
            destination.NumeroDocumento = source.NumeroDocumento;
            destination.Data = source.Data;
            // A missing state defaults to "A", an open order.
            destination.Stato = source.Stato ?? "A";
            destination.BarcodeDocumento = source.BarcodeDocumento;
            destination.riferimentoDocCliente = source.RiferimentoDocCliente ?? string.Empty;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? DateTime.Now;
            destination.DataArrivo = source.DataArrivo?.Date ?? DateTime.Today;
            destination.Locked = source.Locked ?? string.Empty;
            destination.Referente = source.Referente ?? string.Empty;
            destination.Note = source.Note ?? string.Empty;
            destination.Note2 = source.Note2 ?? string.Empty;
            destination.idListino = source.IdListino;
            destination.IdScontoListini = source.IdScontoListini ?? 1;
            destination.sconto1 = source.Sconto1 ?? 0.0;
            destination.sconto2 = source.Sconto2 ?? 0.0;
            destination.sconto3 = source.Sconto3 ?? 0.0;
            destination.sconto4 = source.Sconto4 ?? 0.0;
            destination.ForzaListinoTestata = source.ForzaListinoTestata ?? false;
            destination.Bollettario = source.Bollettario ?? _bollettarioService.GetBollettarioPredefinito()?.Bollettario;
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.NumOrdRiferimento = source.NumOrdRiferimento;
            destination.DataOrdRiferimento = source.DataOrdRiferimento;
            destination.idAgente = source.IdAgente;
            destination.TotImponibile = source.TotImponibile ?? 0.0;
            destination.TotImporto = source.TotImporto ?? 0.0;
            destination.TotIva = source.TotIva ?? 0.0;
            destination.Trasporto = source.Trasporto;
            destination.ValiditaOfferta = source.ValiditaOfferta;
            destination.DataInizioLavori = source.DataInizioLavori;
            destination.DataConsegna = source.DataConsegna;
            destination.DataRichiesta = source.DataRichiesta;
            destination.Accettazione = source.Accettazione;
            destination.DataAccettazione = source.DataAccettazione;
            destination.idMagazzino = source.IdMagazzino ?? OptionManagerService.IdMagazzinoCorrente.OptionValue;
            destination.isPagamentoConsegna = source.IsPagamentoConsegna ?? false;
            destination.isStampaEtichette = source.IsStampaEtichette ?? false;
            destination.IdRifFattura = source.IdRifFattura;
            destination.idDestinazioneCantiere = source.IdDestinazioneCantiere;
            destination.idRifEstrattoConto = source.IdRifEstrattoConto;
            destination.Cambio = source.Cambio ?? 1.0;
            destination.idVettore = source.IdVettore ?? 0;
            destination.NoteVettore = source.NoteVettore ?? string.Empty;
            destination.PORTO = source.Porto ?? string.Empty;
            destination.Volume = source.Volume ?? 0.0;
            destination.PesoNetto = source.PesoNetto ?? 0.0;
            destination.PesoLordo = source.PesoLordo ?? 0.0;
            destination.isAccorpaSconti = source.IsAccorpaSconti ?? false;
            destination.TipoOrdine = source.TipoOrdine;
            destination.idStatoOrdine = source.IdStatoOrdine;
            destination.SourceID = source.SourceID;
            destination.SourceName = source.SourceName;
            destination.SourceUri = source.SourceUri;
            destination.idCliente2 = source.IdCliente2;
            destination.idTipoOrdine = source.IdTipoOrdine;
            destination.idResponsabileOrdine = source.IdResponsabileOrdine;
            destination.RiferimentoDocFornitore = source.RiferimentoDocFornitore;
            destination.idIndirizzoFatturazione = source.IdIndirizzoFatturazione;
            destination.idMagazzinoDestinazione = source.IdMagazzinoDestinazione;
            destination.idEsportazioneSAP = source.IdEsportazioneSAP;
            destination.CAP = source.CAP ?? string.Empty;
            destination.AssociationId = source.AssociationId;
        }

        public override bool FillDTOfromDB(tabTestateOrdiniCliente source, DTOOrdineCliente destination)
        {
            destination.Id = source.IdOrdine;
            destination.IdCliente = source.IdCliente;
            destination.IdDestinazione = source.idDestinazione;
            destination.IdPagamento = source.IdPagamento;
            destination.NumeroDocumento = source.NumeroDocumento;
            destination.Data = source.Data;
            destination.Stato = source.Stato;
            destination.BarcodeDocumento = source.BarcodeDocumento;
            destination.RiferimentoDocCliente = source.riferimentoDocCliente;
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.DataArrivo = source.DataArrivo;
            destination.Locked = source.Locked?.Trim();
            destination.Referente = source.Referente;
            destination.Note = source.Note;
            destination.Note2 = source.Note2;
            destination.IdListino = source.idListino;
            destination.IdScontoListini = source.IdScontoListini;
            destination.Sconto1 = source.sconto1;
            destination.Sconto2 = source.sconto2;
            destination.Sconto3 = source.sconto3;
            destination.Sconto4 = source.sconto4;
            destination.ForzaListinoTestata = source.ForzaListinoTestata;
            destination.Bollettario = source.Bollettario;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.NumOrdRiferimento = source.NumOrdRiferimento;
            destination.DataOrdRiferimento = source.DataOrdRiferimento;
            destination.IdAgente = source.idAgente;
            destination.TotImponibile = source.TotImponibile;
            destination.TotImporto = source.TotImporto;
            destination.TotIva = source.TotIva;
            destination.Trasporto = source.Trasporto;
            destination.ValiditaOfferta = source.ValiditaOfferta;
            destination.DataInizioLavori = source.DataInizioLavori;
            destination.DataConsegna = source.DataConsegna;
            destination.DataRichiesta = source.DataRichiesta;
            destination.Accettazione = source.Accettazione;
            destination.DataAccettazione = source.DataAccettazione;
            destination.IdMagazzino = source.idMagazzino;
            destination.IsPagamentoConsegna = source.isPagamentoConsegna;
            destination.IsStampaEtichette = source.isStampaEtichette;
            destination.IdRifFattura = source.IdRifFattura;
            destination.IdDestinazioneCantiere = source.idDestinazioneCantiere;
            destination.IdRifEstrattoConto = source.idRifEstrattoConto;
            destination.Cambio = source.Cambio;
            destination.IdVettore = source.idVettore;
            destination.NoteVettore = source.NoteVettore;
            destination.Porto = source.PORTO;
            destination.Volume = source.Volume;
            destination.PesoNetto = source.PesoNetto;
            destination.PesoLordo = source.PesoLordo;
            destination.IsAccorpaSconti = source.isAccorpaSconti;
            destination.TipoOrdine = source.TipoOrdine;
            destination.IdStatoOrdine = source.idStatoOrdine;
            destination.SourceID = source.SourceID;
            destination.SourceName = source.SourceName;
            destination.SourceUri = source.SourceUri;
            destination.IdCliente2 = source.idCliente2;
            destination.IdTipoOrdine = source.idTipoOrdine;
            destination.IdResponsabileOrdine = source.idResponsabileOrdine;
            destination.RiferimentoDocFornitore = source.RiferimentoDocFornitore;
            destination.IdIndirizzoFatturazione = source.idIndirizzoFatturazione;
            destination.IdMagazzinoDestinazione = source.idMagazzinoDestinazione;
            destination.IdEsportazioneSAP = source.idEsportazioneSAP;
            destination.CAP = source.CAP;
            destination.AssociationId = source.AssociationId;

            if (Context.IsIncludiOrdineClienteDettaglio)
                destination.DTOOrdineClienteDettagli = new OrdineClienteDettaglioService(OptionManagerIdentifier, Context.OrdineClienteDettaglioContext).GetByCondition(x => x.idOrdine == destination.Id);

            return true;
        }

        public int GetNewId()
        {
            using (var context = GetVelroVelModelContext())
            {
                return context.GetNewId("dbo", "tabTestateOrdiniCliente", "IdOrdine");
            }
        }

        public DTOOrdineCliente GetById(int id)
        {
            return GetByCondition(x => x.IdOrdine == id).FirstOrDefault();
        }

        public int? Insert(DTOOrdineCliente dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                var testata = new tabTestateOrdiniCliente { IdOrdine = dtoEntity.Id > 0 ? dtoEntity.Id : context.GetNewId("dbo", "tabTestateOrdiniCliente", "IdOrdine") };
                FillDBfromDTO(dtoEntity, testata);
                context.tabTestateOrdiniCliente.Add(testata);

                foreach (var dettaglio in dtoEntity.DTOOrdineClienteDettagli)
                {
                    dettaglio.IdDTOOrdineCliente = testata.IdOrdine;
                    var riga = new tabDettaglioOrdiniCliente { idRiga = context.GetNewId("dbo", "tabDettaglioOrdiniCliente", "idRiga") };
                    _ordineClienteDettaglioService.FillDBfromDTO(dettaglio, riga);
                    context.tabDettaglioOrdiniCliente.Add(riga);
                }

                context.SaveChanges();
                AggiornaTotaliTestata(testata.IdOrdine);
                return testata.IdOrdine;
            }
        }

        /// <summary>
        /// Inserts the marketplace orders, each with its rows found by barcode, and returns for each
        /// the id of the new header with the marketplace's association id.
        /// </summary>
        public List<InsertOrdineClienteResponse> InsertOrdiniCliente(IEnumerable<DTOOrdineClienteMarketplace> dtoOrdineClienteMarketplaces)
        {
            var risposte = new List<InsertOrdineClienteResponse>();
            foreach (var dtoMarketplace in dtoOrdineClienteMarketplaces)
            {
                AnnotationValidation(dtoMarketplace);
                var idCliente = dtoMarketplace.Cliente?.Id;
                var ordineCliente = new DTOOrdineCliente
                {
                    Id = GetNewId(),
                    Data = DateTime.Today,
                    IdCliente = idCliente,
                    IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                    NumOrdRiferimento = dtoMarketplace.NumeroOrdineMarketplace?.ToString(),
                    DataOrdRiferimento = dtoMarketplace.DataOrdineMarketplace,
                    Note = dtoMarketplace.DescrizioneConsegna,
                    IdStatoOrdine = dtoMarketplace.IdStatoOrdine,
                    DTOOrdineClienteDettagli = new List<DTOOrdineClienteDettaglio>()
                };

                // Row numbers start at 5 and go up by 5, as in CreaDocumentoFromCollo.
                var riga = 5;
                foreach (var dettaglio in dtoMarketplace.DTOOrdineClienteDettagliMarketplace)
                {
                    var dtoArticolo = _articoloService.GetByBarcode(dettaglio.Barcode).FirstOrDefault();
                    if (dtoArticolo == null)
                        throw new FwkException(string.Format("Articolo non trovato. Id/Barcode: {0}", dettaglio.Barcode), ErrorCodes.ArticoloNonTrovato);

                    var dtoAliquotaIva = _aliquotaIvaService.GetAliquota(dtoArticolo.Id, idCliente);
                    var importo = new Importo.Importo(OptionManagerIdentifier, dettaglio.Qta, (decimal)dettaglio.PrezzoConIva, 0,
                        (decimal)dettaglio.PercentualeSconto, 0, 0, 0, dtoAliquotaIva.Codice);

                    ordineCliente.DTOOrdineClienteDettagli.Add(new DTOOrdineClienteDettaglio
                    {
                        IdDTOOrdineCliente = ordineCliente.Id,
                        Barcode = dettaglio.Barcode,
                        IdArticolo = dtoArticolo.Id,
                        DescrizioneArticolo = dtoArticolo.Descrizione,
                        AliquotaIva = (double)dtoAliquotaIva.AliquotaIva,
                        CodiceIva = dtoAliquotaIva.Codice,
                        UM = dettaglio.UM,
                        UM2 = dettaglio.UM,
                        PrezzoNettoIva = (double?)importo.PrezzoImponibileUnitario,
                        Prezzo = (double?)importo.PrezzoLordoUnitario,
                        Sconto1 = dettaglio.PercentualeSconto,
                        PrezzoUnitario = (double?)importo.PrezzoImponibileUnitarioScontoOrRicarico,
                        TotaleNettoSconto = (double?)importo.TotaleImportoIvatoScontoOrRicarico,
                        Imponibile = (double?)importo.BaseImponibile,
                        Iva = (double?)importo.IvaSuImportoIvatoScontoOrRicarico,
                        Evasa = "N",
                        Riga = riga,
                        DettaglioNota = dettaglio.Annotazioni ?? string.Empty,
                        Peso = dtoArticolo.Peso,
                        Volume = dtoArticolo.Volume,
                        Quantita = dettaglio.Qta,
                        Quantita2 = dettaglio.Qta,
                        DataArrivo = DateTime.Now
                    });
                    riga += 5;
                }

                risposte.Add(new InsertOrdineClienteResponse { Id = Insert(ordineCliente), AssociationId = dtoMarketplace.AssociationId });
            }
            return risposte;
        }

        public void AggiornaTotaliTestata(int idTestata)
        {
            using (var context = GetVelroVelModelContext())
            {
                var testata = context.tabTestateOrdiniCliente.FirstOrDefault(x => x.IdOrdine == idTestata);
                if (testata == null)
                    return;

                // Three plain sums (no grouping on a constant, which the MySQL EF provider cannot
                // translate); an order with no rows keeps its stored totals.
                var righe = context.tabDettaglioOrdiniCliente.Where(p => p.idOrdine == idTestata);
                if (!righe.Any())
                    return;

                testata.TotImponibile = righe.Sum(x => x.Imponibile) ?? 0;
                testata.TotImporto = righe.Sum(x => x.TotaleNettoSconto) ?? 0;
                testata.TotIva = righe.Sum(x => x.TotaleNettoSconto - x.Imponibile) ?? 0;
                context.Entry(testata).State = EntityState.Modified;
                context.SaveChanges();
            }
        }

        public string CreaDocumentoFromCollo(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
        {
            AnnotationValidation(dtoCreaDocumentoDaCollo);

            if (dtoCreaDocumentoDaCollo.DtoCollo.IdCliente == null)
                throw new FwkException(string.Format("Valorizzare il campo: {0}", nameof(dtoCreaDocumentoDaCollo.DtoCollo.IdCliente)), ErrorCodes.CampoNullOVuoto);

            var dtoCliente = _clienteService.GetById((int)dtoCreaDocumentoDaCollo.DtoCollo.IdCliente);
            if (dtoCliente == null)
                throw new FwkException("Il cliente specificato non esiste.", ErrorCodes.ClienteNonTrovato);

            // A payment id of null or -1 means the customer's default payment is used.
            int? idPagamento = dtoCreaDocumentoDaCollo.IdPagamento == null || dtoCreaDocumentoDaCollo.IdPagamento == -1 ? dtoCliente.IdPagamento : dtoCreaDocumentoDaCollo.IdPagamento;
            if (idPagamento == null)
                throw new FwkException("Selezionare il tipo di pagamento", ErrorCodes.IdPagamentoMancante);

            var idCausale = dtoCreaDocumentoDaCollo.IdCausale ?? (int)ConstCausaliDocumento.OrdineCliente;
            var idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue;
            var bollettario = _bollettarioService.GetBollettario(new DTOSearchBollettario { idCausale = idCausale, idMagazzino = idMagazzino });

            var ordineCliente = new DTOOrdineCliente
            {
                Id = GetNewId(),
                Data = DateTime.Today,
                IdCliente = dtoCliente.Id,
                IdPagamento = idPagamento,
                NumeroDocumento = _bollettarioService.GetNuovoNumeroDocumento(bollettario.ID, idCausale),
                Bollettario = bollettario?.Bollettario,
                IdMagazzino = idMagazzino,
                IdListino = dtoCreaDocumentoDaCollo.DtoCollo.IdListino,
                CAP = dtoCliente.CAP,
                DTOOrdineClienteDettagli = new List<DTOOrdineClienteDettaglio>()
            };

            // Row numbers start at 5 and go up by 5, as in the supplier order.
            var riga = 5;
            foreach (var itemCollo in dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli)
            {
                var dtoArticolo = _articoloService.GetByBarcode(itemCollo.Barcode).FirstOrDefault();
                if (dtoArticolo == null)
                    throw new FwkException(string.Format("Articolo non trovato. Id/Barcode: {0}", itemCollo.Barcode), ErrorCodes.ArticoloNonTrovato);
                if (_barcodeService.GetByBarcodeLight(itemCollo.Barcode) == null)
                    throw new FwkException(string.Format("Il barcode {0} non esiste", itemCollo.Barcode), ErrorCodes.BarcodeNonTrovato);

                var dtoAliquotaIva = _aliquotaIvaService.GetAliquota(dtoArticolo.Id, dtoCliente.Id);
                var importo = new Importo.Importo(OptionManagerIdentifier,
                    (decimal)itemCollo.Quantita.Value,
                    (decimal?)(itemCollo.Prezzo ?? 0),
                    (decimal?)(itemCollo.PrezzoNettoIva ?? 0),
                    (decimal)(itemCollo.Sconto1 ?? 0),
                    (decimal)(itemCollo.Sconto2 ?? 0),
                    (decimal)(itemCollo.Sconto3 ?? 0),
                    (decimal)(itemCollo.Sconto4 ?? 0),
                    dtoAliquotaIva.Codice);

                ordineCliente.DTOOrdineClienteDettagli.Add(new DTOOrdineClienteDettaglio
                {
                    IdDTOOrdineCliente = ordineCliente.Id,
                    Barcode = itemCollo.Barcode,
                    IdArticolo = dtoArticolo.Id,
                    DescrizioneArticolo = dtoArticolo.Descrizione,
                    AliquotaIva = (double)dtoAliquotaIva.AliquotaIva,
                    CodiceIva = dtoAliquotaIva.Codice,
                    UM = dtoArticolo.TipoUmMagazzino == (int)UnitaMisuraMagazzino.PrincipaleM1 ? dtoArticolo.UM : dtoArticolo.UM2,
                    UM2 = dtoArticolo.TipoUmMagazzino == (int)UnitaMisuraMagazzino.PrincipaleM1 ? dtoArticolo.UM : dtoArticolo.UM2,
                    PrezzoNettoIva = (double?)importo.PrezzoImponibileUnitario,
                    Prezzo = (double?)importo.PrezzoLordoUnitario,
                    Sconto1 = itemCollo.Sconto1,
                    Sconto2 = itemCollo.Sconto2,
                    Sconto3 = itemCollo.Sconto3,
                    Sconto4 = itemCollo.Sconto4,
                    PrezzoUnitario = (double?)importo.PrezzoImponibileUnitarioScontoOrRicarico,
                    TotaleNettoSconto = (double?)importo.TotaleImportoIvatoScontoOrRicarico,
                    Imponibile = (double?)importo.BaseImponibile,
                    Iva = (double?)importo.IvaSuImportoIvatoScontoOrRicarico,
                    Evasa = "N",
                    Riga = riga,
                    DettaglioNota = string.Empty,
                    Volume = dtoArticolo.Volume,
                    Peso = dtoArticolo.Peso,
                    Quantita = (decimal?)itemCollo.Quantita.Value,
                    Quantita2 = (decimal?)itemCollo.Quantita.Value,
                    DataArrivo = DateTime.Now
                });
                riga += 5;
            }

            var idCreato = Insert(ordineCliente);
            if (idCreato == null)
                return null;

            var infoDocumento = new[] { ordineCliente.NumeroDocumento?.ToString(), ordineCliente.Data?.ToString("dd/MM/yyyy"), ordineCliente.Bollettario };
            if (dtoCreaDocumentoDaCollo.IsEseguiStampa)
                _commonService.StampaDocumento(dtoCreaDocumentoDaCollo, idCreato, infoDocumento);

            return string.Join(" - ", infoDocumento.Where(x => !string.IsNullOrEmpty(x)));
        }

        public DTOInfoCreaDocumento GetInfoPerCreaDocumento()
        {
            return new DTOInfoCreaDocumento
            {
                IsDocumentoCliente = true,
                IsDocumentoFornitore = false,
                TipoDocumento = TipoDocumento.OrdineCliente,
                EtichettaPulsante = "Ordine cliente",
                Operazione = PermessiUtente.kDueRetailMobile_CreaDocumento_ConsentiTastoOrdineCliente,
                NumeroCopiePredefinito = OptionManagerService.DueRetailMobile_CreaDocumento_NumeroCopieOrdineCliente.OptionValue,
                DTOStampanti = new StampanteService(OptionManagerIdentifier).GetStampantiSO(),
                DTOStampantePredefinita = new DTOStampante { NomeStampante = OptionManagerService.DueRetailMobile_CreaDocumento_StampanteOrdineCliente.OptionValue },
                DTOReports = new ReportService(OptionManagerIdentifier, new DTOStampanteReportInput
                {
                    IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                    IdUtente = OptionManagerIdentifier.IdUtente
                }).GetReportsByTipoDocumento(TipoDocumento.OrdineCliente),
                DTOReportPredefinito = new DTOReport
                {
                    NomeReport = OptionManagerService.DueRetailMobile_CreaDocumento_ReportOrdineCliente.OptionValue,
                    DescrizioneReport = ReportService.GetDescrizioneReportFromName(OptionManagerService.DueRetailMobile_CreaDocumento_ReportOrdineCliente.OptionValue, TipoDocumento.OrdineCliente)
                }
            };
        }

        /// <summary>
        /// Barcodes scanned outside the selected orders become rows of the first selected order
        /// (after one descriptive row naming date and user).
        /// </summary>
        private bool GestisciRigheDaApp(DTOValidaBarcodePicking dtoValidaBarcodePicking, ExpressionStarter<tabDettaglioOrdiniCliente> subsetOrdiniFilter)
        {
            if (dtoValidaBarcodePicking?.DTOBarcodeEvasioneNonInOrdini == null || !dtoValidaBarcodePicking.DTOBarcodeEvasioneNonInOrdini.Any() || dtoValidaBarcodePicking.ChiaviOrdiniClientiSelezionati == null || !dtoValidaBarcodePicking.ChiaviOrdiniClientiSelezionati.Any())
                return false;

            var idOrdine = dtoValidaBarcodePicking.ChiaviOrdiniClientiSelezionati.First();
            int newId = _ordineClienteDettaglioService.InsertRigaDescrittiva(idOrdine, $"Riga/ghe inserita/e da app [DueMobileRetail] in data {DateTime.Now.ToString("dd/MM/yyyy")} da utente {new UtenteService(OptionManagerIdentifier).GetNomeUtente(dtoValidaBarcodePicking.DTOValidaBarcode.IdUtente)}");
            foreach (var riga in dtoValidaBarcodePicking.DTOBarcodeEvasioneNonInOrdini)
                _ordineClienteDettaglioService.InsertRigaDaApp(idOrdine, newId, riga.Barcode, riga.Quantita);
            return true;
        }

        /// <summary>
        /// The open rows (Evasa N) of the selected orders, each with its header; the query runs in
        /// the given context.
        /// </summary>
        private IQueryable<TestataDettaglioOrdine> GetRigheOrdine(ExpressionStarter<tabDettaglioOrdiniCliente> subsetOrdiniFilter, VelroVelModelContext context)
        {
            return context.tabDettaglioOrdiniCliente
                .Where(subsetOrdiniFilter)
                .Where(x => x.Evasa == "N")
                .Join(context.tabTestateOrdiniCliente, det => det.idOrdine, ord => ord.IdOrdine,
                    (det, ord) => new TestataDettaglioOrdine { TabTestateOrdiniCliente = ord, TabDettaglioOrdiniCliente = det });
        }
    }
}
