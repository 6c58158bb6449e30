/*
 * Maps supplier-order detail rows between DTOOrdineFornitoreDettaglio and the
 * tabDettaglioOrdiniFornitore table, and adds, changes, removes and reads them. Writes go through
 * FillDBfromDTO, which fills defaults for null fields; Insert, Update and Remove then call
 * OrdineFornitoreService.AggiornaTotaliTestata so the order header's totals are recomputed. Reads
 * go through the base class's GetByCondition and FillDTOfromDB, which works out the second
 * unit-of-measure quantity and, depending on Context flags, attaches product, picking and location
 * data. Row positions come from GetMaxRiga. Descriptive rows and rows coming from the app are
 * built as DTOs and saved through Insert.
 */
namespace VelroVel.Service
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;
    using VelroVel.DTO;
    using VelroVel.ORM;
    using VelroVel.Service.OrdineFornitore;
    using VelroVel.Service.Prodotto;
    using VelroVel.Service.Importo;

    /// <summary>
    /// Service for detail rows of a supplier order. It also acts as a document-detail provider
    /// through IDocumentDetail.
    /// </summary>
    public class OrdineFornitoreDettaglioService : BaseService<DTOOrdineFornitoreDettaglio, tabDettaglioOrdiniFornitore, OrdineFornitoreDettaglioContext>, IOrdineFornitoreDettaglioService, IDocumentDetail
    {
        /// <summary>
        /// Helper services built by the constructors. Each is given the same
        /// OptionManagerIdentifier as this service, so they read the same option set.
        /// </summary>
        private readonly ProdottoService _prodottoService;
        private readonly OrdineFornitoreDettaglioPickingService _ordineFornitoreDettaglioPickingService;
        private readonly UbicazioneService _ubicazioneService;
        private readonly AliquotaIvaService _aliquotaIvaService;
        private readonly BarcodeService _barcodeService;

        public OrdineFornitoreDettaglioService(OptionManagerIdentifier optionManagerIdentifier): base(optionManagerIdentifier)
        {
            _ordineFornitoreDettaglioPickingService = new OrdineFornitoreDettaglioPickingService(optionManagerIdentifier);
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _ubicazioneService = new UbicazioneService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
        }

        /// <summary>
        /// Same as the other constructor, but hands the supplied context to the base class.
        /// FillDTOfromDB reads its flags (IsLoadUbicazioni, IsSommaPicking and others) to decide
        /// what to load.
        /// </summary>
        public OrdineFornitoreDettaglioService(OptionManagerIdentifier optionManagerIdentifier, OrdineFornitoreDettaglioContext tcontext) : base(optionManagerIdentifier, tcontext)
        {
            _ordineFornitoreDettaglioPickingService = new OrdineFornitoreDettaglioPickingService(optionManagerIdentifier);
            _prodottoService = new ProdottoService(optionManagerIdentifier);
            _ubicazioneService = new UbicazioneService(optionManagerIdentifier);
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
            _barcodeService = new BarcodeService(optionManagerIdentifier);
        }

        /// <summary>
        /// Copies a DTO onto an entity. Null fields become defaults: amounts and quantities default
        /// to 0, Evasa to "S", the VAT rate to the default rate from AliquotaIvaService, the
        /// warehouse and VAT code to the current options, and timestamps to the current time.
        /// </summary>
        public override void FillDBfromDTO(DTOOrdineFornitoreDettaglio source, tabDettaglioOrdiniFornitore destination)
        {
            destination.idOrdine = source.IdDTOOrdineFornitore;
            destination.barcode = source.Barcode;
            destination.idArticolo = source.IdArticolo;
            destination.DescrizioneArticolo = source.DescrizioneArticolo;
            destination.UM = source.UM;
            destination.PrezzoNettoIva = source.PrezzoNettoIva ?? 0;
            destination.Prezzo = source.Prezzo ?? 0;
            // Only when the DTO has no rate is the VAT service called, and its decimal result is
            // cast to double.
            destination.AliquotaIva = source.AliquotaIva ?? (double)_aliquotaIvaService.GetAliquotaIvaPredefinita().AliquotaIva;
            destination.Sconto1 = source.Sconto1 ?? 0;
            destination.Sconto2 = source.Sconto2 ?? 0;
            destination.Sconto3 = source.Sconto3 ?? 0;
            destination.Sconto4 = source.Sconto4 ?? 0;
            destination.PrezzoUnitario = source.PrezzoUnitario ?? 0;
            destination.Evasa = source.Evasa ?? "S";
            destination.Arrivato = source.Arrivato ?? 0;
            destination.idMagazzino = source.IdMagazzino ?? OptionManagerService.IdMagazzinoCorrente.OptionValue;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? DateTime.Now;
            // Only the date part is kept: a DTO value at 15:30 is stored at midnight of that day,
            // and a missing value becomes today.
            destination.DataArrivo = source.DataArrivo?.Date ?? DateTime.Today;
            // A positive Riga is kept. Otherwise the row goes after the highest saved Riga of the
            // same order: with a maximum of 10 it gets 11, and in an empty order it gets 1.
            // GetMaxRiga queries through its own context, so rows added but not yet saved are not
            // counted.
            destination.Riga = source.Riga > 0 ? source.Riga : GetMaxRiga(source.IdDTOOrdineFornitore) + 1;
            destination.CodiceIva = source.CodiceIva ?? OptionManagerService.CodiceIvaPredefinito.OptionValue;
            destination.DettaglioNota = source.DettaglioNota ?? string.Empty;
            destination.UM2 = source.UM2;
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.Annotazioni = source.Annotazioni ?? string.Empty;
            destination.idMultiRow = source.IdMultiRow;
            destination.TotaleNettoSconto = source.TotaleNettoSconto ?? 0;
            destination.Imponibile = source.Imponibile ?? 0;
            destination.Iva = source.Iva ?? 0;
            destination.Volume = source.Volume ?? 0;
            destination.Peso = source.Peso ?? 0;
            destination.Quantita = source.Quantita;
            destination.Quantita2 = source.Quantita2;
            destination.IsRigaDaApp = source.IsRigaDaApp;
            destination.IsRigaDescrittiva = source.IsRigaDescrittiva;
            // Reads the entity's current idRiga, so the result depends on whether idRiga was
            // assigned before this call. Insert assigns it first, so a row without a parent points
            // to itself.
            destination.IdRigaPadre = source.IdRigaPadre ?? destination.idRiga;
            destination.ScontiPersonalizzati = source.ScontiPersonalizzati;
            destination.QtaPicking = source.QtaPicking;
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            // The DTO is stamped after the mapping, so this new time does not reach the entity in
            // this call. The entity's dataAgg was set above from the earlier DTO value, or from
            // the current time.
            source.DataAgg = DateTime.Now;
        }

        /// <summary>
        /// Fills a DTO from a row and returns false when the row should be left out of the result.
        /// The optional loads below each run extra queries for every row read.
        /// </summary>
        public override bool FillDTOfromDB(tabDettaglioOrdiniFornitore source, DTOOrdineFornitoreDettaglio destination)
        {
            destination.IdDTOOrdineFornitore = source.idOrdine;
            destination.IdRiga = source.idRiga;
            destination.Barcode = source.barcode;
            destination.IdArticolo = source.idArticolo;
            destination.DescrizioneArticolo = source.DescrizioneArticolo;
            destination.UM = source.UM;
            destination.PrezzoNettoIva = source.PrezzoNettoIva;
            destination.Prezzo = source.Prezzo;
            destination.AliquotaIva = source.AliquotaIva;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;
            destination.PrezzoUnitario = source.PrezzoUnitario;
            destination.Evasa = source.Evasa;
            destination.Arrivato = source.Arrivato;
            destination.IdMagazzino = source.idMagazzino;
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.DataArrivo = source.DataArrivo;
            destination.Riga = source.Riga;
            destination.CodiceIva = source.CodiceIva;
            destination.DettaglioNota = source.DettaglioNota;
            destination.UM2 = source.UM2;
            destination.DataAgg = source.dataAgg;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.Annotazioni = source.Annotazioni;
            destination.IdMultiRow = source.idMultiRow;
            destination.TotaleNettoSconto = source.TotaleNettoSconto;
            destination.Imponibile = source.Imponibile;
            destination.Iva = source.Iva;
            destination.Volume = source.Volume;
            destination.Peso = source.Peso;
            destination.Quantita = source.Quantita;
            destination.Quantita2 = source.Quantita2;
            destination.IsRigaDaApp = source.IsRigaDaApp;
            destination.IsRigaDescrittiva = source.IsRigaDescrittiva;
            destination.IdRigaPadre = source.IdRigaPadre;
            destination.ScontiPersonalizzati = source.ScontiPersonalizzati;
            // The second quantity is only worked out when the two units differ. With a coefficient
            // of 6, a Quantita of 12 gives a Quantita2 of 2. With no coefficient and a Quantita2
            // of 4, the coefficient becomes 12 / 4 = 3.
            if (destination.UM2 != destination.UM)
            {
                if (destination.CoefficenteUM1UM2 != 0)
                    destination.Quantita2 = destination.Quantita / destination.CoefficenteUM1UM2;
                else
                {
                    if (destination.Quantita2 > 0)
                        destination.CoefficenteUM1UM2 = (destination.Quantita ?? 0M) / (destination.Quantita2 ?? 0M);
                }
            }
            using (var velroVelModelContext = GetVelroVelModelContext())
            {
                // Looks for a barcode record that exactly matches the row's barcode. The match
                // supplies the article, variants, expiry date and lot used to build the product
                // DTO.
                var barcode = velroVelModelContext.tabBarcode.FirstOrDefault(x => x.BarCode == source.barcode);
                // Under the IsEscludiDettaglioSenzaDTOProdotto flag, a row whose barcode is
                // missing from tabBarcode is left out of the result.
                if (Context != null && (Context.IsEscludiDettaglioSenzaDTOProdotto && barcode == null))
                    return false;
                if (barcode != null)
                    destination.DtoProdotto = _prodottoService?.ValorizzaDTOProdotto(barcode.idArticolo, barcode.idVariante1, barcode.idVariante2, barcode.idVariante3, barcode.DataScadenza, barcode.idLotto);
            }
            // Attaches the picking rows that match this order and row.
            if (Context.IsLoadOrdineFornitoreDettaglioPicking)
            {
                destination.DTOOrdineFornitoreDettagliPicking = _ordineFornitoreDettaglioPickingService.GetByCondition(x=>x.IdOrdine == destination.IdDTOOrdineFornitore && x.IdRigaOrdine == destination.IdRiga);
            }
            // Overwrites QtaPicking with the total picked for this order row.
            if (Context.IsSommaPicking)
            {
                destination.QtaPicking = _ordineFornitoreDettaglioPickingService.GetTotalePickingByDettagloOrdine(source.idOrdine, source.idRiga);
            }
            // Rows without an article get no location list.
            if (Context.IsLoadUbicazioni)
            {
                if (destination.IdArticolo != null)
                {
                    destination.DTOUbicazioni = _ubicazioneService.GetUbicazioniByIdArticolo(destination.IdArticolo.Value);
                }
            }
            return true;
        }

        /// <summary>
        /// Validates the DTO, creates the entity and takes a new idRiga from GetNewId before
        /// filling, so the IdRigaPadre default can use it. It then saves and, after the context is
        /// disposed, recomputes the header totals. Returns the generated id.
        /// </summary>
        public int? Insert(DTOOrdineFornitoreDettaglio dtoEntity)
        {
            int? newId = null;
            AnnotationValidation(dtoEntity);
            using (var velroVelEntities = GetVelroVelModelContext())
            {
                var ordineFornitoreDettaglio = new tabDettaglioOrdiniFornitore();
                velroVelEntities.tabDettaglioOrdiniFornitore.Add(ordineFornitoreDettaglio);
                newId = velroVelEntities.GetNewId("dbo", "tabDettaglioOrdiniFornitore", "idRiga");
                ordineFornitoreDettaglio.idRiga = newId.Value;
                FillDBfromDTO(dtoEntity, ordineFornitoreDettaglio);
                velroVelEntities.SaveChanges();
            }
            var testata = new OrdineFornitoreService(OptionManagerIdentifier);
            testata.AggiornaTotaliTestata(dtoEntity.IdDTOOrdineFornitore);
            return newId;
        }

        /// <summary>
        /// Deletes the row with this idRiga and then recomputes the totals of the order it belonged
        /// to. An unknown id returns at once, and no totals are recomputed.
        /// </summary>
        public void Remove(int id)
        {
            var idTestataOrdine = -1;
            using (var velroVelEntities = GetVelroVelModelContext())
            {
                var dettaglioOrdineFornitore = velroVelEntities.tabDettaglioOrdiniFornitore.FirstOrDefault(x => x.idRiga == id);
                if (dettaglioOrdineFornitore == null) return;

                idTestataOrdine = dettaglioOrdineFornitore.idOrdine;
                velroVelEntities.tabDettaglioOrdiniFornitore.Remove(dettaglioOrdineFornitore);
                velroVelEntities.SaveChanges();
            }
            var testata = new OrdineFornitoreService(OptionManagerIdentifier);
            testata.AggiornaTotaliTestata(idTestataOrdine);
        }

        /// <summary>
        /// Finds the row by both idRiga and order id. If none matches, the DTO goes to Insert,
        /// which recomputes totals itself. Both paths then recompute the header totals again.
        /// </summary>
        public void Update(DTOOrdineFornitoreDettaglio dtoEntity)
        {
            using (var velroVelEntities = GetVelroVelModelContext())
            {
                var dettaglioOrdineFornitore = velroVelEntities.tabDettaglioOrdiniFornitore.FirstOrDefault(x=>x.idRiga == dtoEntity.IdRiga && x.idOrdine == dtoEntity.IdDTOOrdineFornitore);
                if (dettaglioOrdineFornitore == null)
                {
                    Insert(dtoEntity);
                }
                else
                {
                    AnnotationValidation(dtoEntity);
                    FillDBfromDTO(dtoEntity, dettaglioOrdineFornitore);
                    // Marks the whole entity as modified, so every column is written, not only the
                    // changed ones.
                    velroVelEntities.Entry(dettaglioOrdineFornitore).State = EntityState.Modified;
                    velroVelEntities.SaveChanges();
                }
            }
            var testata = new OrdineFornitoreService(OptionManagerIdentifier);
            testata.AggiornaTotaliTestata(dtoEntity.IdDTOOrdineFornitore);
        }

        /// <summary>
        /// Returns the first row with this idRiga, or null if none exists.
        /// </summary>
        public DTOOrdineFornitoreDettaglio GetById(int id)
        {
            return GetByCondition(x => x.idRiga == id).FirstOrDefault();
        }

        /// <summary>
        /// Highest Riga among the order's saved rows. Max over the nullable column yields null when
        /// the order has no rows, which becomes 0 here.
        /// </summary>
        public int GetMaxRiga(int idTestata)
        {
            var ultimaRiga = 0;
            using (var velroVelEntities = GetVelroVelModelContext())
            {
                ultimaRiga = velroVelEntities.tabDettaglioOrdiniFornitore.Where(x => x.idOrdine == idTestata).Max(x => x.Riga) ?? 0;
            }
            return ultimaRiga;
        }

        /// <summary>
        /// Updates when a row with the DTO's idRiga and order id exists, and adds a row otherwise.
        /// The insert path saves without recomputing header totals. The method returns the DTO's
        /// IdRiga.
        /// </summary>
        public int? InsertOrUpdate(DTOOrdineFornitoreDettaglio dtoEntity)
        {
            AnnotationValidation(dtoEntity);
            using (var velroVelEntities = GetVelroVelModelContext())
            {
                if (velroVelEntities.tabDettaglioOrdiniFornitore.Any(x => x.idRiga == dtoEntity.IdRiga && x.idOrdine == dtoEntity.IdDTOOrdineFornitore))
                {
                    Update(dtoEntity);
                    return dtoEntity.IdRiga;
                }
                else
                {
                    var ordineFornitoreDettaglio = new tabDettaglioOrdiniFornitore();
                    velroVelEntities.tabDettaglioOrdiniFornitore.Add(ordineFornitoreDettaglio);
                    FillDBfromDTO(dtoEntity, ordineFornitoreDettaglio);
                    // A DTO IdRiga of 0 or less means a new id is taken from GetNewId. A positive
                    // value is used as the key. This runs after FillDBfromDTO, so the IdRigaPadre
                    // default was read before this id was set.
                    ordineFornitoreDettaglio.idRiga = dtoEntity.IdRiga <= 0 ? velroVelEntities.GetNewId("dbo", "tabDettaglioOrdiniFornitore", "idRiga") : dtoEntity.IdRiga;
                    velroVelEntities.SaveChanges();
                }
            }
            return dtoEntity.IdRiga;
        }

        /// <summary>
        /// Adds a text-only row at the end of the order. Its Riga is five above the current
        /// maximum, so a maximum of 10 gives 15, and FillDBfromDTO keeps it because it is positive.
        /// Returns 0 if Insert gives no id.
        /// </summary>
        public int InsertRigaDescrittiva(int idTestataOrdine, string descrizione)
        {
            var dettaglio = new DTOOrdineFornitoreDettaglio
            {
                IdDTOOrdineFornitore = idTestataOrdine,
                DescrizioneArticolo = descrizione,
                IsRigaDescrittiva = true,
                Riga = GetMaxRiga(idTestataOrdine) + 5,
                Evasa = "S"
            };
            var newId = Insert(dettaglio);
            return newId ?? 0;
        }

        /// <summary>
        /// Builds an order row from a scanned barcode and quantity and saves it through Insert. It
        /// throws FwkException when the barcode is unknown to the article or barcode service, or
        /// when the order header has no supplier.
        /// </summary>
        public int InsertRigaDaApp(int idTestataOrdine, int idRigaPadre, string barcode, decimal qta)
        {
            var dtoArticolo = new ArticoloService(OptionManagerIdentifier).GetByBarcode(barcode).FirstOrDefault();
            if (dtoArticolo == null) throw new FwkException($"Il barcode {barcode} non esiste", (int)DTO.Enums.CodiciErroriEnum.BarcodeNonEsitente);

            var dtoBarcode = _barcodeService.GetByBarcodeLight(barcode);
            if (dtoBarcode == null) throw new FwkException($"Il barcode {barcode} non esiste", (int)DTO.Enums.CodiciErroriEnum.BarcodeNonEsitente);

            // The VAT rate is taken for the article alone; the second argument is null.
            var aliquota = _aliquotaIvaService.GetAliquota(dtoBarcode.IdArticolo, null);
            int? idFornitore = null;
            using (var velroVelEntities = GetVelroVelModelContext())
            {
                idFornitore = velroVelEntities.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == idTestataOrdine)?.IdFornitore;
                if (!idFornitore.HasValue) throw new FwkException("Specificare il fornitore.");
            }

            // The purchase price, discounts and totals are worked out for this article, variants,
            // supplier and quantity. The results are decimals, and the row below casts them to
            // double.
            var importoService = new PrezzoAcquistoRetailService(OptionManagerIdentifier).CalcolaPrezzoAcquisto(new DTOCalcolaPrezzoAcquisto
            {
                IdArticolo = dtoBarcode.IdArticolo,
                IdVariante1 = dtoBarcode.IdVariante1,
                IdVariante2 = dtoBarcode.IdVariante2,
                IdVariante3 = dtoBarcode.IdVariante3,
                IdFornitore = idFornitore,
                Quantity = qta
            });

            // Quantita2 equals Quantita, and UM and UM2 get the same unit: UM when TipoUmMagazzino
            // is 1, UM2 otherwise. Because the units match, FillDTOfromDB will not work out a
            // second quantity for this row. Evasa "N" marks the row as not yet fulfilled.
            var dettaglio = new DTOOrdineFornitoreDettaglio
            {
                IdDTOOrdineFornitore = idTestataOrdine,
                IsRigaDaApp = true,
                Barcode = barcode,
                Quantita = qta,
                Quantita2 = qta,
                IdArticolo = dtoArticolo.Id,
                DescrizioneArticolo = dtoArticolo.Descrizione,
                UM = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
                UM2 = dtoArticolo.TipoUmMagazzino == 1 ? dtoArticolo.UM : dtoArticolo.UM2,
                IdRigaPadre = idRigaPadre,
                Arrivato = 0,
                Riga = GetMaxRiga(idTestataOrdine) + 5,
                Evasa = "N",
                PrezzoNettoIva = (double)importoService.PrezzoImponibileUnitario.Value,
                Prezzo = (double)importoService.PrezzoLordoUnitario.Value,
                AliquotaIva = (double)aliquota.AliquotaIva,
                Sconto1 = (double)importoService.Sconto1,
                Sconto2 = (double)importoService.Sconto2,
                Sconto3 = (double)importoService.Sconto3,
                Sconto4 = (double)importoService.Sconto4,
                PrezzoUnitario = (double)importoService.PrezzoImponibileUnitarioScontoOrRicarico.Value,
                TotaleNettoSconto = (double)importoService.TotaleImportoIvatoScontoOrRicarico,
                Iva = (double)importoService.IvaSuImportoIvatoScontoOrRicarico,
                Imponibile = (double)importoService.TotaleImportoImponibileScontoOrRicarico
            };
            var newId = Insert(dettaglio);
            return newId ?? 0;
        }

        /// <summary>
        /// All rows of one order, each mapped through FillDTOfromDB, so rows it rejects are left
        /// out.
        /// </summary>
        public List<DTOOrdineFornitoreDettaglio> GetByIdTestata(int id)
        {
            return GetByCondition(x => x.idOrdine == id).ToList();
        }

        public void RemoveByIdTestata(int idTestata) { throw new System.NotImplementedException(); }
    }
}
