/*
 * Converts quote headers between DTOPreventivo and the tabTestatePreventivi entity, saves new
 * quotes together with their detail rows, and recomputes header totals from those rows. Insert
 * takes new ids from the context and fills the header and each detail, the details through the
 * detail service. It writes them with one SaveChanges call, then calls AggiornaTotaliTestata,
 * which sums the saved rows back into the header in a separate context. CreaDocumentoFromCollo
 * turns a package of barcoded lines into such a quote before handing it to Insert and optional
 * printing. GetInfoPerCreaDocumento gathers the lookups and defaults a caller needs to offer quote
 * creation.
 */
using LinqKit;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Linq.Dynamic;
using System.Linq.Expressions;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.Service;
using VelroVel.Service.Importo;
using VelroVel.DTO.Documenti;

namespace VelroVel.Service
{
    /// <summary>
    /// Quote-header service built on BaseService for the DTO/entity pair. The helper services held
    /// in the fields supply default values, lookups, pricing inputs and the mapping of detail rows.
    /// </summary>
    public class PreventivoService : BaseService<DTOPreventivo, tabTestatePreventivi, GenericContext>, IPreventivoService, IDocument
    {
        /// <summary>
        /// Only this helper receives the shared context when the second constructor is used; every
        /// other helper is built from the option identifier alone.
        /// </summary>
        private readonly PreventivoDettaglioService _preventivoDettaglioService;
        private readonly ListinoVenditaRetailService _listinoVenditaRetailService;
        private readonly BollettarioService _bollettarioService;
        private readonly ArticoloService _articoloService;
        private readonly AliquotaIvaService _aliquotaIvaService;
        private readonly ClienteService _clienteService;
        private readonly BarcodeService _barcodeService;
        private readonly CommonServices _commonService;
        private readonly CausaleService _causaleService;

        /// <summary>
        /// Builds every helper service from the same option identifier, so they all work with the
        /// same options and user.
        /// </summary>
        public PreventivoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _preventivoDettaglioService = new PreventivoDettaglioService(optionManagerIdentifier);
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _commonService = new CommonServices(optionManagerIdentifier);
            _causaleService = new CausaleService(optionManagerIdentifier);
        }

        /// <summary>
        /// The passed context goes to the base class and to the detail service, while the remaining
        /// helpers are created as in the first constructor.
        /// </summary>
        public PreventivoService(OptionManagerIdentifier optionManagerIdentifier, GenericContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _preventivoDettaglioService = new PreventivoDettaglioService(optionManagerIdentifier, tcontext);
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _clienteService = new ClienteService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _listinoVenditaRetailService = new ListinoVenditaRetailService(optionManagerIdentifier);
            _commonService = new CommonServices(optionManagerIdentifier);
            _causaleService = new CausaleService(optionManagerIdentifier);
        }

        /// <summary>
        /// Copies every header field onto the entity and replaces nulls with defaults. Text becomes
        /// empty, amounts, weights and discounts become zero, and flags become false. Creation and
        /// update stamps take the current time and the user the current user name. IdScontoListini
        /// takes 1, Accettazione 3 and idDestinazioneCantiere -1. Id and reference fields are
        /// copied as they are, nulls included.
        /// </summary>
        public override void FillDBfromDTO(DTOPreventivo source, tabTestatePreventivi destination)
        {
            destination.IdTestata = source.IdTestata;
            destination.IdCliente = source.IdCliente;
            destination.IdCausale = source.IdCausale;
            destination.IdPagamento = source.IdPagamento;
            destination.NumeroDocumento = source.NumeroDocumento;
            destination.DataDocumento = source.DataDocumento;
            destination.DataConsegna = source.DataConsegna ?? string.Empty;
            destination.Trasporto = source.Trasporto ?? string.Empty;
            destination.ValiditaOfferta = source.ValiditaOfferta ?? string.Empty;
            destination.Note = source.Note2 ?? string.Empty;
            destination.Note2 = source.Note2 ?? string.Empty;
            destination.IdRifEstrattoConto = source.IdRifEstrattoConto;
            destination.IdRifFattura = source.IdRifFattura;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? DateTime.Now;
            destination.Locked = source.Locked ?? string.Empty;
            destination.Referente = source.Referente ?? string.Empty;
            destination.IdRifCommessa = source.IdRifCommessa;
            // Because ?? evaluates its right side only when needed, the default price list is
            // looked up only when the DTO carries no IdListino.
            destination.idListino = source.IdListino ?? _listinoVenditaRetailService.GetListinoPredefinito();
            destination.IdScontoListini = source.IdScontoListini ?? 1;
            destination.sconto1 = source.Sconto1 ?? 0;
            destination.sconto2 = source.Sconto2 ?? 0;
            destination.sconto3 = source.Sconto3 ?? 0;
            destination.sconto4 = source.Sconto4 ?? 0;
            destination.ForzaListinoTestata = source.ForzaListinoTestata ?? false;
            destination.TotImponibile = source.TotImponibile ?? 0;
            destination.TotIva = source.TotIva ?? 0;
            destination.TotImporto = source.TotImporto ?? 0;
            destination.DataRichiesta = source.DataRichiesta;
            destination.Revisione = source.Revisione;
            destination.DataAccettazione = source.DataAccettazione;
            destination.Accettazione = source.Accettazione ?? 3;
            // When the DTO has no booklet and no default booklet is found, the ?. operator yields
            // null and the column is left null.
            destination.Bollettario = source.Bollettario ?? _bollettarioService.GetBollettarioPredefinito()?.Bollettario;
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
            // When UtenteUltimoAccesso is null the current user name is stored, so a save without
            // a user still records who made it.
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.dataInizioLavori = source.DataInizioLavori ?? string.Empty;
            destination.idRifOrdineCliente = source.IdRifOrdineCliente;
            destination.DataCreaz_Stampa = source.DataCreaz_Stampa;
            destination.DataAgg_Stampa = source.DataAgg_Stampa;
            destination.DataCreaz_Mail = source.DataCreaz_Mail;
            destination.DataAgg_Mail = source.DataAgg_Mail;
            destination.idDestinazioneCantiere = source.IdDestinazioneCantiere ?? -1;
            destination.ReferenteCantiere = source.ReferenteCantiere ?? string.Empty;
            destination.ResponsabileCantiere1 = source.ResponsabileCantiere1 ?? string.Empty;
            destination.ResponsabileCantiere2 = source.ResponsabileCantiere2 ?? string.Empty;
            destination.ResponsabileCantiere3 = source.ResponsabileCantiere3 ?? string.Empty;
            destination.ResponsabileCantiere4 = source.ResponsabileCantiere4 ?? string.Empty;
            destination.ResponsabileCantiere5 = source.ResponsabileCantiere5 ?? string.Empty;
            destination.IdRifDDT = source.IdRifDDT;
            destination.idVettore = source.IdVettore;
            destination.NoteVettore = source.NoteVettore ?? string.Empty;
            destination.Volume = source.Volume ?? 0;
            destination.PesoNetto = source.PesoNetto ?? 0;
            destination.PesoLordo = source.PesoLordo ?? 0;
            destination.isAccorpaSconti = source.IsAccorpaSconti ?? false;
            destination.idEsportazioneSAP = source.IdEsportazioneSAP;
            destination.CAP = source.CAP ?? string.Empty;
        }

        /// <summary>
        /// Copies the entity back onto the DTO without substituting any defaults, so null columns
        /// stay null in the DTO; the method always returns true.
        /// </summary>
        public override bool FillDTOfromDB(tabTestatePreventivi source, DTOPreventivo destination)
        {
            destination.IdTestata = source.IdTestata;
            destination.IdCliente = source.IdCliente;
            destination.IdCausale = source.IdCausale;
            destination.IdPagamento = source.IdPagamento;
            destination.NumeroDocumento = source.NumeroDocumento;
            destination.DataDocumento = source.DataDocumento;
            destination.DataConsegna = source.DataConsegna;
            destination.Trasporto = source.Trasporto;
            destination.ValiditaOfferta = source.ValiditaOfferta;
            destination.Note = source.Note2;
            destination.Note2 = source.Note2;
            destination.IdRifEstrattoConto = source.IdRifEstrattoConto;
            destination.IdRifFattura = source.IdRifFattura;
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            // Trailing and leading spaces of Locked are removed; when the column is null the DTO
            // keeps whatever Locked value it already had.
            if (source.Locked != null) destination.Locked = source.Locked.Trim();
            destination.Referente = source.Referente;
            destination.IdRifCommessa = source.IdRifCommessa;
            destination.IdListino = source.idListino;
            destination.IdScontoListini = source.IdScontoListini;
            destination.Sconto1 = source.sconto1;
            destination.Sconto2 = source.sconto2;
            destination.Sconto3 = source.sconto3;
            destination.Sconto4 = source.sconto4;
            destination.ForzaListinoTestata = source.ForzaListinoTestata;
            destination.TotImponibile = source.TotImponibile;
            destination.TotIva = source.TotIva;
            destination.TotImporto = source.TotImporto;
            destination.DataRichiesta = source.DataRichiesta;
            destination.Revisione = source.Revisione;
            destination.DataAccettazione = source.DataAccettazione;
            destination.Accettazione = source.Accettazione;
            destination.Bollettario = source.Bollettario;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.DataInizioLavori = source.dataInizioLavori;
            destination.IdRifOrdineCliente = source.idRifOrdineCliente;
            destination.DataCreaz_Stampa = source.DataCreaz_Stampa;
            destination.DataAgg_Stampa = source.DataAgg_Stampa;
            destination.DataCreaz_Mail = source.DataCreaz_Mail;
            destination.DataAgg_Mail = source.DataAgg_Mail;
            destination.IdDestinazioneCantiere = source.idDestinazioneCantiere;
            destination.ReferenteCantiere = source.ReferenteCantiere;
            destination.ResponsabileCantiere1 = source.ResponsabileCantiere1;
            destination.ResponsabileCantiere2 = source.ResponsabileCantiere2;
            destination.ResponsabileCantiere3 = source.ResponsabileCantiere3;
            destination.ResponsabileCantiere4 = source.ResponsabileCantiere4;
            destination.ResponsabileCantiere5 = source.ResponsabileCantiere5;
            destination.IdRifDDT = source.IdRifDDT;
            destination.IdVettore = source.idVettore;
            destination.NoteVettore = source.NoteVettore;
            destination.Volume = source.Volume;
            destination.PesoNetto = source.PesoNetto;
            destination.PesoLordo = source.PesoLordo;
            destination.IsAccorpaSconti = source.isAccorpaSconti;
            destination.IdEsportazioneSAP = source.idEsportazioneSAP;
            destination.CAP = source.CAP;
            return true;
        }

        /// <summary>
        /// Recomputes the header totals from its detail rows and saves them, using its own context.
        /// It returns without changes when the header does not exist or when it has no detail rows.
        /// </summary>
        public void AggiornaTotaliTestata(int idTestata)
        {
            using (VelroVelModelContext dc = GetVelroVelModelContext())
            {
                tabTestatePreventivi testata =
                    (from x in dc.tabTestatePreventivi
                     where x.IdTestata == idTestata
                     select x).FirstOrDefault();

                if (testata == null) return;

                // Grouping by the constant 1 puts all rows of this header into one group, so the
                // three sums come from a single query. With no rows there is no group,
                // FirstOrDefault yields null and the stored totals stay as they were. Example:
                // rows with TotaleNettoSconto 122 and 61 and Imponibile 100 and 50 give TotImporto
                // 183, TotImponibile 150 and TotIva 33.
                var totaliCalcolati = (from p in dc.tabDettaglioPreventivi
                                       where p.IdTestata == idTestata
                                       group p by 1
                                       into g
                                       select new
                                                  {
                                                      // A sum over a nullable column is null when every
                                                      // value in the group is null, so ?? 0 turns that
                                                      // case into zero.
                                                      TotImporto = g.Sum(x => x.TotaleNettoSconto) ?? 0,
                                                      TotImponibile = g.Sum(x => x.Imponibile) ?? 0,
                                                      TotIva = g.Sum(x => x.TotaleNettoSconto - x.Imponibile) ?? 0
                                                  }).FirstOrDefault();

                if (totaliCalcolati == null) return;

                testata.TotImponibile = totaliCalcolati.TotImponibile;
                testata.TotImporto = totaliCalcolati.TotImporto;
                testata.TotIva = totaliCalcolati.TotIva;
                
                // Marking the tracked entity as Modified makes SaveChanges issue an UPDATE for its
                // columns.
                dc.Entry(testata).State = System.Data.Entity.EntityState.Modified;
                dc.SaveChanges();
            }
        }

        /// <summary>
        /// Asks the context helper for the next IdTestata value of tabTestatePreventivi, opening
        /// and disposing a context just for this call.
        /// </summary>
        public int GetNewId()
        {
            using (VelroVelModelContext dc = GetVelroVelModelContext())
            {
                return dc.GetNewId("dbo", "tabTestatePreventivi", "IdTestata");
            }
        }

        /// <summary>
        /// Builds and saves a quote from a package of barcoded lines and returns its number, date
        /// (dd/MM/yyyy) and booklet joined with " - ", leaving out null or empty parts. It returns
        /// null when Insert returns no id. Any failed check throws FwkException before anything is
        /// saved.
        /// </summary>
        public string CreaDocumentoFromCollo(DTOCreaDocumentoDaCollo dtoCreaDocumentoDaCollo)
        {
            AnnotationValidation(dtoCreaDocumentoDaCollo);

            #region Validazione 

            // A customer id is required and must resolve to an existing customer or contact; both
            // checks throw with their own error code.
            if (!dtoCreaDocumentoDaCollo.DtoCollo.IdCliente.HasValue) throw new FwkException(string.Format("Valorizzare il campo: {0}", "IdCliente"), ErrorCodes.CampoNullOVuoto);
            var cliente = _clienteService.GetCliOrContById(dtoCreaDocumentoDaCollo.DtoCollo.IdCliente.Value);
            if (cliente == null) throw new FwkException("Il cliente specificato non esiste.", ErrorCodes.ClienteNonTrovato);

            // The payment type given in the request wins; otherwise the customer's own payment
            // type is used, and having neither throws.
            var idPagamento = dtoCreaDocumentoDaCollo.IdPagamento ?? cliente.IdPagamento;
            if (idPagamento == null) throw new FwkException("Selezionare il tipo di pagamento", ErrorCodes.IdPagamentoMancante);

            // Because IdCausale is checked here, the ?? -1 in the booklet search below never comes
            // into play.
            if (!dtoCreaDocumentoDaCollo.IdCausale.HasValue) throw new FwkException(string.Format("Valorizzare il campo: {0}", "IdCausale"), ErrorCodes.CampoNullOVuoto);

            // The booklet is chosen from the causale and the current warehouse option, and its ID
            // then drives the next document number for that causale.
            var bollettario = _bollettarioService.GetBollettario(new DTOSearchBollettario() { idCausale = dtoCreaDocumentoDaCollo.IdCausale ?? -1 , idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue });
            var numeroDocumento = _bollettarioService.GetNuovoNumeroDocumento(bollettario.ID, dtoCreaDocumentoDaCollo.IdCausale);

            #endregion

            // Insert replaces IdTestata with a fresh id and stamps that id on every detail row, so
            // the value set here only serves until the save.
            var dtoDocumento = new DTOPreventivo()
            {
                IdTestata = GetNewId(),
                IdCliente = cliente.Id,
                IdCausale = dtoCreaDocumentoDaCollo.IdCausale,
                IdPagamento = idPagamento,
                NumeroDocumento = numeroDocumento,
                DataDocumento = DateTime.Today,
                Bollettario = bollettario?.Bollettario,
            };

            // Line numbers start at 5 and grow by 5 per line, giving rows 5, 10, 15 and so on.
            int i = 5;
            //Inserimento dettagli
            foreach (var detail in  dtoCreaDocumentoDaCollo.DtoCollo.DTOColloDettagli)
            {
                // Both the article and the barcode record must exist for each line; either missing
                // throws, and since the quote is only inserted after the loop, nothing has been
                // written yet.
                var articolo = _articoloService.GetByBarcode(detail.Barcode).FirstOrDefault();
                if (articolo == null) throw new FwkException(string.Format("Articolo non trovato. Id/Barcode: {0}", detail.Barcode), ErrorCodes.ArticoloNonTrovato);

                var barcode = _barcodeService.GetByBarcodeLight(detail.Barcode);
                if (barcode == null) throw new FwkException($"Il barcode {detail.Barcode} non esiste", ErrorCodes.BarcodeNonTrovato);

                // The VAT rate is looked up by article, and its code is handed to Importo for the
                // amount calculation.
                var aliquotaIva = _aliquotaIvaService.GetAliquota(articolo.Id);

                // Null prices and discounts become zero through GetValueOrDefault, while
                // Quantita.Value throws InvalidOperationException when a line has no quantity. The
                // resulting amounts fill the sale fields of the detail row.
                Importo.Importo importoDocumento = new Importo.Importo(OptionManagerIdentifier,
                                                       (decimal)detail.Quantita.Value,
                                                       (decimal?)detail.Prezzo.GetValueOrDefault(),
                                                       (decimal?)detail.PrezzoNettoIva.GetValueOrDefault(),
                                                       (decimal)detail.Sconto1.GetValueOrDefault(),
                                                       (decimal)detail.Sconto2.GetValueOrDefault(),
                                                       (decimal)detail.Sconto3.GetValueOrDefault(),
                                                       (decimal)detail.Sconto4.GetValueOrDefault(),
                                                       aliquotaIva.Codice,
                                                       true,
                                                       ScontoRicarico.Sconto);

                //Ricalcolo prezzo di acquisto
                var prezzoAcquistoService = new PrezzoAcquistoRetailService(OptionManagerIdentifier);
                // The purchase cost is computed for the barcode's article and its three variants
                // at the line quantity; null unit costs are stored as zero in the row.
                var importoPrezzoAcquisto = prezzoAcquistoService.CalcolaPrezzoAcquisto(new DTOCalcolaPrezzoAcquisto()
                {
                    IdArticolo = barcode.IdArticolo,
                    IdVariante1 = barcode.IdVariante1,
                    IdVariante2 = barcode.IdVariante2,
                    IdVariante3 = barcode.IdVariante3,
                    Quantity = (decimal)detail.Quantita.Value
                });

                // UM and UM2 both receive the same unit: UM when the article's principal warehouse
                // unit is M1, otherwise UM2. Quantita2 repeats Quantita.
                DTOPreventivoDettaglio dtoDettaglio = new DTOPreventivoDettaglio()
                {
                    IdTestata = dtoDocumento.IdTestata,
                    IdArticolo = articolo.Id,
                    Descrizione = articolo.Descrizione,
                    Barcode = detail.Barcode,
                    //Unità di misura
                    UM = articolo.TipoUmMagazzino == (byte)UnitaMisuraMagazzino.PrincipaleM1 ? articolo.UM : articolo.UM2,
                    UM2 = articolo.TipoUmMagazzino == (byte)UnitaMisuraMagazzino.PrincipaleM1 ? articolo.UM : articolo.UM2,
                    //Iva
                    CodiceIva = aliquotaIva?.Codice,
                    AliquotaIva = (double)aliquotaIva?.AliquotaIva,
                    //Campi Documento
                    Quantita = detail.Quantita,
                    Sconto1 = detail.Sconto1,
                    Sconto2 = detail.Sconto2,
                    Sconto3 = detail.Sconto3,
                    Sconto4 = detail.Sconto4,
                    TotaleNettoSconto = (double?)importoDocumento.TotaleImportoIvatoScontoOrRicarico,
                    Iva = (double?)importoDocumento.IvaSuImportoIvatoScontoOrRicarico,
                    Imponibile = (double?)importoDocumento.BaseImponibile,
                    PrezzoVenditaNettoIva = (double)importoDocumento.PrezzoImponibileUnitario,
                    PrezzoVendita = (double)importoDocumento.PrezzoLordoUnitario,
                    ImponibileNettoSconti = (double)importoDocumento.PrezzoImponibileUnitarioScontoOrRicarico,
                    //Campi Prezzo di acquisto                    
                    CostoImponibile = importoPrezzoAcquisto.PrezzoImponibileUnitario ?? 0,
                    CostoImporto = importoPrezzoAcquisto.PrezzoLordoUnitario ?? 0,
                    CostoCodiceIva = importoPrezzoAcquisto.CodiceIva,
                    CostoSconto1 = importoPrezzoAcquisto.Sconto1,
                    CostoSconto2 = importoPrezzoAcquisto.Sconto2,
                    CostoSconto3 = importoPrezzoAcquisto.Sconto3,
                    CostoSconto4 = importoPrezzoAcquisto.Sconto4,
                    //Quantita2
                    Quantita2 = detail.Quantita,
                    //Riga
                    Riga = i
                };
                // Lines are only collected in memory here; they are written by Insert together
                // with the header.
                dtoDocumento.DTOPreventivoDettagli.Add(dtoDettaglio);
                i += 5;
            }

            // Insert validates the DTO, saves header and lines, and recomputes the header totals
            // from the saved lines.
            int? idTestataInserted = this.Insert(dtoDocumento);
            if (idTestataInserted == null) return null;

            // The same three strings are passed to the printing call and joined into the return
            // value, so both show the same number, date and booklet.
            var documenti = new string[] { dtoDocumento.NumeroDocumento?.ToString(), dtoDocumento.DataDocumento?.ToString("dd/MM/yyyy"), dtoDocumento.Bollettario };
            // Printing runs only on request and only after a successful save, using the id that
            // Insert returned.
            if (dtoCreaDocumentoDaCollo.IsEseguiStampa) _commonService.StampaDocumento(dtoCreaDocumentoDaCollo, idTestataInserted, documenti);

            return String.Join(" - ", documenti.Where(x => !string.IsNullOrEmpty(x)));
        }

        /// <summary>
        /// Describes quote creation for a client screen. It marks the document as a customer-side
        /// Preventivo and sets the button label and required permission. Default copies, printer
        /// and report come from option values. It lists the causali marked as Preventivo, taking
        /// the first one also marked predefined as the default, along with printers, reports for
        /// this document type, goods aspects, carriers, shipping terms and payment types. Every
        /// call creates new service instances and runs all these lookups again.
        /// </summary>
        public DTOInfoCreaDocumento GetInfoPerCreaDocumento()
        {
            var dtoInfoCreaDocumento = new DTOInfoCreaDocumento() 
            {
                IsDocumentoCliente = true,
                IsDocumentoFornitore = false,
                TipoDocumento = TipoDocumento.Preventivo,
                EtichettaPulsante = "Preventivo", 
                Operazione = PermessiUtente.kDueRetailMobile_CreaDocumento_ConsentiTastoPreventivo,
                NumeroCopiePredefinito = OptionManagerService.DueRetailMobile_CreaDocumento_NumeroCopiePreventivo.OptionValue,
                DTOCausali = _causaleService.GetByCondition(cau => cau.Preventivo == true),
                DTOCausalePredefinita = _causaleService.GetByCondition(cau => cau.Preventivo == true && cau.isPredefinita == true).FirstOrDefault(),
                DTOStampanti = new StampanteService(OptionManagerIdentifier).GetStampantiSO(),
                DTOStampantePredefinita = new DTOStampante() { NomeStampante = OptionManagerService.DueRetailMobile_CreaDocumento_StampantePreventivo.OptionValue },
                DTOReports = new ReportService(OptionManagerIdentifier, new DTOStampanteReportInput() { IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue, IdUtente = OptionManagerIdentifier.IdUtente }).GetReportsByTipoDocumento(TipoDocumento.Preventivo),
                DTOReportPredefinito = new DTOReport() { NomeReport = OptionManagerService.DueRetailMobile_CreaDocumento_ReportPreventivo.OptionValue, DescrizioneReport = ReportService.GetDescrizioneReportFromName(OptionManagerService.DueRetailMobile_CreaDocumento_ReportPreventivo.OptionValue, TipoDocumento.Preventivo) },
                DTOAspettoBeni = new AspettoBeneService(OptionManagerIdentifier).GetAll(),
                DTOVettori = new VettoreService(OptionManagerIdentifier).GetAll(),
                DTOPortiSpedizioni = new PortoSpedizioneService(OptionManagerIdentifier).GetAll(),
                DTOTipiPagamenti = new TipoPagamentoService(OptionManagerIdentifier).GetAll()
            };
            return dtoInfoCreaDocumento;
        }

        /// <summary>
        /// Validates the DTO, then adds the header and all detail rows to one context and saves
        /// them with a single SaveChanges call, so they are written together. Afterward it
        /// recomputes the totals in a separate context. Totals carried by the DTO are stored first
        /// and then overwritten whenever at least one detail row exists. Returns the new header id.
        /// </summary>
        public int? Insert(DTOPreventivo dtoEntity)
        {
            int? id = null;
            AnnotationValidation(dtoEntity);
            
            using (VelroVelModelContext dc = GetVelroVelModelContext())
            {
                id = dc.GetNewId("dbo", "tabTestatePreventivi", "IdTestata");
                // The new id is written back onto the DTO before the loop, so each detail row is
                // stamped with it and the caller sees the id actually used.
                dtoEntity.IdTestata = id.Value; //essenziale per i dettagli
                tabTestatePreventivi testata = new tabTestatePreventivi();
                FillDBfromDTO(dtoEntity, testata);
                dc.tabTestatePreventivi.Add(testata);

                foreach (DTOPreventivoDettaglio dtoDettaglio in dtoEntity.DTOPreventivoDettagli)
                {
                    dtoDettaglio.IdTestata = dtoEntity.IdTestata;
                    // Each detail row takes its own new IdDettaglio from the context helper before
                    // being mapped by the detail service.
                    dtoDettaglio.IdDettaglio = dc.GetNewId("dbo", "tabDettaglioPreventivi", "IdDettaglio");
                    tabDettaglioPreventivi dettaglio = new tabDettaglioPreventivi();
                    _preventivoDettaglioService.FillDBfromDTO(dtoDettaglio, dettaglio);
                    dc.tabDettaglioPreventivi.Add(dettaglio);
                }

                dc.SaveChanges();
            }

            //Ricalcolo totali dal dettaglio inserito
            if (id != null) AggiornaTotaliTestata(id.Value);

            return id;
        }

        /// <summary>
        /// Returns the first header whose IdTestata matches, or null when none does.
        /// </summary>
        public DTOPreventivo GetById(int id)
        {
            return GetByCondition(x => x.IdTestata == id).FirstOrDefault();
        }
    }
}
