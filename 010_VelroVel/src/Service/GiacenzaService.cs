/*
 * Reads stock rows and records stock adjustments as warehouse movements. The stock row mapping
 * fills DTOs that the base class queries return, adding the sold-quantity captions from option
 * values. The two lookup paths sum stock differently: the barcode and warehouse path adds every
 * row of the article in one warehouse, while the article path groups rows by product variant and
 * warehouse. RettificaGiacenze compares each requested quantity with the stored total and routes
 * the difference into at most one negative and one positive movement document, with
 * DettaglioRettifica building each line and adding it to the document totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.Service.Importo;
using VelroVel.Service.OrdineCliente;
using VelroVel.Service.OrdineFornitore;

namespace VelroVel.Service
{
    public class GiacenzaService : BaseService<DTOGiacenza, tabGiacenze, GiacenzaContext>, IGiacenzaService, IService<DTOGiacenza>
    {

        /// <summary>
        /// Each helper service is created by the constructors from the same option identifier and
        /// is held for the life of this instance.
        /// </summary>
        private readonly MagazzinoService _magazzinoService;
        private readonly OptionManagerService _optionManagerService;
        private readonly MovimentoMagazzinoService _movimentoMagazzinoService;
        private readonly BollettarioService _bollettarioService;
        private readonly ArticoloService _articoloService;
        private readonly BarcodeService _barcodeService;
        private readonly AliquotaIvaService _aliquotaIvaService;
        private readonly MovimentoMagazzinoDettaglioService _movimentoMagazzinoDettaglioService;

        public GiacenzaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _magazzinoService = new MagazzinoService(optionManagerIdentifier);
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
            _movimentoMagazzinoService = new MovimentoMagazzinoService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(optionManagerIdentifier);
        }

        /// <summary>
        /// Only the base class receives the given context; the helper services are built from the
        /// identifier alone, so they do not share this context.
        /// </summary>
        public GiacenzaService(OptionManagerIdentifier optionManagerIdentifier, GiacenzaContext tcontext)
            : base(optionManagerIdentifier, tcontext)
        {
            _magazzinoService = new MagazzinoService(OptionManagerIdentifier);
            _optionManagerService = new OptionManagerService(OptionManagerIdentifier);
            _movimentoMagazzinoService = new MovimentoMagazzinoService(optionManagerIdentifier);
            _bollettarioService = new BollettarioService(optionManagerIdentifier);
            _articoloService = new ArticoloService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _movimentoMagazzinoDettaglioService = new MovimentoMagazzinoDettaglioService(optionManagerIdentifier);
        }

        /// <summary>
        /// Maps one stored stock row to its DTO and always reports success. A null update date
        /// becomes DateTime.MinValue rather than staying null.
        /// </summary>
        public override bool FillDTOfromDB(tabGiacenze source, DTOGiacenza destination)
        {
            destination.Id = source.IdGiacenza;
            destination.IdMagazzino = source.IdMagazzino;
            destination.Barcode = source.Barcode;
            destination.IdArticolo = source.IdArticolo;
            destination.DataAgg = source.dataAgg ?? DateTime.MinValue;
            destination.QtaGiacenza = source.Giacenza;
            destination.QtaOrdinato = source.Ordinato;
            destination.QtaImpegnato = source.Impegnato;
            destination.QtaDisponibile = source.Disponibile;
            destination.Venduto1 = source.Venduto1;
            destination.Venduto2 = source.Venduto2;
            // If the first sold-period option held 30, the caption would read "Venduto 30 gg". The
            // second caption is built the same way from its own option.
            destination.CaptionVenduto1 = string.Format("Venduto {0} gg",
                _optionManagerService.TabGiacenzeVenduto1gg.OptionValue.ToString());
            destination.CaptionVenduto2 = string.Format("Venduto {0} gg",
                _optionManagerService.TabGiacenzeVenduto2gg.OptionValue.ToString());
            return true;
        }

        /// <summary>
        /// This and the CRUD members below throw, so stock rows are never written or fetched
        /// through them; RettificaGiacenze changes stock only by recording warehouse movements.
        /// </summary>
        public override void FillDBfromDTO(DTOGiacenza source, tabGiacenze destination)
        {
            throw new NotSupportedException();
        }

        public int? Insert(DTOGiacenza dtoEntity)
        {
            throw new NotSupportedException();
        }

        public void Remove(int id)
        {
            throw new NotSupportedException();
        }

        public void Update(DTOGiacenza dtoEntity)
        {
            throw new NotSupportedException();
        }

        public DTOGiacenza GetById(int id)
        {
            throw new NotSupportedException();
        }

        public List<DTOGiacenza> GetAll()
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Runs the given text as a SQL command on a fresh model context, passing it unchanged, and
        /// discards the returned row count.
        /// </summary>
        public void CalcolaVenduto(string spName)
        {
            using (var db = GetVelroVelModelContext())
            {
                db.Database.ExecuteSqlCommand(spName);
            }
        }

        /// <summary>
        /// Carico la giancenza dalla tabella stored e non ne faccio il riepilogo.
        /// </summary>
        public List<DTOGiacenza> GetSommaGiacenzaArticoloByBarcodeMagazzino(List<DTOBarcodeMagazzino> dtoBarcodeMagazzini)
        {

            // Validation runs once on the whole list before any entry is looked at.
            AnnotationValidation(dtoBarcodeMagazzini);

            var res = new List<DTOGiacenza>();

            // Each input entry adds one DTOGiacenza to the result, in input order.
            foreach (var dtoBarcodeMagazzino in dtoBarcodeMagazzini)
            {
                var dtoGiacenze = new DTOGiacenza();
                // An entry with no barcode appends an empty DTOGiacenza and returns at once, so
                // entries after it are never processed.
                if (string.IsNullOrEmpty(dtoBarcodeMagazzino.Barcode))
                {
                    res.Add(dtoGiacenze);
                    return res;
                }
                if (dtoBarcodeMagazzino.IdMagazzino == null)
                {
                    // Writes the current warehouse option back into the caller's entry, so the
                    // caller sees the filled-in value afterwards.
                    dtoBarcodeMagazzino.IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue;
                }
                using (var db = GetVelroVelModelContext())
                {
                    var dtoBarcode = db.tabBarcode.FirstOrDefault(x => x.BarCode == dtoBarcodeMagazzino.Barcode);
                    // An unknown barcode also appends an empty DTOGiacenza and ends the whole
                    // method early.
                    if (dtoBarcode == null)
                    {
                        res.Add(dtoGiacenze);
                        return res;
                    }
                    dtoGiacenze.IdMagazzino = dtoBarcodeMagazzino.IdMagazzino.Value;
                    dtoGiacenze.IdArticolo = dtoBarcode.idArticolo;
                    // The product descriptor copies the scanned barcode's variants, expiry date
                    // and lot.
                    dtoGiacenze.DTOProdotto = new DTOProdotto
                    {
                        IdArticolo = dtoBarcode.idArticolo,
                        IdVariante1 = dtoBarcode.idVariante1,
                        IdVariante2 = dtoBarcode.idVariante2,
                        IdVariante3 = dtoBarcode.idVariante3,
                        DataScadenza = dtoBarcode.DataScadenza,
                        IdLotto = dtoBarcode.idLotto
                    };
                    // The filter matches on article and warehouse only, so the sum below covers
                    // every stock row of the article in that warehouse, whatever barcode or
                    // variant those rows carry.
                    var dtoGiacenzaUfficio = GetByCondition(x => x.IdArticolo == dtoBarcode.idArticolo && x.IdMagazzino == dtoBarcodeMagazzino.IdMagazzino);
                    // When no rows match, the entry is still added with zero quantities and its
                    // barcode set.
                    if (dtoGiacenzaUfficio != null)
                    {
                        foreach (var dtoGiacenza in dtoGiacenzaUfficio)
                        {
                            // Each quantity starts at its default and accumulates row by row. For
                            // example, rows with stock 3 and 5 give QtaGiacenza 8. The sold
                            // amounts treat a null on either side as 0, so they end up non-null
                            // once a row is seen.
                            dtoGiacenze.QtaDisponibile = dtoGiacenza.QtaDisponibile + dtoGiacenze.QtaDisponibile;
                            dtoGiacenze.QtaGiacenza = dtoGiacenza.QtaGiacenza + dtoGiacenze.QtaGiacenza;
                            dtoGiacenze.QtaOrdinato = dtoGiacenza.QtaOrdinato + dtoGiacenze.QtaOrdinato;
                            dtoGiacenze.QtaImpegnato = dtoGiacenza.QtaImpegnato + dtoGiacenze.QtaImpegnato;
                            dtoGiacenze.Venduto1 = (dtoGiacenza.Venduto1 ?? new decimal(0)) + (dtoGiacenze.Venduto1 ?? new decimal(0));
                            dtoGiacenze.Venduto2 = (dtoGiacenza.Venduto2 ?? new decimal(0)) + (dtoGiacenze.Venduto2 ?? new decimal(0));
                        }
                    }
                    dtoGiacenze.Barcode = dtoBarcodeMagazzino.Barcode;
                    res.Add(dtoGiacenze);
                }
            }
            return res;
        }

        /// <summary>
        /// Carico la giacenza guardando prima a barcode base e poi su quelli collegati e faccio un riepilogo dei dati.
        /// </summary>
        public DTOArticoloGiacenze GetGiacenzaArticoloRotturaProdottoMagazzino(string barcode)
        {
            var res = new DTOArticoloGiacenze();
            if (string.IsNullOrEmpty(barcode))
            {
                return res;
            }
            using (var db = GetVelroVelModelContext())
            {
                var idArticolo = db.tabBarcode.FirstOrDefault(x => x.BarCode == barcode)?.idArticolo;
                if (idArticolo.HasValue)
                {
                    res.DescrizioneArticolo = db.tabArticoli.FirstOrDefault(x => x.idArticolo == idArticolo)?.Descrizione;
                    res.DtoGiacenze = GetGiacenzaArticoloRotturaProdottoMagazzino(idArticolo.Value);
                }
                return res;
            }
        }

        /// <summary>
        /// Carico la giacenza guardando prima a barcode base e poi su quelli collegati e faccio un riepilogo dei dati.
        /// </summary>
        public List<DTOGiacenza> GetGiacenzaArticoloRotturaProdottoMagazzino(int idArticolo)
        {
            var resFinale = new List<DTOGiacenza>();
            // IsLoadGiacenze makes each returned barcode DTO carry its own DTOGiacenze list, and
            // the loops below rely on that list.
            var barcodeRes =
                new BarcodeService(OptionManagerIdentifier, new BarcodeContext { IsLoadGiacenze = true })?.GetByCondition(
                    x => x.idArticolo == idArticolo);
            if (barcodeRes != null)
            {
                foreach (var barcode in barcodeRes)
                {
                    // Rows already collected for the same product are found with
                    // DtoProdottoComparer, so different barcodes for the same variants end up in
                    // the same group.
                    var foundResFinale = resFinale.FindAll(x => DTOProdotto.DtoProdottoComparer.Equals(x.DTOProdotto, barcode.DTOProdotto));
                    if (foundResFinale.Count > 0)
                    {
                        foreach (var giac in barcode.DTOGiacenze)
                        {
                            // Within the matching product group, the warehouse picks the row to
                            // add into. For example, two barcodes of the same variant with stock 2
                            // and 3 in warehouse 1 give a single row of 5.
                            var giacenzaInserita = foundResFinale.Find(x => x.IdMagazzino == giac.IdMagazzino);
                            if (giacenzaInserita != null)
                            {
                                giacenzaInserita.QtaGiacenza += giac.QtaGiacenza;
                                giacenzaInserita.QtaOrdinato += giac.QtaOrdinato;
                                giacenzaInserita.QtaImpegnato += giac.QtaImpegnato;
                                giacenzaInserita.QtaDisponibile += giac.QtaDisponibile;
                                // The product descriptor is replaced with this barcode's one,
                                // which the comparer has already judged equal.
                                giacenzaInserita.DTOProdotto = barcode.DTOProdotto;
                                giacenzaInserita.Venduto1 = giacenzaInserita.Venduto1 + giac.Venduto1;
                                giacenzaInserita.Venduto2 = giacenzaInserita.Venduto2 + giac.Venduto2;
                            }
                            else
                            {
                                // The barcode's own stock DTO is itself stored in the result and
                                // may later receive sums from other barcodes. Its barcode is
                                // cleared because the row can stand for several barcodes.
                                giac.Barcode = null;
                                giac.DTOProdotto = barcode.DTOProdotto;
                                // Each new row costs one warehouse lookup, and merged rows add
                                // none.
                                giac.DTOMagazzino = _magazzinoService.GetById(giac.IdMagazzino);
                                giac.CaptionVenduto1 = "Venduto " + _optionManagerService.TabGiacenzeVenduto1gg.OptionValue +
                                                       " gg";
                                giac.CaptionVenduto2 = "Venduto " + _optionManagerService.TabGiacenzeVenduto2gg.OptionValue +
                                                       " gg";
                                resFinale.Add(giac);
                            }
                        }
                    }
                    else
                    {
                        // This branch handles the first barcode seen for a product: every one of
                        // its stock rows becomes a new result row, decorated the same way as
                        // above.
                        foreach (var giac in barcode.DTOGiacenze)
                        {
                            giac.Barcode = null;
                            giac.DTOProdotto = barcode.DTOProdotto;
                            giac.DTOMagazzino = _magazzinoService.GetById(giac.IdMagazzino);
                            giac.CaptionVenduto1 = "Venduto " + _optionManagerService.TabGiacenzeVenduto1gg.OptionValue + " gg";
                            giac.CaptionVenduto2 = "Venduto " + _optionManagerService.TabGiacenzeVenduto2gg.OptionValue + " gg";
                            resFinale.Add(giac);
                        }
                    }
                }
            }
            return resFinale;
        }


        /// <summary>
        /// For each requested stock, works out the difference from the stored quantity and records
        /// it as a line on a negative or positive adjustment movement. A whole call produces at
        /// most one document of each sign.
        /// </summary>
        public void RettificaGiacenze(IEnumerable<DTOAggiornaGiacenza> dtoAggiornaGiacenze)
        {
            // The header ids stay null until the first line of their sign is saved, and the rest
            // of that sign's lines are then attached to them.
            int? idTestataRettificaNegativa = null;
            int? idTestataRettificaPositiva = null;
            int? idCausaleRettificaNegativa;
            int? idCausaleRettificaPositiva;
            using (var db = GetVelroVelModelContext())
            {
                // The adjustment reasons named in the options must exist in tabCausali, because
                // the lookup result is used directly.
                idCausaleRettificaNegativa = db.tabCausali.FirstOrDefault(x => x.Causale == OptionManagerService.CausaleRettificaNegativa.OptionValue).IdCausale;
                idCausaleRettificaPositiva = db.tabCausali.FirstOrDefault(x => x.Causale == OptionManagerService.CausaleRettificaPositiva.OptionValue).IdCausale;
            }
            var numRigaRettificaNegativa = 0;
            var numRigaRettificaPositiva = 0;
            foreach (var dtoAggiornaGiacenza in dtoAggiornaGiacenze)
            {
                AnnotationValidation(dtoAggiornaGiacenza);
                // The stored stock is matched on article, warehouse and barcode together; when no
                // row matches, the current total stays zero.
                var existsGiacenza = GetByCondition(x => x.IdArticolo == dtoAggiornaGiacenza.IdArticolo && x.IdMagazzino == dtoAggiornaGiacenza.IdMagazzino && x.Barcode == dtoAggiornaGiacenza.Barcode).Any();
                var giacenzaTotale = decimal.Zero;
                if (existsGiacenza)
                {
                    giacenzaTotale = GetByCondition(x => x.IdArticolo == dtoAggiornaGiacenza.IdArticolo && x.IdMagazzino == dtoAggiornaGiacenza.IdMagazzino && x.Barcode == dtoAggiornaGiacenza.Barcode).DefaultIfEmpty().Sum(x => x.QtaGiacenza);
                }
                // Target minus stored gives the adjustment. For example, a target of 10 against 12
                // stored gives -2, a negative line of quantity 2; a target of 15 gives a positive
                // line of 5; an equal target writes nothing.
                var rettifica = dtoAggiornaGiacenza.Giacenza - giacenzaTotale;
                if (rettifica < decimal.Zero)
                {
                    if (idTestataRettificaNegativa == null)
                    {
                        // The document book and its next number are looked up for the current
                        // warehouse option, while the movement's source warehouse comes from the
                        // first item of this sign.
                        var dtoBollettario = _bollettarioService.GetBollettario(new DTOSearchBollettario { idCausale = idCausaleRettificaNegativa ?? -1, idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue });
                        var nuovoNumeroDocumento = _bollettarioService.GetNuovoNumeroDocumento(dtoBollettario.ID, idCausaleRettificaNegativa ?? -1);
                        var dtoMovimentoMagazzino = new DTOMovimentoMagazzino
                        {
                            Id = _movimentoMagazzinoService.GetNewId(),
                            IdMagazzinoPartenza = dtoAggiornaGiacenza.IdMagazzino,
                            IdMagazzinoDestinazione = -1,
                            IdCausale = idCausaleRettificaNegativa,
                            NumeroDocumento = nuovoNumeroDocumento,
                            NumeroDocumentoRiferimento = nuovoNumeroDocumento.ToString(),
                            DataDocumento = DateTime.Today,
                            Bollettario = dtoBollettario.Bollettario
                        };
                        // The first line is built into the new header's detail list, and the
                        // header totals are updated, before the header is inserted. The header
                        // therefore goes to Insert already holding that line.
                        DettaglioRettifica(Math.Abs(rettifica), dtoAggiornaGiacenza, dtoMovimentoMagazzino, ref numRigaRettificaNegativa);
                        idTestataRettificaNegativa = _movimentoMagazzinoService.Insert(dtoMovimentoMagazzino);
                    }
                    else
                    {
                        // Later items reload the saved header without its details, then insert the
                        // new line on its own, linked to the header's Id.
                        var dtoTestatamag = new MovimentoMagazzinoService(OptionManagerIdentifier, new MovimentoMagazzinoContext { IsIncludiMovimentoMagazzinoDettaglio = false }).GetByCondition(x => x.IdTestata == idTestataRettificaNegativa).FirstOrDefault();
                        var dtoRigaTestatamag = DettaglioRettifica(Math.Abs(rettifica), dtoAggiornaGiacenza, dtoTestatamag, ref numRigaRettificaNegativa);
                        _movimentoMagazzinoDettaglioService.Insert(dtoRigaTestatamag);
                    }
                }
                else if (rettifica > decimal.Zero)
                {
                    // The positive branch mirrors the negative one, using the positive reason, its
                    // own header id and its own row counter.
                    if (idTestataRettificaPositiva == null)
                    {
                        var dtoBollettario = _bollettarioService.GetBollettario(new DTOSearchBollettario { idCausale = idCausaleRettificaPositiva ?? -1, idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue });
                        var nuovoNumeroDocumento = _bollettarioService.GetNuovoNumeroDocumento(dtoBollettario.ID, idCausaleRettificaPositiva ?? -1);
                        var dtoMovimentoMagazzino = new DTOMovimentoMagazzino
                        {
                            Id = _movimentoMagazzinoService.GetNewId(),
                            IdMagazzinoPartenza = dtoAggiornaGiacenza.IdMagazzino,
                            IdMagazzinoDestinazione = -1,
                            IdCausale = idCausaleRettificaPositiva,
                            NumeroDocumento = nuovoNumeroDocumento,
                            NumeroDocumentoRiferimento = nuovoNumeroDocumento.ToString(),
                            DataDocumento = DateTime.Today,
                            Bollettario = dtoBollettario.Bollettario
                        };
                        DettaglioRettifica(Math.Abs(rettifica), dtoAggiornaGiacenza, dtoMovimentoMagazzino, ref numRigaRettificaPositiva);
                        idTestataRettificaPositiva = _movimentoMagazzinoService.Insert(dtoMovimentoMagazzino);
                    }
                    else
                    {
                        var dtoTestatamag = new MovimentoMagazzinoService(OptionManagerIdentifier, new MovimentoMagazzinoContext { IsIncludiMovimentoMagazzinoDettaglio = false }).GetByCondition(x => x.IdTestata == idTestataRettificaPositiva).FirstOrDefault();
                        var dtoRigaTestatamag = DettaglioRettifica(Math.Abs(rettifica), dtoAggiornaGiacenza, dtoTestatamag, ref numRigaRettificaPositiva);
                        _movimentoMagazzinoDettaglioService.Insert(dtoRigaTestatamag);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one movement line for the absolute adjustment quantity, appends it to the given
        /// header and adds its amounts to the header totals. The line is returned so the caller can
        /// insert it separately when the header already exists.
        /// </summary>
        private DTOMovimentoMagazzinoDettaglio DettaglioRettifica(decimal rettifica,
            DTOAggiornaGiacenza dtoAggiornaGiacenza,
            DTOMovimentoMagazzino dtoMovimentoMagazzino, ref int numRigaRettifica)
        {
            var dtoArticolo = _articoloService.GetByBarcode(dtoAggiornaGiacenza.Barcode).FirstOrDefault();

            // An article not found by barcode aborts with error code -33, before anything is added
            // to the header.
            if (dtoArticolo == null)
                throw new FwkException(string.Format("Articolo non trovato. Id/Barcode: {0}", dtoAggiornaGiacenza.Barcode), -33);

            var dtoBarcode = _barcodeService.GetByBarcodeLight(dtoAggiornaGiacenza.Barcode);

            // A barcode not found aborts with error code -32.
            if (dtoBarcode == null)
                throw new FwkException(string.Format("Il barcode {0} non esiste", dtoAggiornaGiacenza.Barcode), -32);

            var aliquotaIva = _aliquotaIvaService.GetAliquota(dtoArticolo.Id);

            // Amounts are computed from the adjustment quantity, zeros for the remaining amounts
            // and the article's VAT code, with the sconto mode selected. The resulting figures
            // fill the sale-price and total fields below.
            var importo = new Service.Importo.Importo(OptionManagerIdentifier,
                    rettifica,
                    new decimal(0), new decimal(0), decimal.Zero, decimal.Zero, decimal.Zero, decimal.Zero,
                    aliquotaIva.Codice, true, ScontoRicarico.Sconto, null);

            //calcolo il Prezzo di Acquisto
            var dtoPrezzoAcquisto =
            new PrezzoAcquistoRetailService(OptionManagerIdentifier).CalcolaPrezzoAcquisto(new DTOCalcolaPrezzoAcquisto
            {
                IdArticolo = dtoBarcode.IdArticolo,
                IdVariante1 = dtoBarcode.IdVariante1,
                IdVariante2 = dtoBarcode.IdVariante2,
                IdVariante3 = dtoBarcode.IdVariante3,
                Quantity = rettifica
            });

            var dtoMovimentoMagazzinoDettaglio = new DTOMovimentoMagazzinoDettaglio
            {
                IdDTOMovimentoMagazzino = dtoMovimentoMagazzino.Id,
                IdMagazzino = dtoAggiornaGiacenza.IdMagazzino,
                Riga = ++numRigaRettifica,
                Barcode = dtoAggiornaGiacenza.Barcode,
                IdArticolo = dtoArticolo.Id,
                Descrizione = dtoArticolo.Descrizione,
                UM = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
                PrezzoVendita = (double)importo.PrezzoLordoUnitario,
                PrezzoVenditaNettoIva = (double)importo.PrezzoImponibileUnitario,
                AliquotaIva = (double)aliquotaIva.AliquotaIva,
                CodiceIva = aliquotaIva.Codice,
                Sconto1 = (double)importo.Sconto1,
                Sconto2 = (double)importo.Sconto2,
                Sconto3 = (double)importo.Sconto3,
                Sconto4 = (double)importo.Sconto4,
                Quantita = rettifica,
                Totale = (double)importo.TotaleImportoIvatoScontoOrRicarico,
                ImportoSconto = (double)importo.ScontoSuImportoIvatoScontoOrRicarico,
                TotaleNettoSconto = (double)importo.TotaleImportoIvato,
                Iva = (double)importo.IvaSuImportoIvatoScontoOrRicarico,
                Imponibile = (double)importo.BaseImponibile,
                CostoImponibile = (double)(dtoPrezzoAcquisto.PrezzoImponibileUnitario ?? 0),
                CostoImporto = (double)(dtoPrezzoAcquisto.PrezzoLordoUnitario ?? 0),
                CostoCodiceIva = dtoPrezzoAcquisto.CodiceIva,
                CostoSconto1 = (double)dtoPrezzoAcquisto.Sconto1,
                CostoSconto2 = (double)dtoPrezzoAcquisto.Sconto2,
                CostoSconto3 = (double)dtoPrezzoAcquisto.Sconto3,
                CostoSconto4 = (double)dtoPrezzoAcquisto.Sconto4,
                UM2 = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
                Volume = dtoArticolo.Volume,
                Peso = dtoArticolo.Peso,
                Quantita2 = rettifica,
                Note = string.Empty,
                ScontiPersonalizzati = "0"
            };
            // Totals accumulate across calls on the same header object, with nulls counted as 0.
            // For example, lines with taxable amounts 10 and 5 leave TotImponibile at 15.
            dtoMovimentoMagazzino.DTOMovimentoMagazzinoDettagli.Add(dtoMovimentoMagazzinoDettaglio);
            dtoMovimentoMagazzino.TotImponibile = (dtoMovimentoMagazzino.TotImponibile ?? 0) +
                                                  (dtoMovimentoMagazzinoDettaglio.Imponibile ?? 0);
            dtoMovimentoMagazzino.TotIva = (dtoMovimentoMagazzino.TotIva ?? 0) +
                                           (dtoMovimentoMagazzinoDettaglio.Iva ?? 0);
            dtoMovimentoMagazzino.TotIvato = (dtoMovimentoMagazzino.TotIvato ?? 0) +
                                             (dtoMovimentoMagazzinoDettaglio.Totale ?? 0);
            return dtoMovimentoMagazzinoDettaglio;
        }
    }
}
