/*
 * Builds a customer delivery note (DDT) as a warehouse movement from the lines of a packed parcel.
 * The request is checked first. The code then resolves the customer, the document book for the
 * chosen reason code and current warehouse, the payment type and the bank, and takes a new
 * document number. Each parcel line is turned into a movement detail carrying article, VAT and
 * purchase-cost data, and the header is inserted with its details in one call. Optional extra
 * document info and printing follow only after the insert succeeds. Mapping, totals and new ids
 * are delegated to MovimentoMagazzinoService, so a DDT is stored like any other movement header.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.OrdineFornitore;
using System;
using System.Linq;
using VelroVel.DTO.Documenti;

namespace VelroVel.Service
{
    public class DDTService : BaseService<DTOMovimentoMagazzino, tabTestateMagazzino, MovimentoMagazzinoContext>, IDDTService, IDocument
    {
        /// <summary>
        /// Helper services, one per lookup or write this class needs; every one is built from the
        /// same option identifier in both constructors.
        /// </summary>
        private readonly MovimentoMagazzinoDettaglioService _movimentoMagazzinoDettaglioService;
        private readonly CausaleService _causaleService;
        private readonly ClienteService _clienteService;
        private readonly FornitoreService _fornitoreService;
        private readonly DestinazioneService _destinazioneService;
        private readonly ListinoVenditaRetailService _listinoVenditaRetailService;
        private readonly BollettarioService _bollettarioService;
        private readonly ArticoloService _articoloService;
        private readonly BarcodeService _barcodeService;
        private readonly MovimentoMagazzinoService _movimentoMagazzinoService;
        private readonly TipoPagamentoService _tipoPagamentoService;
        private readonly BancaService _bancaService;
        private readonly AliquotaIvaService _aliquotaIvaService;
        private readonly InfoDocumentoService _infoDocumentoService;
        private readonly CommonServices _commonService;

        public DDTService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(optionManagerIdentifier);
            _causaleService = new CausaleService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _fornitoreService = new FornitoreService(optionManagerIdentifier);
            _destinazioneService = new DestinazioneService(optionManagerIdentifier);
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _commonService = new CommonServices(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _movimentoMagazzinoService = new MovimentoMagazzinoService(optionManagerIdentifier);
            _bancaService = new BancaService(optionManagerIdentifier);
            _infoDocumentoService = new InfoDocumentoService(optionManagerIdentifier);
            _tipoPagamentoService = new TipoPagamentoService(optionManagerIdentifier);
        }

        /// <summary>
        /// Only the detail service is bound to the supplied context, through its
        /// MovimentoMagazzinoDettaglioContext; every other helper is built without it, exactly as
        /// in the single-argument constructor.
        /// </summary>
        public DDTService(OptionManagerIdentifier optionManagerIdentifier, MovimentoMagazzinoContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(optionManagerIdentifier, tcontext.MovimentoMagazzinoDettaglioContext);
            _causaleService = new CausaleService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _fornitoreService = new FornitoreService(optionManagerIdentifier);
            _destinazioneService = new DestinazioneService(optionManagerIdentifier);
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _commonService = new CommonServices(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _movimentoMagazzinoService = new MovimentoMagazzinoService(optionManagerIdentifier);
            _bancaService = new BancaService(optionManagerIdentifier);
            _infoDocumentoService = new InfoDocumentoService(optionManagerIdentifier);
            _tipoPagamentoService = new TipoPagamentoService(optionManagerIdentifier);
        }


        /// <summary>
        /// Returns "number - date - book" for the new DDT, or null when the header insert yields no
        /// id. It throws FwkException when the customer id, reason code or parcel lines are
        /// missing, or when the customer, payment type, article or barcode cannot be resolved. The
        /// header is dated today, its reference number is the text of the new number, its
        /// destination warehouse and price list are -1, its discounts are 0 and its currency is the
        /// customer's.
        /// </summary>
        public string CreaDocumentoFromCollo(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
        {
            AnnotationValidation(dtoCreaDocumentoDaCollo);

            //Verifico se è stato valorizzato l'Id del cliente nel DTOCollo
            if (dtoCreaDocumentoDaCollo.DtoCollo.IdCliente == null)
            {
                throw new FwkException($"Valorizzare il campo: {nameof(dtoCreaDocumentoDaCollo.DtoCollo.IdCliente)}", -76);
            }

            //Verifico se è stato selezionato una causale
            if (dtoCreaDocumentoDaCollo.IdCausale == null)
            {
                throw new FwkException($"Valorizzare il campo: {nameof(dtoCreaDocumentoDaCollo.IdCausale)}", -76);
            }

            //Verifico se sono stati inseriti gli articoli all'interno del collo
            if (dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli == null || !(dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli.Any()))
            {
                throw new FwkException($"Valorizzare il campo: {nameof(dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli)}", -76);
            }

            // The customer record is needed later for its default payment type and its currency.
            var cliente = _clienteService.GetById(dtoCreaDocumentoDaCollo.DtoCollo.IdCliente.Value);
            if (cliente == null)
            {
                throw new FwkException("Il cliente specificato non esiste.", -43);
            }

            //Carico il bollettario specificato
            var bollettarioService = new BollettarioService(OptionManagerIdentifier);
            // IdCausale was checked for null just above, so the -1 fallback is never used here.
            // The book is chosen by reason code together with the current warehouse.
            var dtoSearchBollettario = new DTOSearchBollettario { idCausale = dtoCreaDocumentoDaCollo.IdCausale ?? -1, idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue };
            var dtoBollettario = bollettarioService.GetBollettario(dtoSearchBollettario);

            //Carico il tipo pagamento specificato
            var idTipoPagamento = dtoCreaDocumentoDaCollo.IdPagamento ?? cliente.IdPagamento;
            // A payment given in the request wins over the customer's default. For example, with
            // request IdPagamento null and customer IdPagamento 3, the payment is 3. A missing id
            // and an unknown id raise the same message.
            if (idTipoPagamento == null)
            {
                throw new FwkException("Selezionare il tipo di pagamento", -55);
            }
            // The payment type's ModPag_Tipo is then used to find the customer's default bank when
            // the request names none; if neither yields a bank, IdBanca stays null.
            var dtoTipoPagamento = _tipoPagamentoService.GetById(idTipoPagamento.Value);
            if (dtoTipoPagamento == null)
            {
                throw new FwkException("Selezionare il tipo di pagamento", -55);
            }

            //Carico la banca specificata se se è stata selezionata
            var idBanca = dtoCreaDocumentoDaCollo.IdBanca ?? _bancaService.GetBancaPredefinitaTipoPagamento(dtoTipoPagamento.ModPag_Tipo, dtoCreaDocumentoDaCollo.DtoCollo.IdCliente.Value)?.IdBanca;

            //Calcolo il numero del documento da creare
            var newNumero_documento = _bollettarioService.GetNuovoNumeroDocumento(dtoBollettario.ID, dtoCreaDocumentoDaCollo.IdCausale ?? -1);

            //Creo il nuovo documento
            var dtoTestataMagazzino = new DTOMovimentoMagazzino
            {
                Id = _movimentoMagazzinoService.GetNewId(),
                IdCliente = dtoCreaDocumentoDaCollo.DtoCollo.IdCliente,
                IdBanca = idBanca,
                IdPagamento = idTipoPagamento,
                IdMagazzinoPartenza = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                IdMagazzinoDestinazione = -1,
                IdCausale = dtoCreaDocumentoDaCollo.IdCausale,
                NumeroDocumento = newNumero_documento,
                NumeroDocumentoRiferimento = newNumero_documento.ToString(),
                DataDocumento = DateTime.Today,
                DataDocumentoRiferimento = DateTime.Today,
                DataAgg = DateTime.Now,
                DDT = true,
                Stampato = false,
                Fatturato = false,
                IdListino = -1,
                Bollettario = dtoBollettario.Bollettario,
                IdScontoListini = 0,
                Sconto1 = 0,
                Sconto2 = 0,
                Sconto3 = 0,
                Sconto4 = 0,
                Valuta = cliente?.Valuta
            };
            // Detail rows are numbered in steps of 5 in parcel order: a three-line parcel gives
            // Riga 5, 10 and 15.
            const int step = 5;
            var riga = step;

            foreach (var dtoColloDettaglio in dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli)
            {
                // Only the first article matching the barcode is used. The barcode record below is
                // read separately because it carries the variant ids needed for the cost
                // calculation.
                var dtoArticolo = _articoloService.GetByBarcode(dtoColloDettaglio.Barcode).FirstOrDefault();
                if (dtoArticolo == null)
                {
                    throw new FwkException("Articolo non trovato. Id/Barcode: {0}", -33);
                }
                var dtoBarcode = _barcodeService.GetByBarcodeLight(dtoColloDettaglio.Barcode);
                if (dtoBarcode == null)
                {
                    throw new FwkException($"Il barcode {dtoColloDettaglio.Barcode} non esiste", -32);
                }
                // The VAT lookup is keyed by the article id. A null result would fail when the rate
                // is read below.
                var dtoAliquotaIva = _aliquotaIvaService.GetAliquota(idArticolo: dtoArticolo.Id);
                // The purchase cost is computed per line for the exact article variant and the
                // line's quantity. Quantita must be set, since .Value on a null nullable throws
                // InvalidOperationException here and again below.
                var prezzoAcquistoRetailService = new PrezzoAcquistoRetailService(OptionManagerIdentifier);
                var calcolaPrezzoAcquisto = new DTOCalcolaPrezzoAcquisto
                {
                    IdArticolo = dtoBarcode.IdArticolo,
                    IdVariante1 = dtoBarcode.IdVariante1,
                    IdVariante2 = dtoBarcode.IdVariante2,
                    IdVariante3 = dtoBarcode.IdVariante3,
                    Quantity = (decimal)dtoColloDettaglio.Quantita.Value
                };
                var importoAcquisto = prezzoAcquistoRetailService.CalcolaPrezzoAcquisto(calcolaPrezzoAcquisto);

                // Both UM and UM2 take the article's UM when its storage unit type is
                // PrincipaleM1, and UM2 otherwise. Quantita2 repeats Quantita. Null sale prices
                // and null unit costs become 0, and cost discounts are copied from the cost
                // calculation.
                var movimentoMagazzinoDettaglio = new DTOMovimentoMagazzinoDettaglio
                {
                    IdDTOMovimentoMagazzino = dtoTestataMagazzino.Id,
                    IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                    Riga = riga,
                    Barcode = dtoColloDettaglio.Barcode,
                    IdArticolo = dtoArticolo.Id,
                    Descrizione = dtoArticolo.Descrizione,
                    UM = dtoArticolo.TipoUmMagazzino == (int)EnumeratoriDTO.UnitaMisuraMagazzino.PrincipaleM1 ? dtoArticolo.UM : dtoArticolo.UM2,
                    PrezzoVendita = dtoColloDettaglio.Prezzo ?? 0,
                    PrezzoVenditaNettoIva = dtoColloDettaglio.PrezzoNettoIva ?? 0,
                    AliquotaIva = (double)dtoAliquotaIva.AliquotaIva,
                    CodiceIva = dtoAliquotaIva.Codice,
                    Sconto1 = dtoColloDettaglio.Sconto1,
                    Sconto2 = dtoColloDettaglio.Sconto2,
                    Sconto3 = dtoColloDettaglio.Sconto3,
                    Sconto4 = dtoColloDettaglio.Sconto4,
                    Quantita = (decimal)dtoColloDettaglio.Quantita.Value,
                    CostoImponibile = (double)(importoAcquisto.PrezzoImponibileUnitario ?? 0),
                    CostoImporto = (double)(importoAcquisto.PrezzoLordoUnitario ?? 0),
                    CostoCodiceIva = importoAcquisto.CodiceIva,
                    CostoSconto1 = (double)importoAcquisto.Sconto1,
                    CostoSconto2 = (double)importoAcquisto.Sconto2,
                    CostoSconto3 = (double)importoAcquisto.Sconto3,
                    CostoSconto4 = (double)importoAcquisto.Sconto4,
                    UM2 = dtoArticolo.TipoUmMagazzino == (int)EnumeratoriDTO.UnitaMisuraMagazzino.PrincipaleM1 ? dtoArticolo.UM : dtoArticolo.UM2,
                    Volume = dtoArticolo.Volume,
                    Peso = dtoArticolo.Peso,
                    Quantita2 = (decimal)dtoColloDettaglio.Quantita.Value
                };

                // Details are only collected on the in-memory header; nothing is written until the
                // header insert, which receives them all together.
                dtoTestataMagazzino.DTOMovimentoMagazzinoDettagli.Add(movimentoMagazzinoDettaglio);

                riga += step;
            }

            //Inserisco la testata
            var insertResult = _movimentoMagazzinoService.Insert(dtoTestataMagazzino);

            //Se il documento non è stato salvato, ritorno niente
            if (!insertResult.HasValue)
            {
                // When the insert gives no value, no extra info is stored and nothing is printed.
                return null;
            }

            // The extra document info is linked to the new header id, so it can only be saved
            // after the header insert has succeeded.
            if (dtoCreaDocumentoDaCollo.DTOInfoDocumento != null)
            {
                dtoCreaDocumentoDaCollo.DTOInfoDocumento.IdTestata = dtoTestataMagazzino.Id;
                _infoDocumentoService.InsertOrUpdate(dtoCreaDocumentoDaCollo.DTOInfoDocumento);
            }

            // The same three values feed the print call and the returned summary: the number, the
            // date as dd/MM/yyyy, and the book.
            var reportParameters = new string[] {
                    dtoTestataMagazzino.NumeroDocumento?.ToString(),
                    dtoTestataMagazzino.DataDocumento?.ToString("dd/MM/yyyy"),
                    dtoTestataMagazzino.Bollettario          };

            if (dtoCreaDocumentoDaCollo.IsEseguiStampa)
            {
                _commonService.StampaDocumento(dtoCreaDocumentoDaCollo, insertResult, reportParameters);
            }

            // Null or empty parts are dropped before joining. With number 42 and a null book, the
            // result is just "42 - " followed by the date.
            return string.Join(" - ", reportParameters.Where(x => !string.IsNullOrEmpty(x)));
        }

        /// <summary>
        /// Describes the DDT option for the customer-fulfilment screen: the permission that enables
        /// it, the default number of copies, the allowed and default reason codes, printers,
        /// reports, and lists of goods appearance, carriers, shipping terms and payment types. Each
        /// default is read from its own option value.
        /// </summary>
        public DTOInfoCreaDocumento GetInfoPerCreaDocumento()
        {
            var result = new DTOInfoCreaDocumento();

            result.IsDocumentoCliente = true;
            result.IsDocumentoFornitore = false;
            result.TipoDocumento = EnumeratoriDTO.TipoDocumento.DDT;
            result.EtichettaPulsante = EnumeratoriDTO.TipoDocumento.DDT.ToString();
            result.Operazione = EnumeratoriDTO.PermessiUtente.kDueRetailMobile_EvasioneCliente_ConsentiTastoDDT;

            result.NumeroCopiePredefinito = OptionManagerService.DueRetailMobile_EvasioneCliente_NumeroCopie.OptionValue;

            // Only reason codes flagged Ddt with TipoMovimento "S" are offered.
            result.DTOCausali = _causaleService.GetByCondition(x => x.Ddt && x.TipoMovimento == "S");
            result.DTOCausalePredefinita = _causaleService.GetById(OptionManagerService.DueRetailMobile_EvasioneCliente_CausaleDDT.OptionValue);

            result.DTOStampanti = (new StampanteService(OptionManagerIdentifier)).GetStampantiSO();
            // The default printer is built from the configured name alone and is not looked up in
            // the printer list above.
            result.DTOStampantePredefinita = new DTOStampante { NomeStampante = OptionManagerService.DueRetailMobile_EvasioneCliente_StampanteDDT.OptionValue };

            result.DTOReports = (new ReportService(OptionManagerIdentifier, new DTOStampanteReportInput { IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue, IdUtente = OptionManagerIdentifier.IdUtente })).GetReportsByTipoDocumento(EnumeratoriDTO.TipoDocumento.DDT);
            // The default report carries the configured name, and its description is resolved from
            // that name for the DDT document type.
            result.DTOReportPredefinito = new DTOReport { NomeReport = OptionManagerService.DueRetailMobile_EvasioneCliente_ReportDDT.OptionValue, DescrizioneReport = ReportService.GetDescrizioneReportFromName(OptionManagerService.DueRetailMobile_EvasioneCliente_ReportDDT.OptionValue, EnumeratoriDTO.TipoDocumento.DDT) }; ;

            result.DTOAspettoBeni = (new AspettoBeneService(OptionManagerIdentifier)).GetAll();
            result.DTOVettori = (new VettoreService(OptionManagerIdentifier)).GetAll();
            result.DTOPortiSpedizioni = (new PortoSpedizioneService(OptionManagerIdentifier)).GetAll();
            result.DTOTipiPagamenti = (new TipoPagamentoService(OptionManagerIdentifier)).GetAll();

            return result;
        }

        // A DDT is a warehouse movement: header mapping, totals and ids are those of the movements.
        public override void FillDBfromDTO(DTOMovimentoMagazzino source, tabTestateMagazzino destination) => _movimentoMagazzinoService.FillDBfromDTO(source, destination);

        public override bool FillDTOfromDB(tabTestateMagazzino source, DTOMovimentoMagazzino destination) => _movimentoMagazzinoService.FillDTOfromDB(source, destination);

        /// <summary>
        /// Recomputes the stored header totals for the given header id through the movement
        /// service.
        /// </summary>
        public void AggiornaTotaliTestata(int idTestata) => _movimentoMagazzinoService.AggiornaTotaliTestata(idTestata);

        public int GetNewId() => _movimentoMagazzinoService.GetNewId();
    }
}
