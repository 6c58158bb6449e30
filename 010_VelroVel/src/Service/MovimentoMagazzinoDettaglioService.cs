/*
 * Maps warehouse movement detail rows between DTOMovimentoMagazzinoDettaglio and
 * tabDettaglioMagazzino, and inserts, updates and deletes them. Every insert and update goes
 * through FillDBfromDTO, which rebuilds prices, discounts, VAT and totals with Importo.Importo
 * instead of keeping the amounts carried by the DTO; reading recomputes the same amounts again.
 * Each saved write is followed by MovimentoMagazzinoService.AggiornaTotaliTestata on the row's
 * header. Insert also copies the row onto each header reached through the IdTestataRiferimento
 * chain. The Fill* helpers build new DTOs from order lines or descriptive text and rely on
 * FillDatiTestata to take the warehouse and next line number from the header.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using VelroVel.Service.Importo;
using VelroVel.Service.OrdineFornitore;
using VelroVel.Service.Prodotto;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.Service
{
    /// <summary>
    /// Detail service for warehouse movements. Through BaseService it exposes GetByCondition,
    /// Context and the option helpers used below. The Context flags IsCaricaQtaValidata and
    /// IsCaricaDTOProdotto decide how much extra data FillDTOfromDB loads.
    /// </summary>
    public class MovimentoMagazzinoDettaglioService :
        BaseService<DTOMovimentoMagazzinoDettaglio, tabDettaglioMagazzino, MovimentoMagazzinoDettaglioContext>,
        IMovimentoMagazzinoDettaglioService, IService<DTOMovimentoMagazzinoDettaglio>, IDocumentDetail
    {
        /// <summary>
        /// Used only to supply the default VAT rate when a DTO reaches FillDBfromDTO without
        /// AliquotaIva.
        /// </summary>
        private readonly AliquotaIvaService _aliquotaIvaService;
        /// <summary>
        /// Builds a service that obtains its own base context from the option identifier.
        /// </summary>
        public MovimentoMagazzinoDettaglioService(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
        }
        /// <summary>
        /// Same as the other constructor, but the caller supplies the
        /// MovimentoMagazzinoDettaglioContext, which carries the load flags read by FillDTOfromDB.
        /// </summary>
        public MovimentoMagazzinoDettaglioService(OptionManagerIdentifier optionManagerIdentifier, MovimentoMagazzinoDettaglioContext tcontext)
            : base(optionManagerIdentifier, tcontext)
        {
            _aliquotaIvaService = new AliquotaIvaService(optionManagerIdentifier);
        }
        /// <summary>
        /// Copies a DTO onto an entity, filling defaults for nullable fields. It also writes a
        /// resolved IdMagazzino back into the source DTO, so a DTO reused across inserts keeps the
        /// warehouse found the first time. Derived amounts come from Importo, so values the caller
        /// placed in Totale, ImportoSconto, TotaleNettoSconto, Iva and Imponibile are always
        /// replaced.
        /// </summary>
        public override void FillDBfromDTO(DTOMovimentoMagazzinoDettaglio source, tabDettaglioMagazzino destination)
        {
            // A null or negative warehouse means it is not set. The header's starting warehouse is
            // used instead, or -1 when the header does not exist.
            if ((source.IdMagazzino ?? -1) < 0)
            {
                using (var context = GetVelroVelModelContext())
                {
                    source.IdMagazzino = context.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == source.IdDTOMovimentoMagazzino)?.IdMagazzinoPartenza ?? -1;
                }
            }

            // The amounts are calculated on the quantity, gross and net unit prices and the four
            // discounts, treated as discounts rather than mark-ups. A null quantity counts as 1
            // here, but the entity still receives the original, possibly null, Quantita.
            var importoEvaluator = new Importo.Importo(OptionManagerIdentifier, source.Quantita ?? 1, Convert.ToDecimal(source.PrezzoVendita ?? 0), Convert.ToDecimal(source.PrezzoVenditaNettoIva ?? 0),
                                                       Convert.ToDecimal(source.Sconto1 ?? 0), Convert.ToDecimal(source.Sconto2 ?? 0), Convert.ToDecimal(source.Sconto3 ?? 0), Convert.ToDecimal(source.Sconto4 ?? 0),
                                                       source.CodiceIva, true, ScontoRicarico.Sconto);

            destination.IdTestata = source.IdDTOMovimentoMagazzino;
            destination.IdMagazzino = source.IdMagazzino;
            destination.NumeroOrdine = source.NumeroOrdine ?? 0;
            destination.RigaOrdine = source.RigaOrdine ?? 0;
            destination.Barcode = source.Barcode;
            destination.Descrizione = source.Descrizione;
            destination.UM = source.UM;            
            // The unit prices stored are the ones normalised by Importo, not the raw DTO values,
            // so gross and net stay consistent with the VAT code.
            destination.PrezzoVendita = (double)importoEvaluator.PrezzoLordoUnitario;
            destination.PrezzoVenditaNettoIva = (double)importoEvaluator.PrezzoImponibileUnitario;
            destination.Totale = (double)importoEvaluator.TotaleImportoIvato;
            // A missing rate falls back to the default VAT rate, while CodiceIva below falls back
            // to the default option code. The two defaults are looked up independently.
            destination.AliquotaIva = source.AliquotaIva ?? (double)_aliquotaIvaService.GetAliquotaIvaPredefinita().AliquotaIva;
            destination.Sconto1 = source.Sconto1 ?? 0;
            destination.Sconto2 = source.Sconto2 ?? 0;
            destination.Sconto3 = source.Sconto3 ?? 0;
            destination.Sconto4 = source.Sconto4 ?? 0;
            destination.ImportoSconto = (double)importoEvaluator.ScontoSuImportoIvatoScontoOrRicarico;
            destination.TotaleNettoSconto = (double)importoEvaluator.TotaleImportoIvatoScontoOrRicarico;
            destination.Iva = (double)importoEvaluator.IvaSuImportoIvatoScontoOrRicarico;
            destination.Imponibile = (double)importoEvaluator.BaseImponibile;
            // Creation date and time default to now here. InsertNoRecursive then overwrites both
            // with the current time anyway.
            destination.DataCreaz = source.DataCreaz ?? DateTime.Now;
            destination.OraCreaz = source.OraCreaz ?? DateTime.Now;
            destination.Note = source.Note ?? string.Empty;
            // -1 is the "no link" value for these foreign-key-like fields, matching the
            // FwkMessage.DefaultValueFKMeno1 used elsewhere.
            destination.IdDettaglioPrimario = source.IdDettaglioPrimario ?? -1;
            destination.IdDettaglioSecondario = source.IdDettaglioSecondario ?? -1;
            destination.IdDettaglioFattura = source.IdDettaglioFattura ?? -1;
            destination.IdArticolo = source.IdArticolo;
            destination.Riga = source.Riga > 0 ? source.Riga : GetMaxRiga(source.IdDTOMovimentoMagazzino ?? -1) + 1;
            destination.CodiceIva = source.CodiceIva ?? OptionManagerService.CodiceIvaPredefinito.OptionValue;
            destination.NumeroScontrino = source.NumeroScontrino;
            destination.DataScontrino = source.DataScontrino;
            destination.IdDettaglioRiferimento = source.IdDettaglioRiferimento ?? -1;
            destination.UM2 = source.UM2;
            // The DTO property DataAgg maps to the lower-case entity column dataAgg. The same
            // casing difference applies to isVuoto, idMultiRow and idDettaglioScontrino.
            destination.dataAgg = source.DataAgg ?? DateTime.Now;
            destination.IdReparto = source.IdReparto ?? -1;
            // A missing user is filled with the name returned by getNomeUtenteCorrente from the
            // base service.
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso ?? getNomeUtenteCorrente();
            destination.Annotazioni = source.Annotazioni ?? string.Empty;
            destination.ProvvigionePercentuale = source.ProvvigionePercentuale;
            destination.ProvvigioneImporto = source.ProvvigioneImporto;
            destination.isVuoto = source.IsVuoto ?? false;
            destination.IdRifDettaglioVuoto = source.IdRifDettaglioVuoto ?? -1;
            destination.CostoTotale = source.CostoTotale;
            destination.idMultiRow = source.IdMultiRow ?? -1;
            destination.CostoImponibile = source.CostoImponibile ?? 0;
            destination.CostoImporto = source.CostoImporto ?? 0;
            // Cost VAT code uses the same default option as CodiceIva when absent.
            destination.CostoCodiceIva = source.CostoCodiceIva ?? OptionManagerService.CodiceIvaPredefinito.OptionValue;
            destination.CostoSconto1 = source.CostoSconto1 ?? 0;
            destination.CostoSconto2 = source.CostoSconto2 ?? 0;
            destination.CostoSconto3 = source.CostoSconto3 ?? 0;
            destination.CostoSconto4 = source.CostoSconto4 ?? 0;
            destination.CostoTotaleImponibile = source.CostoTotaleImponibile ?? 0;
            destination.CostoTotaleIva = source.CostoTotaleIva ?? 0;
            destination.CostoTotaleImporto = source.CostoTotaleImporto ?? 0;
            destination.MarginalitaEuro = source.MarginalitaEuro ?? 0;
            destination.MarginalitaPercen = source.MarginalitaPercen ?? 0;
            destination.Volume = source.Volume ?? 0;
            destination.Peso = source.Peso ?? 0;
            destination.ImponibileSpesaExtra = source.ImponibileSpesaExtra ?? 0;
            destination.QuantitaConSegno = source.QuantitaConSegno;
            destination.DataDocumento = source.DataDocumento;
            destination.TipoMovimento = source.TipoMovimento;
            destination.DescrizioneEstesa = source.DescrizioneEstesa;
            destination.PrezzoValorizzazione = source.PrezzoValorizzazione;
            // "?" is the placeholder stored when no valuation currency is given; the order-based
            // builders below set the same value explicitly.
            destination.ValutaValorizzazione = source.ValutaValorizzazione ?? "?";
            destination.QuantitaFatturata = source.QuantitaFatturata;
            destination.idDettaglioScontrino = source.IdDettaglioScontrino;
            destination.Quantita = source.Quantita;
            destination.Quantita2 = source.Quantita2;
            destination.ScontiPersonalizzati = source.ScontiPersonalizzati ?? string.Empty;
        }

        /// <summary>
        /// Maps an entity to a DTO and always returns true. Stored totals are copied first and then
        /// overwritten by a fresh Importo calculation, so the DTO reflects the current VAT
        /// configuration rather than what was saved.
        /// </summary>
        public override bool FillDTOfromDB(tabDettaglioMagazzino source, DTOMovimentoMagazzinoDettaglio destination)
        {
            // A row without a line number gets the header's current maximum. This mutates the
            // loaded entity, not only the DTO.
            if (source.Riga == null) source.Riga = GetMaxRiga(source.IdTestata ?? -1);

            destination.Id = source.IdDettaglio;
            destination.IdDTOMovimentoMagazzino = source.IdTestata;
            destination.IdMagazzino = source.IdMagazzino;
            destination.NumeroOrdine = source.NumeroOrdine;
            destination.RigaOrdine = source.RigaOrdine;
            destination.Barcode = source.Barcode;
            destination.Descrizione = source.Descrizione;
            destination.UM = source.UM;            
            destination.PrezzoVendita = source.PrezzoVendita;
            destination.PrezzoVenditaNettoIva = source.PrezzoVenditaNettoIva;
            destination.Totale = source.Totale;            
            destination.AliquotaIva = source.AliquotaIva;
            destination.Sconto1 = source.Sconto1;
            destination.Sconto2 = source.Sconto2;
            destination.Sconto3 = source.Sconto3;
            destination.Sconto4 = source.Sconto4;
            destination.ImportoSconto = source.ImportoSconto;
            destination.TotaleNettoSconto = source.TotaleNettoSconto;
            destination.Iva = source.Iva;
            destination.Imponibile = source.Imponibile;
            destination.DataCreaz = source.DataCreaz;
            destination.OraCreaz = source.OraCreaz;
            destination.Note = source.Note;
            destination.IdDettaglioPrimario = source.IdDettaglioPrimario;
            destination.IdDettaglioSecondario = source.IdDettaglioSecondario;
            destination.IdDettaglioFattura = source.IdDettaglioFattura;
            destination.IdArticolo = source.IdArticolo;
            destination.Riga = source.Riga;
            destination.CodiceIva = source.CodiceIva;
            destination.NumeroScontrino = source.NumeroScontrino;
            destination.DataScontrino = source.DataScontrino;
            destination.IdDettaglioRiferimento = source.IdDettaglioRiferimento;
            destination.UM2 = source.UM2;
            destination.DataAgg = source.dataAgg;
            destination.IdReparto = source.IdReparto;
            destination.UtenteUltimoAccesso = source.UtenteUltimoAccesso;
            destination.Annotazioni = source.Annotazioni;
            destination.ProvvigionePercentuale = source.ProvvigionePercentuale;
            destination.ProvvigioneImporto = source.ProvvigioneImporto;
            destination.IsVuoto = source.isVuoto;
            destination.IdRifDettaglioVuoto = source.IdRifDettaglioVuoto;
            destination.CostoTotale = source.CostoTotale;
            destination.IdMultiRow = source.idMultiRow;
            destination.CostoImponibile = source.CostoImponibile;
            destination.CostoImporto = source.CostoImporto;
            destination.CostoCodiceIva = source.CostoCodiceIva;
            destination.CostoSconto1 = source.CostoSconto1;
            destination.CostoSconto2 = source.CostoSconto2;
            destination.CostoSconto3 = source.CostoSconto3;
            destination.CostoSconto4 = source.CostoSconto4;
            destination.CostoTotaleImponibile = source.CostoTotaleImponibile;
            destination.CostoTotaleIva = source.CostoTotaleIva;
            destination.CostoTotaleImporto = source.CostoTotaleImporto;
            destination.MarginalitaEuro = source.MarginalitaEuro;
            destination.MarginalitaPercen = source.MarginalitaPercen;
            destination.Volume = source.Volume;
            destination.Peso = source.Peso;
            destination.ImponibileSpesaExtra = source.ImponibileSpesaExtra;
            destination.QuantitaConSegno = source.QuantitaConSegno;
            destination.DataDocumento = source.DataDocumento;
            destination.TipoMovimento = source.TipoMovimento;
            destination.DescrizioneEstesa = source.DescrizioneEstesa;
            destination.PrezzoValorizzazione = source.PrezzoValorizzazione;
            destination.ValutaValorizzazione = source.ValutaValorizzazione;
            destination.QuantitaFatturata = source.QuantitaFatturata;
            destination.IdDettaglioScontrino = source.idDettaglioScontrino;
            destination.Quantita = source.Quantita;
            destination.Quantita2 = source.Quantita2;
            // Same calculation inputs as in FillDBfromDTO, read back from the DTO just filled, so
            // reading and writing produce matching amounts.
            var importoEvaluator = new Importo.Importo(OptionManagerIdentifier, destination.Quantita ?? 1, Convert.ToDecimal(destination.PrezzoVendita ?? 0), Convert.ToDecimal(destination.PrezzoVenditaNettoIva ?? 0),
                                                       Convert.ToDecimal(destination.Sconto1 ?? 0), Convert.ToDecimal(destination.Sconto2 ?? 0), Convert.ToDecimal(destination.Sconto3 ?? 0), Convert.ToDecimal(destination.Sconto4 ?? 0), 
                                                       destination.CodiceIva, true, ScontoRicarico.Sconto);
            destination.Totale = (double)importoEvaluator.TotaleImportoIvato;
            destination.ImportoSconto = (double)importoEvaluator.ScontoSuImportoIvatoScontoOrRicarico;
            destination.TotaleNettoSconto = (double)importoEvaluator.TotaleImportoIvatoScontoOrRicarico;
            destination.Iva = (double)importoEvaluator.IvaSuImportoIvatoScontoOrRicarico;
            destination.Imponibile = (double)importoEvaluator.BaseImponibile;

            // Optional extra query, enabled through the service context: it sums validated
            // quantity over validation rows that share this row's header and barcode.
            if (Context.IsCaricaQtaValidata)
            {
                using (var context = GetVelroVelModelContext())
                {
                    destination.QuantitaValidata = context.tabDettaglioMagazzino_Validazione.Where(x => x.Idtestata == destination.IdDTOMovimentoMagazzino && x.Barcode == destination.Barcode).DefaultIfEmpty().Sum(x => x.QtaValidata);
                }
            }

            // Optional product load by barcode. It opens a separate ProdottoService for each
            // mapped row, so it adds one lookup per detail when enabled.
            if (Context.IsCaricaDTOProdotto)
            {
                destination.DTOProdotto = new ProdottoService(OptionManagerIdentifier).ValorizzaDTOProdotto(destination.Barcode);
            }

            return true;
        }

        /// <summary>
        /// Inserts the row on its own header and then on every header chained to it.
        /// getTestataCollegata finds the header whose IdTestataRiferimento points at the current
        /// one, and the loop stops once none is found. Each copy is inserted with Id -1 and
        /// recomputes totals for its own header. The DTO is left pointing at the last header in the
        /// chain. The returned id is always that of the first row, re-read through GetById.
        /// </summary>
        public int? Insert(DTOMovimentoMagazzinoDettaglio dtoEntity)
        {
            // Validation runs once, before any row is written. Copies reuse the already validated
            // DTO.
            AnnotationValidation(dtoEntity);
            // InsertNoRecursive always returns the id obtained from GetNewId, so the -1 fallback
            // only applies if that method yields null.
            int createdRow = InsertNoRecursive(dtoEntity) ?? -1;
            int? idTestataDue = dtoEntity.IdDTOMovimentoMagazzino;
            while (idTestataDue.HasValue && idTestataDue.Value > 0)
            {
                idTestataDue = getTestataCollegata(idTestataDue);
                if (idTestataDue.HasValue)
                {
                    dtoEntity.IdDTOMovimentoMagazzino = idTestataDue;
                    dtoEntity.Id = -1;
                    InsertNoRecursive(dtoEntity);
                }
            }

            // Re-reading by id returns null when the row cannot be mapped back, and then the
            // method returns null instead of the id.
            dtoEntity = GetById(createdRow);

            return dtoEntity?.Id;
        }

        /// <summary>
        /// Deletes one detail row and, when the row came from an order line, reopens that line.
        /// Picking rows are deleted, the line is marked not fulfilled with zero delivered or
        /// arrived quantity, and the order header state is set to "A". A missing id returns
        /// silently. Every exception below is thrown before SaveChanges, so nothing is changed when
        /// a lookup fails.
        /// </summary>
        public void Remove(int id)
        {
            tabDettaglioMagazzino itemsToDelete = null;
            using (var context = GetVelroVelModelContext())
            {
                itemsToDelete = context.tabDettaglioMagazzino.FirstOrDefault(x => x.IdDettaglio == id);
                if (itemsToDelete == null)
                    return;

                // Only rows carrying both an order number and an order line are tied to an order.
                // Other rows are simply removed.
                if (itemsToDelete.NumeroOrdine != null && itemsToDelete.RigaOrdine != null)
                {
                    var testata = context.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == itemsToDelete.IdTestata);
                    if (testata == null)
                    {
                        throw new FwkException(string.Format("Non esiste nessun movimento di magazzino con id {0}", itemsToDelete.IdTestata), -103);
                    }
                    var cliente = context.tabClienti.FirstOrDefault(x => x.IdCLiente == testata.IdCliente);
                    if (cliente == null)
                    {
                        throw new FwkException("Il cliente specificato non esiste." + string.Format(" Id cliente: {0}", testata.IdCliente), -43);
                    }

                    // Customers and contacts use the customer order tables. Fornitore is checked
                    // only when neither flag is set, so a record flagged as both customer and
                    // supplier is treated as a customer.
                    if (cliente.Cliente || cliente.Contatto)
                    {
                        // Picking rows are matched by IdRigaOrdine alone, not by order number as
                        // well.
                        foreach (var pick in context.tabDettaglioOrdiniClientePicking.Where(x => x.IdRigaOrdine == itemsToDelete.RigaOrdine))
                        {
                            context.Entry(pick).State = System.Data.Entity.EntityState.Deleted;
                        }

                        var ordine = context.tabDettaglioOrdiniCliente.FirstOrDefault(x => x.idOrdine == itemsToDelete.NumeroOrdine && x.idRiga == itemsToDelete.RigaOrdine);
                        if (ordine == null)
                        {
                            throw new FwkException(string.Format("{0} non trovato/a con id: {1}.", "tabDettaglioOrdiniCliente", itemsToDelete.RigaOrdine), -105);
                        }

                        ordine.Evasa = "N";
                        ordine.Consegnato = 0;

                        var ordineTestata = context.tabTestateOrdiniCliente.FirstOrDefault(x => x.IdOrdine == itemsToDelete.NumeroOrdine);
                        if (ordineTestata == null)
                        {
                            throw new FwkException(string.Format("{0} non trovato/a con id: {1}.", "tabTestateOrdiniCliente", itemsToDelete.NumeroOrdine), -105);
                        }

                        ordineTestata.Stato = "A";
                    }
                    else if (cliente.Fornitore)
                    {
                        foreach (var pick in context.tabDettaglioOrdiniFornitorePicking.Where(x => x.IdRigaOrdine == itemsToDelete.RigaOrdine))
                        {
                            context.Entry(pick).State = System.Data.Entity.EntityState.Deleted;
                        }

                        var ordine = context.tabDettaglioOrdiniFornitore.FirstOrDefault(x => x.idOrdine == itemsToDelete.NumeroOrdine && x.idRiga == itemsToDelete.RigaOrdine);
                        if (ordine == null)
                        {
                            throw new FwkException(string.Format("{0} non trovato/a con id: {1}.", "tabDettaglioOrdiniFornitore", itemsToDelete.RigaOrdine), -105);
                        }

                        ordine.Evasa = "N";
                        ordine.Arrivato = 0;

                        var ordineTestata = context.tabTestateOrdiniFornitore.FirstOrDefault(x => x.IdOrdine == itemsToDelete.NumeroOrdine);
                        if (ordineTestata == null)
                        {
                            throw new FwkException(string.Format("{0} non trovato/a con id: {1}.", "tabTestateOrdiniFornitore", itemsToDelete.NumeroOrdine), -105);
                        }

                        ordineTestata.Stato = "A";
                    }
                }

                // The removal and all order changes above are saved in this single SaveChanges
                // call.
                context.tabDettaglioMagazzino.Remove(itemsToDelete);
                context.SaveChanges();
            }
            // Header totals are recalculated after the context is disposed. itemsToDelete is still
            // readable because only its IdTestata is used.
            var magazzinoMovimentoService = new MovimentoMagazzinoService(OptionManagerIdentifier);
            magazzinoMovimentoService.AggiornaTotaliTestata(itemsToDelete.IdTestata ?? -1);
        }

        /// <summary>
        /// Updates the row with the DTO's Id, or inserts it when no such row exists. A null DTO is
        /// ignored.
        /// </summary>
        public void Update(DTOMovimentoMagazzinoDettaglio dtoEntity)
        {
            if (dtoEntity == null)
                return;

            using (var context = GetVelroVelModelContext())
            {
                var itemsToUpdate = context.tabDettaglioMagazzino.FirstOrDefault(x => x.IdDettaglio == dtoEntity.Id);
                if (itemsToUpdate == null)
                {
                    // Insert recalculates header totals itself and follows linked headers, so the
                    // method returns here to avoid a second recalculation. This runs while the
                    // outer context is still open.
                    Insert(dtoEntity);
                    return;
                }
                
                // FillDBfromDTO is applied to the tracked entity, so every mapped column,
                // including recomputed totals and a possibly renumbered Riga, is overwritten.
                FillDBfromDTO(dtoEntity, itemsToUpdate);

                context.Entry(itemsToUpdate).State = System.Data.Entity.EntityState.Modified;
                context.SaveChanges();
            }

            MovimentoMagazzinoService magazzinoMovimentoService = new MovimentoMagazzinoService(OptionManagerIdentifier);
            magazzinoMovimentoService.AggiornaTotaliTestata(dtoEntity.IdDTOMovimentoMagazzino ?? -1);
        }

        /// <summary>
        /// Looks up one detail through the base GetByCondition query, and returns null when the id
        /// does not exist.
        /// </summary>
        public DTOMovimentoMagazzinoDettaglio GetById(int id)
        {
            return GetByCondition(x => x.IdDettaglio == id).FirstOrDefault();
        }

        /// <summary>
        /// Highest line number on a header. An empty header, or one whose lines all have a null
        /// Riga, gives 0, so callers adding 1 start at 1.
        /// </summary>
        public int GetMaxRiga(int idTestata)
        {
            var maxRiga = 0;
            using (var context = GetVelroVelModelContext())
            {
                maxRiga = context.tabDettaglioMagazzino.Where(x => x.IdTestata == idTestata).Max(x => x.Riga) ?? 0;
            }
            return maxRiga;
        }

        /// <summary>
        /// Inserts a row from just a barcode, header and quantity, filling description, article,
        /// prices, discounts and VAT from the article and its default retail price. Unlike Insert,
        /// it writes only to the given header and does not follow linked headers.
        /// </summary>
        public int? InsertWithDefaultValue(DTOMovimentoMagazzinoDettaglio dtoEntity)
        {
            int? idDettaglio = null;
            AnnotationValidation(dtoEntity);
            // The barcode is the only required input. Its absence raises error code -31 before any
            // database access.
            if (string.IsNullOrEmpty(dtoEntity.Barcode))
            {
                throw new FwkException(string.Format("Il campo {0} deve essere valorizzato.",
                    "DTOMovimentoMagazzinoDettaglio.Barcode"), -31);
            }
            tabArticoli articolo;
            DTOPrezzoVenditaRetail prezzoVendita;
            using (var context = GetVelroVelModelContext())
            {
                // Unknown barcodes raise -32, and a barcode whose article is missing raises -33.
                var barcode = context.tabBarcode.FirstOrDefault(x => x.BarCode == dtoEntity.Barcode);
                if (barcode == null)
                {
                    throw new FwkException(string.Format("Il barcode {0} non esiste", dtoEntity.Barcode),
                        -32);
                }
                articolo = context.tabArticoli.FirstOrDefault(x => x.idArticolo == barcode.idArticolo);
                if (articolo == null)
                {
                    throw new FwkException("Articolo non trovato. Id/Barcode: {0}",
                        -33);
                }
                dtoEntity.Descrizione = articolo.Descrizione;
                dtoEntity.IdArticolo = articolo.idArticolo;
                // Valuation currency is always the company currency here, unlike the "?" used by
                // the order builders.
                dtoEntity.ValutaValorizzazione = OptionManagerService.ValutaAziendale.OptionValue;

                // Prices come from the default retail price list for this barcode, using the first
                // match.
                prezzoVendita = new PrezzoVenditaRetailService(OptionManagerIdentifier).GetPrezziVenditaPredefinitByTabBarcode(x => x.BarCode == dtoEntity.Barcode).FirstOrDefault();

                dtoEntity.PrezzoVendita = prezzoVendita.Prezzo;
                dtoEntity.PrezzoVenditaNettoIva = prezzoVendita.Imponibile;
                dtoEntity.AliquotaIva = prezzoVendita.AliquotaIva;
                dtoEntity.Sconto1 = prezzoVendita.Sconto1;
                dtoEntity.Sconto2 = prezzoVendita.Sconto2;
                dtoEntity.Sconto3 = prezzoVendita.Sconto3;
                dtoEntity.Sconto4 = prezzoVendita.Sconto4;
                dtoEntity.IdDettaglioPrimario = FwkMessage.DefaultValueFKMeno1;
                dtoEntity.IdDettaglioSecondario = FwkMessage.DefaultValueFKMeno1;
                dtoEntity.IdDettaglioFattura = FwkMessage.DefaultValueFKMeno1;
                dtoEntity.CodiceIva = articolo.CodiceIva;                
                var maxRiga = context.tabDettaglioMagazzino.Where(x => x.IdTestata == dtoEntity.IdDTOMovimentoMagazzino).Max(x => x.Riga);
                // Line numbering: with no lines Max is null and Riga stays null, so FillDBfromDTO
                // later assigns 1. A maximum of exactly 0 gives 1, and otherwise the new line
                // leaves a gap of 5. For example, a maximum of 10 gives 15.
                dtoEntity.Riga = (maxRiga == 0 ? 1 : (maxRiga == null ? (int?)null : maxRiga + 5));
                dtoEntity.IdDettaglioRiferimento = FwkMessage.DefaultValueFKMeno1;
                dtoEntity.IdReparto = FwkMessage.DefaultValueFKMeno1;
                dtoEntity.UtenteUltimoAccesso = FwkMessage.NoUser;
                dtoEntity.IsVuoto = false;
                dtoEntity.IdRifDettaglioVuoto = FwkMessage.DefaultValueFKMeno1;
                dtoEntity.MarginalitaEuro = 0;
                dtoEntity.MarginalitaPercen = 0;
                dtoEntity.Volume = 0;
                dtoEntity.Peso = 0;
                dtoEntity.ImponibileSpesaExtra = 0;
                dtoEntity.QuantitaConSegno = 0;
                dtoEntity.PrezzoValorizzazione = 0;
                dtoEntity.Quantita = dtoEntity.Quantita;
                dtoEntity.UM = articolo.UM;
                dtoEntity.UM2 = articolo.UM2;
                // The second quantity is converted only when the two units differ and the
                // coefficient is positive. For example, 12 units with a coefficient of 6 give
                // Quantita2 = 2; otherwise both quantities are equal.
                if (dtoEntity.UM2 != dtoEntity.UM && articolo.CoeffConversione != null && articolo.CoeffConversione > 0)
                {
                    dtoEntity.Quantita2 = dtoEntity.Quantita / (decimal)articolo.CoeffConversione;
                }
                else
                {
                    dtoEntity.Quantita2 = dtoEntity.Quantita;
                }
                dtoEntity.DataCreaz = DateTime.Now;
                dtoEntity.OraCreaz = DateTime.Now;
                var tabdettaglioMagazzino = new tabDettaglioMagazzino();
                // The new key is obtained from GetNewId before mapping, so the id is known before
                // SaveChanges and can be returned.
                idDettaglio = context.GetNewId("dbo", "tabDettaglioMagazzino", "IdDettaglio");
                tabdettaglioMagazzino.IdDettaglio = idDettaglio.Value;
                FillDBfromDTO(dtoEntity, tabdettaglioMagazzino);
                context.tabDettaglioMagazzino.Add(tabdettaglioMagazzino);
                context.SaveChanges();
            }
            // Header totals are refreshed only after the insert has been saved and the context
            // disposed.
            MovimentoMagazzinoService magazzinoMovimentoService = new MovimentoMagazzinoService(OptionManagerIdentifier);
            magazzinoMovimentoService.AggiornaTotaliTestata(dtoEntity.IdDTOMovimentoMagazzino ?? -1);
            return idDettaglio;
        }

        /// <summary>
        /// Builds a movement row from a supplier order line and inserts it, including on linked
        /// headers. It returns -1 when Insert yields null.
        /// </summary>
        public int InsertPerEvasioneOrdineFornitore(int idTestataMovimentoCreato, DTOOrdineFornitoreDettaglio dettaglio)
        {
            return Insert(FillNewFromOrdineFornitoreDettaglio(dettaglio, idTestataMovimentoCreato)) ?? -1;
        }

        /// <summary>
        /// Copies an invoice line into a new movement row on the given header and inserts it
        /// through Insert, so linked headers also receive it. Totals copied from the invoice are
        /// recalculated by FillDBfromDTO.
        /// </summary>
        public int? InsertPerFattura(int idTestataMovimentoMagazzino, DTOFatturaDettaglio dtoFatturaDettaglio)
        {
            AnnotationValidation(dtoFatturaDettaglio);
            var dtoMovMagazzinoDettaglio = new DTOMovimentoMagazzinoDettaglio
            {
                IdDTOMovimentoMagazzino = idTestataMovimentoMagazzino,
                Riga = GetMaxRiga((int)dtoFatturaDettaglio.IdTestata) + 5,
                IdArticolo = dtoFatturaDettaglio.IdArticolo,
                Barcode = dtoFatturaDettaglio.BarCode,
                Descrizione = dtoFatturaDettaglio.Descrizione,
                Quantita = (decimal)(dtoFatturaDettaglio.Quantita ?? 0),
                UM = dtoFatturaDettaglio.UM,
                Quantita2 = (decimal)(dtoFatturaDettaglio.Quantita2 ?? 0),
                UM2 = dtoFatturaDettaglio.UM2,
                PrezzoVendita = dtoFatturaDettaglio.PrezzoVendita,
                PrezzoVenditaNettoIva = dtoFatturaDettaglio.PrezzoVenditaNettoIva,
                AliquotaIva = dtoFatturaDettaglio.AliquotaIva,
                Totale = dtoFatturaDettaglio.Totale,
                Sconto1 = dtoFatturaDettaglio.Sconto1,
                Sconto2 = dtoFatturaDettaglio.Sconto2,
                Sconto3 = dtoFatturaDettaglio.Sconto3,
                Sconto4 = dtoFatturaDettaglio.Sconto4,
                ImportoSconto = dtoFatturaDettaglio.ImportoSconto,
                TotaleNettoSconto = dtoFatturaDettaglio.TotaleNettoSconto,
                Iva = dtoFatturaDettaglio.Iva,
                Imponibile = dtoFatturaDettaglio.Imponibile,
                DataCreaz = DateTime.Now,
                DataAgg = DateTime.Now,
                UtenteUltimoAccesso = dtoFatturaDettaglio.UtenteUltimoAccesso,
                IdMagazzino = dtoFatturaDettaglio.IdMagazzino,
                CostoImponibile = dtoFatturaDettaglio.CostoImponibile,
                CostoImporto = dtoFatturaDettaglio.CostoImporto,
                CostoCodiceIva = dtoFatturaDettaglio.CostoCodiceIva,
                CostoSconto1 = dtoFatturaDettaglio.CostoSconto1,
                CostoSconto2 = dtoFatturaDettaglio.CostoSconto2,
                CostoSconto3 = dtoFatturaDettaglio.CostoSconto3,
                CostoSconto4 = dtoFatturaDettaglio.CostoSconto4,
                IsVuoto = dtoFatturaDettaglio.IsVuoto,
                IdRifDettaglioVuoto = dtoFatturaDettaglio.IdRifDettaglioVuoto,
                Peso = dtoFatturaDettaglio.Peso,
                Volume = dtoFatturaDettaglio.Volume

            };
            return Insert(dtoMovMagazzinoDettaglio);
        }

        /// <summary>
        /// Builds an unsaved DTO from a supplier order line, with Id -1 and default values for
        /// costs, margins and link fields. Header-derived warehouse and line number are filled by
        /// FillDatiTestata.
        /// </summary>
        private DTOMovimentoMagazzinoDettaglio FillNewFromOrdineFornitoreDettaglio(DTOOrdineFornitoreDettaglio dettaglio,
           int idTestataMovimento)
        {
            var ret = new DTOMovimentoMagazzinoDettaglio()
            {
                Id = -1,
                RigaOrdine = dettaglio.IdRiga,
                NumeroOrdine = dettaglio.IdDTOOrdineFornitore,
                Barcode = dettaglio.Barcode,
                Descrizione = dettaglio.DescrizioneArticolo,
                UM = dettaglio.UM,
                PrezzoVendita = dettaglio.Prezzo,
                PrezzoVenditaNettoIva = dettaglio.PrezzoNettoIva ?? 0,
                AliquotaIva = dettaglio.AliquotaIva,
                Sconto1 = dettaglio.Sconto1,
                Sconto2 = dettaglio.Sconto2,
                Sconto3 = dettaglio.Sconto3,
                Sconto4 = dettaglio.Sconto4,
                ImportoSconto = Convert.ToDouble(((Convert.ToDecimal(dettaglio.PrezzoUnitario ?? 0)) * (dettaglio.Quantita ?? 0)) - Convert.ToDecimal(dettaglio.Prezzo ?? 0)),
                Quantita = dettaglio.Quantita,
                TotaleNettoSconto = dettaglio.TotaleNettoSconto,
                Iva = dettaglio.Iva,
                Imponibile = dettaglio.Imponibile,
                IdDettaglioPrimario = -1,
                IdDettaglioSecondario = -1,
                IdDettaglioFattura = -1,
                IdArticolo = dettaglio.IdArticolo,
                CodiceIva = dettaglio.CodiceIva,
                IdDettaglioRiferimento = -1,
                UM2 = dettaglio.UM2,
                DataAgg = DateTime.Now,
                IdReparto = -1,
                UtenteUltimoAccesso = FwkMessage.NoUser,
                IsVuoto = false,
                IdRifDettaglioVuoto = -1,
                CostoTotale = 0,
                IdMultiRow = -1,
                CostoImponibile = 0,
                CostoImporto = 0,
                CostoCodiceIva = null,
                CostoSconto1 = 0,
                CostoSconto2 = 0,
                CostoSconto3 = 0,
                CostoSconto4 = 0,
                CostoTotaleImponibile = 0,
                CostoTotaleIva = 0,
                CostoTotaleImporto = 0,
                MarginalitaEuro = 0,
                MarginalitaPercen = 0,
                Volume = dettaglio.Volume,
                Peso = dettaglio.Peso,
                ImponibileSpesaExtra = 0,
                QuantitaConSegno = 0,
                ValutaValorizzazione = "?",
                DataDocumento = DateTime.Today,
                Quantita2 = dettaglio.Quantita2 / dettaglio.CoefficenteUM1UM2,
                IdDTOMovimentoMagazzino = idTestataMovimento,
                ScontiPersonalizzati = dettaglio.ScontiPersonalizzati
            };

            // Riga is not set above, so FillDatiTestata always assigns the header's next line
            // number here.
            FillDatiTestata(ret);
            if (ret.NumeroOrdine == null && dettaglio.IdDTOOrdineFornitore > 0)
            {
                using (var context = GetVelroVelModelContext())
                {
                    var ordineTestata =
                        context.tabTestateOrdiniCliente.FirstOrDefault(x => x.IdOrdine == dettaglio.IdDTOOrdineFornitore);

                    if (ordineTestata != null)
                    {
                        ret.NumeroOrdine = ordineTestata.NumeroDocumento;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds an unsaved DTO from a customer order line. Unlike the supplier version, it copies
        /// cost and margin values and uses the caller's line number, which FillDatiTestata replaces
        /// only when it is null or not positive.
        /// </summary>
        public DTOMovimentoMagazzinoDettaglio FillNewFromOrdineClienteDettaglio(DTOOrdineClienteDettaglio dettaglio, int idTestataMovimento, int riga)
        {
            var ret = new DTOMovimentoMagazzinoDettaglio()
            {
                Id = -1,
                Riga = riga,
                RigaOrdine = dettaglio.IdRiga,
                NumeroOrdine = dettaglio.IdDTOOrdineCliente,
                Barcode = dettaglio.Barcode,
                Descrizione = dettaglio.DescrizioneArticolo,
                UM = dettaglio.UM,
                PrezzoVendita = dettaglio.Prezzo,
                PrezzoVenditaNettoIva = dettaglio.PrezzoNettoIva ?? 0,
                AliquotaIva = dettaglio.AliquotaIva,
                Sconto1 = dettaglio.Sconto1,
                Sconto2 = dettaglio.Sconto2,
                Sconto3 = dettaglio.Sconto3,
                Sconto4 = dettaglio.Sconto4,
                ImportoSconto = Convert.ToDouble(((Convert.ToDecimal(dettaglio.PrezzoUnitario ?? 0)) * (dettaglio.Quantita ?? 0)) - Convert.ToDecimal(dettaglio.Prezzo ?? 0)),
                Quantita = dettaglio.Quantita,
                TotaleNettoSconto = dettaglio.TotaleNettoSconto,
                Iva = dettaglio.Iva,
                Imponibile = dettaglio.Imponibile,
                IdDettaglioPrimario = -1,
                IdDettaglioSecondario = -1,
                IdDettaglioFattura = -1,
                IdArticolo = dettaglio.IdArticolo,
                CodiceIva = dettaglio.CodiceIva,
                IdDettaglioRiferimento = -1,
                UM2 = dettaglio.UM2,
                DataAgg = DateTime.Now,
                IdReparto = -1,
                UtenteUltimoAccesso = FwkMessage.NoUser,
                IsVuoto = false,
                IdRifDettaglioVuoto = -1,
                
                CostoTotale = Convert.ToDouble(dettaglio.CostoTotaleImporto ?? 0),
                IdMultiRow = -1,
                CostoImponibile = Convert.ToDouble(dettaglio.CostoImponibile),
                CostoImporto = Convert.ToDouble(dettaglio.CostoImporto),
                CostoCodiceIva = dettaglio.CostoCodiceIva,
                CostoSconto1 = Convert.ToDouble(dettaglio.CostoSconto1),
                CostoSconto2 = Convert.ToDouble(dettaglio.CostoSconto2),
                CostoSconto3 = Convert.ToDouble(dettaglio.CostoSconto3),
                CostoSconto4 = Convert.ToDouble(dettaglio.CostoSconto4),
                CostoTotaleImponibile = Convert.ToDouble(dettaglio.CostoTotaleImponibile),
                CostoTotaleIva = Convert.ToDouble(dettaglio.CostoTotaleIva),
                CostoTotaleImporto = Convert.ToDouble(dettaglio.CostoTotaleImporto),
                MarginalitaEuro = Convert.ToDouble(dettaglio.MarginalitaEuro),
                MarginalitaPercen = Convert.ToDouble(dettaglio.MarginalitaPercen),
                Volume = dettaglio.Volume,
                Peso = dettaglio.Peso,
                ImponibileSpesaExtra = 0,
                QuantitaConSegno = 0,
                ValutaValorizzazione = "?",
                DataDocumento = DateTime.Today,
                Quantita2 = dettaglio.Quantita / dettaglio.CoefficenteUM1UM2,
                IdDTOMovimentoMagazzino = idTestataMovimento
            };

            FillDatiTestata(ret);
            if (ret.NumeroOrdine == null && dettaglio.IdDTOOrdineCliente > 0)
            {
                using (var context = GetVelroVelModelContext())
                {
                    var ordineTestata =
                        context.tabTestateOrdiniCliente.FirstOrDefault(x => x.IdOrdine == dettaglio.IdDTOOrdineCliente);

                    if (ordineTestata != null)
                    {
                        ret.NumeroOrdine = ordineTestata.NumeroDocumento;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Builds a text-only row with no article, price or quantity. On insert, FillDBfromDTO
        /// calculates its amounts from quantity 1 and zero prices.
        /// </summary>
        public DTOMovimentoMagazzinoDettaglio FillRigaDescrittiva(string descrizione, int idTestataMovimento, int riga)
        {
            var ret = new DTOMovimentoMagazzinoDettaglio
            {
                IdDTOMovimentoMagazzino = idTestataMovimento,
                Descrizione = descrizione,
                Riga = riga
            };
            FillDatiTestata(ret);
            return ret;
        }

        /// <summary>
        /// Valorizza quei dati prettamente di testata a partire dal movimento
        /// </summary>
        /// <param name="ret">il dto da valorizzare</param>
        protected void FillDatiTestata(DTOMovimentoMagazzinoDettaglio ret)
        {
            using (var context = GetVelroVelModelContext())
            {
                if (ret.IdMagazzino == null || ret.IdMagazzino < 0)
                {
                    var testata =
                        context.tabTestateMagazzino.FirstOrDefault(x => x.IdTestata == ret.IdDTOMovimentoMagazzino);
                    if (testata != null)
                    {
                        ret.IdMagazzino = testata.IdMagazzinoPartenza;
                    }
                }

                if (ret.Riga == null || ret.Riga <= 0)
                {
                    var maxRiga =
                        context.tabDettaglioMagazzino.Where(x => x.IdTestata == ret.IdDTOMovimentoMagazzino).Max(
                            x => x.Riga);

                    ret.Riga = (maxRiga ?? 0) + 1;
                }
            }
        }

        /// <summary>
        /// Adds a descriptive row on the header. Passing 0 as the line number makes FillDatiTestata
        /// append it after the last line.
        /// </summary>
        public void InsertRigaDescrittiva(string format, int testataIdTestataMovimentoMagazzino)
        {
            Insert(FillRigaDescrittiva(format, testataIdTestataMovimentoMagazzino, 0));
        }

        /// <summary>
        /// Returns the id of the first header whose IdTestataRiferimento equals the given id, or
        /// null when none refers to it. Insert walks this link repeatedly.
        /// </summary>
        private int? getTestataCollegata(int? idTestata)
        {
            int? ret = null;
            using (var context = GetVelroVelModelContext())
            {
                var testata = context.tabTestateMagazzino.FirstOrDefault(x => x.IdTestataRiferimento == idTestata);
                ret = testata?.IdTestata;
            }
            return ret;
        }

        /// <summary>
        /// Inserisce il dettaglio... senza fare la ricorsione per una testata collegata.
        /// entra in gioco con il cicli e/ov/doh
        /// </summary>
        /// <param name="dtoEntity"></param>
        /// <returns></returns>
        public int? InsertNoRecursive(DTOMovimentoMagazzinoDettaglio dtoEntity)
        {
            int? idDettaglio = null;

            using (var context = GetVelroVelModelContext())
            {
                var tabdettaglioMagazzino = new tabDettaglioMagazzino();
                idDettaglio = context.GetNewId("dbo", "tabDettaglioMagazzino", "IdDettaglio");
                tabdettaglioMagazzino.IdDettaglio = idDettaglio.Value;
                FillDBfromDTO(dtoEntity, tabdettaglioMagazzino);
                tabdettaglioMagazzino.DataCreaz = DateTime.Now;
                tabdettaglioMagazzino.OraCreaz = DateTime.Now;
                // The entity is attached as Added with its preassigned key, so SaveChanges issues
                // an insert with the id obtained from GetNewId.
                context.Entry(tabdettaglioMagazzino).State = System.Data.Entity.EntityState.Added;
                context.SaveChanges();
            }

            MovimentoMagazzinoService magazzinoMovimentoService = new MovimentoMagazzinoService(OptionManagerIdentifier);
            magazzinoMovimentoService.AggiornaTotaliTestata(dtoEntity.IdDTOMovimentoMagazzino ?? -1);
            return idDettaglio;
        }

        public List<DTOMovimentoMagazzinoDettaglio> GetAll() { throw new NotImplementedException(); }

        public void RemoveByIdTestata(int idTestata) { throw new NotImplementedException(); }
    }
}
