/*
 * Turns open customer order lines into supplier orders, one per warehouse, supplier and document
 * book. GetTestateRaggruppate loads each order's open lines and finds each barcode's supplier from
 * its default purchase price. It drops lines without a supplier and groups the rest. The other
 * overrides give BaseDocTransformService what it needs: they fill supplier headers and lines, read
 * and write quantities, and save lines. Customer line ids that have been updated or given a
 * transformed quantity are kept in idDettagliElaborati, so later calls on the same instance see
 * nothing left to transform for them.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.Importo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    /// <summary>
    /// Pairs one customer order header row with one of its detail rows.
    /// </summary>
    public class TestataDettaglioOrdine
    {
        public tabTestateOrdiniCliente TabTestateOrdiniCliente { get; set; }
        public tabDettaglioOrdiniCliente TabDettaglioOrdiniCliente { get; set; }

    }

    class OrdineClienteRaggruppato
    {
        public int? idMagazzinoPartenza { get; set; }
        public int? idMagazzinoDestinazione { get; set; }
        public int? idDestinazione { get; set; }
        public int? idCliente { get; set; }
        public int idCausaleDocumento { get; set; }
        public int? idTipoPagamento { get; set; }
        public int idTestataMovimentoMagazzino { get; set; } = -1;
        public List<DTOOrdineCliente> Ordini { get; set; } = new List<DTOOrdineCliente>();
    }
    /// <summary>
    /// One output group: the supplier order to create for a warehouse, supplier and document book,
    /// with DocumentiInIngresso holding the customer order clone that collects its lines.
    /// </summary>
    public class TestateRaggruppateOrdiniCliente : ITestateRaggruppate<DTOOrdineCliente>
    {
        public int? IdMagazzinoPartenza { get; set; }
        public int? IdMagazzinoDestinazione { get; set; }
        public int? IdDestinazione { get; set; }
        public int? IdCliente { get; set; }
        public List<DTOOrdineCliente> DocumentiInIngresso { get; set; }
        /// <summary>
        /// Starts at -1; FillDettaglioDaCreare copies whatever value it holds onto each priced
        /// supplier line.
        /// </summary>
        public int IdTestataDocumentoInUscita { get; set; } = -1;
        public int IdCausaleDocumento { get; set; }
        /// <summary>
        /// Alias of IdCliente: grouping stores the supplier id here, so a group's IdCliente is the
        /// supplier, which FillTestataDaCreare writes to IdFornitore.
        /// </summary>
        public int? idFornitore { get { return IdCliente; } set { IdCliente = value; } }
        public string Bollettario { get; set; }
    }
    public class TrasfromaOrdineClienteInOrdineFornitore : BaseDocTransformService<DTOOrdineCliente, DTOOrdineClienteDettaglio, DTOOrdineFornitore, DTOOrdineFornitoreDettaglio>
    {
        /// <summary>
        /// Id of the causale with code OF, looked up lazily in FillTestataDaCreare; while it is 0
        /// or -1 the next call looks it up again.
        /// </summary>
        private int idCausale;

        private BollettarioService bollettario { get; }
        private OrdineFornitoreDettaglioService OfDettaglioService { get; }
        private OrdineClienteDettaglioService OcDettaglioService { get; }
        private PrezzoAcquistoRetailService ServizioPrezziAcquisto { get; }
        protected override IService<DTOOrdineFornitore> ServizioTestateOut { get; set; }

        /// <summary>
        /// Customer line ids marked as handled by AggiornaDettaglioInIngresso or
        /// SetQuantitaDaTrasformare, for which GetQuantitaDaTrasformare returns 0. Nothing here
        /// clears it, so it spans every run on this instance.
        /// </summary>
        List<int> idDettagliElaborati = new List<int>();

        /// <summary>
        /// All helper services share the caller's option identifier; ServizioTestateOut is the
        /// supplier order header service used for the outgoing documents.
        /// </summary>
        public TrasfromaOrdineClienteInOrdineFornitore(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            bollettario = new BollettarioService(optionManagerIdentifier);
            OfDettaglioService = new OrdineFornitoreDettaglioService(optionManagerIdentifier);
            OcDettaglioService = new OrdineClienteDettaglioService(optionManagerIdentifier);
            ServizioPrezziAcquisto = new PrezzoAcquistoRetailService(optionManagerIdentifier);
            ServizioTestateOut = new OrdineFornitoreService(optionManagerIdentifier);
        }

        protected override List<ITestateRaggruppate<DTOOrdineCliente>> GetTestateRaggruppate(List<DTOOrdineCliente> listaIn)
        {
            // Barcode-to-supplier cache shared by all orders in the batch, so each barcode's
            // default purchase price is queried once; -1 means no supplier was found.
            Dictionary<string, int> fornitoriBarcode = new Dictionary<string, int>();
            foreach(var testataOrdine in listaIn)
            {
                // Replaces the order's lines with those to transform, loading open lines from
                // storage when none are attached.
                testataOrdine.DTOOrdineClienteDettagli = GetDettagliDaTrasformare(testataOrdine);

                foreach (var detail in testataOrdine.DTOOrdineClienteDettagli)
                {
                    // The supplier is the idFornitore of the first default purchase price for the
                    // barcode; a missing list or price gives -1.
                    if (!fornitoriBarcode.ContainsKey(detail.Barcode))
                        fornitoriBarcode.Add(detail.Barcode, ServizioPrezziAcquisto.GetprezziAcquistoPredefinitiBytabBarcode(x => x.BarCode == detail.Barcode)?.FirstOrDefault()?.idFornitore ?? -1);

                    // Runs for every line without a supplier, repeated barcodes included, because
                    // it sits outside the cache fill.
                    if (fornitoriBarcode[detail.Barcode] == -1)
                    {
                        OnErrore(testataOrdine, detail, FwkMessage.ArticoloSenzaFornitore);
                    }
                }
                // Keeps only lines with a positive supplier id, so the lines reported above are
                // dropped from the order.
                testataOrdine.DTOOrdineClienteDettagli = testataOrdine.DTOOrdineClienteDettagli.Where(x => fornitoriBarcode[x.Barcode] > 0).ToList();
            }
            // Orders left without lines are removed from the caller's own list, not only left out
            // of the result.
            listaIn.RemoveAll(x => !x.DTOOrdineClienteDettagli.Any());

            List<ITestateRaggruppate<DTOOrdineCliente>> result = new List<ITestateRaggruppate<DTOOrdineCliente>>();

            foreach (DTOOrdineCliente testataOrdine in listaIn)
            {
                foreach (var det in testataOrdine.DTOOrdineClienteDettagli)
                {
                    // A group matches on warehouse, supplier and document book; the book is
                    // compared through the clone held in DocumentiInIngresso, not through the
                    // group's Bollettario. Example: two orders from warehouse 1 in the same book
                    // whose lines share supplier 5 land in one group, while a line with supplier 7
                    // opens a second group.
                    var testataRaggruppata = result.FirstOrDefault(x => x.IdMagazzinoPartenza == testataOrdine.IdMagazzino
                                                                                  && x.IdCliente == fornitoriBarcode[det.Barcode] 
                                                                                  && x.DocumentiInIngresso.Any(y=>string.Equals(y.Bollettario,testataOrdine.Bollettario)));
                    if (testataRaggruppata == null)
                    {
                        testataRaggruppata = new TestateRaggruppateOrdiniCliente() {  idFornitore = fornitoriBarcode[det.Barcode], IdMagazzinoPartenza = testataOrdine.IdMagazzino, Bollettario = testataOrdine.Bollettario, DocumentiInIngresso = new List<DTOOrdineCliente>() };
                        result.Add(testataRaggruppata);
                    }


                    // A new group gets a JSON clone of the current order with an empty line list;
                    // the clone collects the lines, so the source order's list stays as it was.
                    if (!testataRaggruppata.DocumentiInIngresso.Any())
                    {
                        var clone = testataOrdine.JSonClone();
                        clone.DTOOrdineClienteDettagli = new List<DTOOrdineClienteDettaglio>();
                        testataRaggruppata.DocumentiInIngresso.Add(clone);
                    }

                    // Every line of the group goes into this single clone, so lines from several
                    // customer orders end up under the header copied from the first of them.
                    var daAggiornareOrInserire = testataRaggruppata.DocumentiInIngresso.FirstOrDefault();
                    if (daAggiornareOrInserire.DTOOrdineClienteDettagli == null) { daAggiornareOrInserire.DTOOrdineClienteDettagli = new List<DTOOrdineClienteDettaglio>(); }

                    daAggiornareOrInserire.DTOOrdineClienteDettagli.Add(det);


                }
            }
            return result;
        }

        protected override void FillTestataDaCreare(DTOOrdineCliente source, DTOOrdineFornitore destination, ITestateRaggruppate<DTOOrdineCliente> infoTestata)
        {
            // Once found, the causale id is reused for every later header on this instance.
            if (idCausale <= 0)
            {
                var causaleService = new CausaleService(OptionManagerIdentifier);
                idCausale = causaleService.GetByCode("OF")?.Id ?? -1;
            }
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                destination.Id = context.GetNewId("dbo", nameof(tabTestateOrdiniFornitore), nameof(tabTestateOrdiniFornitore.IdOrdine));
                // The header starts open (Stato A), dated today, with empty text fields, no price
                // list or discounts and zero totals.
                destination.BarcodeDocumento = "";
                destination.Stato = "A";
                destination.RiferimentoDocFornitore = "";
                destination.DataArrivo = DateTime.Now.Date;
                destination.Locked = "";
                destination.Referente = "";
                destination.Note = FwkMessage.OrdineFornitoreAutomatico;
                destination.Note2 = "";
                destination.IdListino = -1;
                destination.IdScontoListini = -1;
                destination.Sconto1 = 0.00;
                destination.Sconto2 = 0;
                destination.Sconto3 = 0;
                destination.Sconto4 = 0;
                destination.ForzaListinoTestata = false;
                destination.Mittente = "";
                destination.FaxFornitore = "";
                destination.EMail = "";
                destination.TotImponibile = 0.00;
                destination.TotImporto = 0.00;
                destination.TotIva = 0.00;
                destination.IdOrdineU88 = -1;
                destination.Cambio = 0;
                destination.IdVettore = -1;
                destination.NoteVettore = "";
                destination.Porto = "";
                destination.IsAccorpaSconti = false;
                destination.Valuta = this.OptionManagerService.ValutaAziendale.OptionValue;
                destination.Stagione_Periodicita = "";
                destination.CAP = "";
                destination.Data = DateTime.Now.Date; 
                // The group's IdCliente holds the supplier id set through idFornitore.
                destination.IdFornitore = infoTestata.IdCliente;
                destination.Stato = "A";
                // Payment type comes from the tabClienti row whose id equals that supplier id, or
                // -1 when there is no such row.
                destination.IdPagamento = context.tabClienti.FirstOrDefault(x => x.IdCLiente == infoTestata.IdCliente)?.IdPagamento ?? -1;
                // The document book is picked by warehouse (-1 when the group has none) and the OF
                // causale, and that book then gives the next document number.
                var bOrder = bollettario.GetBollettario(new DTOSearchBollettario { idMagazzino = infoTestata.IdMagazzinoPartenza ?? -1, idCausale = idCausale });
                destination.Bollettario = bOrder.Bollettario;
                destination.NumeroDocumento = bollettario.GetNuovoNumeroDocumento(bOrder.ID, idCausale);
                destination.IdMagazzino = infoTestata.IdMagazzinoPartenza;
            }
        }

        protected override void FillDettaglioDaCreare(DTOOrdineClienteDettaglio source, DTOOrdineFornitoreDettaglio destination, decimal quantitaDaEvadere, ITestateRaggruppate<DTOOrdineCliente> testatariferimento)
        {
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {

                destination.Quantita = quantitaDaEvadere;
                destination.Barcode = source.Barcode;
                // Each supplier line gets a new idRiga from the context's id generator.
                destination.IdRiga = context.GetNewId("dbo", "tabDettaglioOrdiniFornitore", "idRiga");
                destination.IdArticolo = source.IdArticolo;
                destination.DescrizioneArticolo = source.DescrizioneArticolo;
                destination.UM = source.UM;

                // Prices come from the same default purchase price used to pick the supplier; when
                // none is found, price, discounts, totals and IdDTOOrdineFornitore stay unset.
                var preziAcq = ServizioPrezziAcquisto.GetprezziAcquistoPredefinitiBytabBarcode(x => x.BarCode == source.Barcode)?.FirstOrDefault();
                if (preziAcq != null)
                {
                    string codIva = null;
                    // Without an article id, Importo gets no VAT code.
                    if (destination.IdArticolo.HasValue)
                        codIva = new AliquotaIvaService(OptionManagerIdentifier)?.GetAliquota(destination.IdArticolo.Value)?.Codice;
                    // Importo works out the taxable base and the discounted total with VAT from
                    // quantity, price, taxable amount, four discounts, the VAT code and the
                    // net-of-VAT option, treating the discounts as reductions.
                    var iva = new Importo.Importo(OptionManagerIdentifier, quantitaDaEvadere, Convert.ToDecimal(preziAcq.Prezzo.GetValueOrDefault()), Convert.ToDecimal(preziAcq.Imponibile.GetValueOrDefault()), Convert.ToDecimal(preziAcq.Sconto1.GetValueOrDefault()), Convert.ToDecimal(preziAcq.Sconto2.GetValueOrDefault()), Convert.ToDecimal(preziAcq.Sconto3.GetValueOrDefault()), Convert.ToDecimal(preziAcq.Sconto4.GetValueOrDefault()), codIva, this.OptionManagerService.PrezziFatturaNettoIva.OptionValue, EnumeratoriDTO.ScontoRicarico.Sconto);
                    destination.PrezzoUnitario = preziAcq.Prezzo;
                    destination.Sconto1 = preziAcq.Sconto1;
                    destination.Sconto2 = preziAcq.Sconto2;
                    destination.Sconto3 = preziAcq.Sconto3;
                    destination.Sconto4 = preziAcq.Sconto4;
                    destination.Imponibile = preziAcq.Imponibile;
                    // Both results are stored as double, converted from decimal.
                    destination.PrezzoNettoIva = (double)iva.BaseImponibile;
                    destination.TotaleNettoSconto = (double)iva.TotaleImportoIvatoScontoOrRicarico;
                    destination.IdDTOOrdineFornitore = testatariferimento.IdTestataDocumentoInUscita;
                }

                // Every line starts not evaded with nothing arrived, and second unit and quantity
                // are copied whether or not a price was found.
                destination.Evasa = "N";
                destination.Arrivato = 0;
                destination.UM2 = source.UM2;
                destination.Quantita2 = source.Quantita2;
            }
        }

        protected override int GetIdDettaglio(DTOOrdineClienteDettaglio source)
        {
            return source.IdRiga;
        }

        protected override void SetIdDettaglio(DTOOrdineClienteDettaglio source, int idDettaglio)
        {
            source.IdRiga = idDettaglio;
        }

        protected override decimal GetQuantitaDaTrasformare(DTOOrdineClienteDettaglio source)
        {
            // Handled rows yield 0; otherwise the open quantity, e.g. Quantita 10 and Consegnato 4
            // give 6, and a null in either gives 0.
            if (idDettagliElaborati.Any(x=> x == source.IdRiga)) { return 0; }
            return (source.Quantita - source.Consegnato) ?? 0;
        }

        protected override decimal GetQuantitaTotale(DTOOrdineClienteDettaglio source)
        {
            // Same open quantity, but without the handled-row check.
            return (source.Quantita - source.Consegnato) ?? 0;
        }

        protected override decimal GetQuantitaTotale(DTOOrdineFornitoreDettaglio source)
        {
            return source.Quantita ?? 0;
        }

        protected override int GetIdDettaglio(DTOOrdineFornitoreDettaglio source)
        {
            return source.IdRiga;
        }

        protected override void SetIdDettaglio(DTOOrdineFornitoreDettaglio source, int idDettaglio)
        {
            source.IdRiga = idDettaglio;
        }

        protected override void InserisciDettaglioUscita(DTOOrdineFornitoreDettaglio datoin)
        {
            // Saves the new supplier line through the supplier detail service.
            OfDettaglioService.Insert(datoin);
        }

        protected override List<DTOOrdineClienteDettaglio> GetDettagliDaTrasformare(DTOOrdineCliente datoin)
        {

            // Lines already attached to the order are returned as a new list without any
            // filtering.
            if (datoin.DTOOrdineClienteDettagli != null && datoin.DTOOrdineClienteDettagli.Any())
            {
                return datoin.DTOOrdineClienteDettagli.ToList();
            }
            else
            {
                // Otherwise loads the order's lines with Evasa N and quantity above delivered;
                // quantity is cast to double to compare with Consegnato.
                return OcDettaglioService.GetByCondition(x => x.Evasa == "N" && (double)(x.Quantita ?? 0m) > (x.Consegnato ?? 0d) && x.idOrdine == datoin.Id).ToList();
            }
        }

        /// <summary>
        /// No link between the supplier header and its customer orders is written here.
        /// </summary>
        protected override void InsertRigaRiferimento(int idTestataDocumentoInUscita, DTOOrdineCliente testateInIngresso)
        {
        }

        protected override void InserisciDettaglioInIngresso(DTOOrdineClienteDettaglio datoin, decimal QtaTrasformata, decimal QtaTotale)
        {
            // Inserts the customer line as a new row; the quantities passed in are not used.
            OcDettaglioService.Insert(datoin);
        }

        protected override void AggiornaDettaglioInIngresso(DTOOrdineClienteDettaglio datoin, decimal QtaTrasformata, decimal QtaTotale)
        {
            // Marks the row handled before updating it, so GetQuantitaDaTrasformare then returns 0
            // for it; each id is added only once.
            if (!idDettagliElaborati.Any(x => x == datoin.IdRiga)) { idDettagliElaborati.Add(datoin.IdRiga); }
            OcDettaglioService.Update(datoin);
        }

        /// <summary>
        /// Leaves the customer line's quantity as it is; only the supplier overload below writes a
        /// total.
        /// </summary>
        protected override void SetQuantitaTotale(DTOOrdineClienteDettaglio source, decimal quantita)
        {
        }

        protected override void SetQuantitaTotale(DTOOrdineFornitoreDettaglio source, decimal quantita)
        {
            source.Quantita = quantita;
        }

        protected override void SetQuantitaDaTrasformare(DTOOrdineClienteDettaglio source, decimal quantita)
        {
            // Only records the row as handled; the quantity argument is not stored on the line.
            if (!idDettagliElaborati.Any(x => x == source.IdRiga)) { idDettagliElaborati.Add(source.IdRiga); }
        }
    }
}
