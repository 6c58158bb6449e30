/*
 * Reads and writes the detail rows (tabDettaglio) of a receipt through an Entity Framework
 * context, both applying promotions to them and undoing them. Rows that can still take a promotion
 * are projected into DTOStrutturaAcquisizioneBarcode. The promotion results come back through
 * SetDettagliPromo, which splits or updates rows through SetDettaglio. SetDettaglio and
 * RimuoviPromozioni both end in RicalcolaTotale, so the stored totals always follow price,
 * quantity, discounts and VAT. Before a promo overwrites price and discounts, the old values are
 * saved in the PromoEx columns so RimuoviPromozioni can put them back. Ordinary items carry
 * IdCausale 1 and discounts on the whole receipt carry IdCausale 3; most writers take a
 * saveChanges flag so several edits can share one SaveChanges.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace VelroVel.MotoreDocumenti.Services
{
    internal class DettaglioScontrino : BaseDALService, IDettaglioDocumento
    {
        #region Costruttori

        public DettaglioScontrino(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        { }

        /// <summary>
        /// Sets the context and reads rounding precision and the current warehouse from the options
        /// once, so every later calculation in this instance uses the same settings. Arrotondamento
        /// is fixed at 0.01, which makes RicalcolaTotale round net totals to the cent.
        /// </summary>
        public DettaglioScontrino(OptionManagerIdentifier optionManagerIdentifier, VelroVelModelContext context)
            : base(optionManagerIdentifier)
        {
            this.Pos = context;
            var optionService = new OptionManagerService(this.OptionManagerIdentifier);
            Arrotondamento = 0.01M;
            CifreDecimali = optionService.CifreDecimali.OptionValue;
            CifreDecimaliQuantita = optionService.CifreDecimaliQuantita.OptionValue;
            idMagazzino = optionService.IdMagazzinoCorrente.OptionValue;
        }

        #endregion Costruttori

        #region Properties & Campi

        /// <summary>
        /// Shared context: the methods below only track changes on it unless they are told to save.
        /// </summary>
        private readonly VelroVelModelContext Pos;
        private int CifreDecimali;
        private decimal Arrotondamento;
        private int CifreDecimaliQuantita;
        private int idMagazzino;

        #endregion Properties & Campi

        #region Metodi

        /// <summary>
        /// Selects the rows of one receipt that a promotion may still act on. These are item rows
        /// (IdCausale 1) whose price was not edited by hand and that have no promotion already
        /// applied (idPromoAttivata null or not above zero). Null columns are mapped to 0, or to -1
        /// for department and price list. The result is an unexecuted IQueryable, so it runs
        /// against the context only when enumerated.
        /// </summary>
        public IQueryable<DTOStrutturaAcquisizioneBarcode> GetDettagliPromozionabiliByIdTestata(int idTestata)
        {
            return Pos.tabDettaglio.Where(x => x.IdTestata == idTestata
                                                && !(x.priceManuallyChanged.HasValue && x.priceManuallyChanged.Value)
                                                && !(x.idPromoAttivata.HasValue && x.idPromoAttivata > 0)
                                                && x.IdCausale.HasValue && x.IdCausale.Value == 1)
                                  .Select(x => new DTOStrutturaAcquisizioneBarcode
                                  {
                                      Prezzo = x.Prezzo.HasValue ? (double)x.Prezzo.Value : 0.0d,
                                      Quantita = x.Quantita.HasValue ? (double)x.Quantita.Value : 0.0d,
                                      idReparto = x.IdReparto.HasValue ? x.IdReparto.Value : -1,
                                      Barcode = x.BarCode,
                                      Sconto1 = x.Sconto1.HasValue ? (double)x.Sconto1.Value : 0.0d,
                                      Sconto2 = x.Sconto2.HasValue ? (double)x.Sconto2.Value : 0.0d,
                                      Sconto3 = x.Sconto3.HasValue ? (double)x.Sconto3.Value : 0.0d,
                                      Sconto4 = x.Sconto4.HasValue ? (double)x.Sconto4.Value : 0.0d,
                                      idListino = x.IdListino ?? -1,
                                      AliquotaIva = x.Aiva.HasValue ? (double)x.Aiva.Value : 0.0d,
                                      CodiceIva = x.CodiceIva,
                                      Descrizione = x.Descrizione,
                                      Imponibile = x.Imponibile.HasValue ? (double)x.Imponibile.Value : 0.0d,
                                      CodiceArticolo = x.CodiceArticolo,
                                      //DaStampare gestito al contrario!
                                      ArticoloDaStampare = !(x.ScontriniNonStampare.HasValue && x.ScontriniNonStampare.Value),
                                      DatiPromo = new DTOOffertaPromozioneDettaglio
                                      {
                                          DataScadenza = x.DataScadenza.HasValue ? x.DataScadenza.Value : DateTime.MinValue,
                                          BarcodePerAnalisiPromo = x.BarcodePerAnalisiPromo,
                                          barcode = x.BarCode,
                                          primaryHash = x.idDettaglioPromo
                                      },
                                      idTestata = x.IdTestata.Value,
                                      idDettaglio = x.idDettaglio
                                  });
        }

        /// <summary>
        /// Writes one DTO back into its row, creating the row if needed, and recalculates its
        /// totals. A null DTO is ignored.
        /// </summary>
        public void SetDettaglio(DTOStrutturaAcquisizioneBarcode det, bool saveChanges)
        {
            if (det == null)
            {
                return;
            }

            var dbRow = Pos.tabDettaglio.FirstOrDefault(x => x.IdTestata == det.idTestata && x.idDettaglio == det.idDettaglio);

            // When no row has this id on this receipt, the DTO is a split row: the row named by
            // idRiferimento (looked up on id alone) is reused as the starting values. Otherwise a
            // blank row on this receipt is used. Either way the entity is marked Added under a
            // fresh id, so saving inserts a new row.
            if (dbRow == null)
            {
                dbRow = Pos.tabDettaglio.FirstOrDefault(x => x.idDettaglio == det.idRiferimento);

                if (dbRow == null)
                {
                    dbRow = new tabDettaglio { IdTestata = det.idTestata };
                }

                int newId = Pos.GetNewId("dbo", "tabDettaglio", "idDettaglio");

                Pos.Entry(dbRow).State = EntityState.Added;
                dbRow.idDettaglio = newId;
            }
            else
            {
                Pos.Entry(dbRow).State = EntityState.Modified;
            }

            // The current price and discounts are copied before they are overwritten;
            // RimuoviPromozioni restores them from these columns. For a blank new row they stay
            // null.
            dbRow.PromoExSconto1 = dbRow.Sconto1;
            dbRow.PromoExSconto2 = dbRow.Sconto2;
            dbRow.PromoExSconto3 = dbRow.Sconto3;
            dbRow.PromoExSconto4 = dbRow.Sconto4;
            dbRow.PromoExPrezzo = dbRow.Prezzo;
            dbRow.BarcodePerAnalisiPromo = det.DatiPromo.BarcodePerAnalisiPromo;
            // Promo ids are only written when positive, so a DTO with 0 leaves an already stored
            // promo id in place.
            if (det.DatiPromo.idPromo > 0)
                dbRow.idPromoAttivata = det.DatiPromo.idPromo;
            if (det.DatiPromo.idTipoPromo > 0)
                dbRow.idTipoPromoAttivata = det.DatiPromo.idTipoPromo;

            // Rounding uses Math.Round's default to-even rule on doubles, to the configured number
            // of decimals.
            dbRow.Prezzo = Math.Round(det.Prezzo, CifreDecimali);
            dbRow.Sconto1 = Math.Round(det.Sconto1, CifreDecimali);
            dbRow.Sconto2 = Math.Round(det.Sconto2, CifreDecimali);
            dbRow.Sconto3 = Math.Round(det.Sconto3, CifreDecimali);
            dbRow.Sconto4 = Math.Round(det.Sconto4, CifreDecimali);
            dbRow.BarCode = det.Barcode;
            dbRow.Aiva = det.AliquotaIva;
            dbRow.CodiceArticolo = det.CodiceArticolo ?? dbRow.CodiceArticolo;
            dbRow.CodiceIva = det.CodiceIva;
            // A date more than 18250 days in the past is not stored. This filters out
            // DateTime.MinValue, which GetDettagliPromozionabiliByIdTestata uses for a null
            // expiry. Future dates give a negative difference, so they are stored.
            if ((DateTime.Now - det.DatiPromo.DataScadenza).TotalDays < 18250)
            {
                dbRow.DataScadenza = det.DatiPromo.DataScadenza;
            }
            dbRow.IdCausale = 1;
            dbRow.Imponibile = det.Imponibile;
            dbRow.IdListino = det.idListino;
            dbRow.IdReparto = det.idReparto;
            dbRow.Descrizione = det.Descrizione;
            dbRow.ScontriniNonStampare = !det.ArticoloDaStampare;
            dbRow.Quantita = Math.Round(det.Quantita, CifreDecimaliQuantita);
            dbRow.CodiceArticolo = det.CodiceArticolo;
            dbRow.isPromoAQtaMax = det.DatiPromo.QuantitaMassima > 0;
            dbRow.idDettaglioPromo = det.DatiPromo.primaryHash;
            dbRow.idChiaveUnionePromo = det.idxGroupRowPromo;

            // Recomputes Imponibile and the other totals, so the Imponibile copied from the DTO
            // above does not survive.
            RicalcolaTotale(dbRow);

            if (saveChanges)
            {
                Pos.SaveChanges();
            }
        }

        /// <summary>
        /// Derives every total from Prezzo, Quantita, Sconto1-4 and Aiva; all of them must be
        /// non-null or .Value throws. Example: price 10, quantity 3, Sconto1 10 and the others 0
        /// give 27.00 net. With Aiva 22 and two decimals, Imponibile is 27/1.22 = 22.13, Iva 4.87,
        /// Totale 30.00 and ImportoSconto 3.00.
        /// </summary>
        private void RicalcolaTotale(tabDettaglio currentDettaglio)
        {
            // The net is rounded to a multiple of Arrotondamento (divide, round to a whole number,
            // multiply back), not to CifreDecimali.
            currentDettaglio.TotaleNettoSconto = Math.Round((
                currentDettaglio.Prezzo.Value * currentDettaglio.Quantita.Value *
                (1d - currentDettaglio.Sconto1.Value / 100d) *
                (1d - currentDettaglio.Sconto2.Value / 100d) *
                (1d - currentDettaglio.Sconto3.Value / 100d) *
                (1d - currentDettaglio.Sconto4.Value / 100d)
                ) / (double)Arrotondamento, 0) * (double)Arrotondamento;
            currentDettaglio.Imponibile = Math.Round(
                        currentDettaglio.TotaleNettoSconto.Value /
                        (1 + (currentDettaglio.Aiva.Value / 100)), CifreDecimali);
            currentDettaglio.Iva = Math.Round(
                        currentDettaglio.TotaleNettoSconto.Value -
                        currentDettaglio.Imponibile.Value, CifreDecimali);
            currentDettaglio.Totale = Math.Round(
                        currentDettaglio.Prezzo.Value * currentDettaglio.Quantita.Value, CifreDecimali);
            currentDettaglio.ImportoSconto = Math.Round(
                        currentDettaglio.Totale.Value -
                        currentDettaglio.TotaleNettoSconto.Value, CifreDecimali);
            currentDettaglio.dataAgg = System.DateTime.Now;
        }

        /// <summary>
        /// Deletes the row that matches the DTO's receipt and detail id; if no row matches, only
        /// the optional save happens.
        /// </summary>
        public void RemoveDettaglio(int idTestata, DTOStrutturaAcquisizioneBarcode det, bool savechanges)
        {
            var row = Pos.tabDettaglio.FirstOrDefault(x => x.IdTestata == det.idTestata && x.idDettaglio == det.idDettaglio);
            if (row != null)
            {
                Pos.tabDettaglio.Remove(row);
            }

            if (savechanges)
            {
                Pos.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes every discount-on-total row (IdCausale 3) of the receipt. ToList loads them
        /// first, so each deletion and its save happen outside the query.
        /// </summary>
        public void RimuoviScontiSulTotale(int idTestata)
        {
            var righeQuery = Pos.tabDettaglio.Where(x => x.IdTestata == idTestata && x.IdCausale == 3).ToList();

            foreach (var riga in righeQuery)
            {
                Pos.Entry(riga).State = EntityState.Deleted;
                Pos.SaveChanges();
            }
        }

        /// <summary>
        /// Adds one discount-on-total row worth ValoreSconto percent of the net of the item rows.
        /// The factor 1 - (100 - V)/100 reduces to V/100: a net of 200 with ValoreSconto 10 gives
        /// 20. That amount is stored, positive and unrounded, as price, total, discount and net of
        /// a single-quantity row with no VAT.
        /// </summary>
        public void SetScontoSulTotale(double ValoreSconto, int idtestata, bool saveChanges, int idPromo = -1)
        {
            var TotaleNetto = Pos.tabDettaglio
                .Where(x => x.IdTestata == idtestata && x.IdCausale.HasValue && x.IdCausale.Value == 1 && x.TotaleNettoSconto.HasValue)
                .Sum(x => x.TotaleNettoSconto);

            // When no item row has a net, the SQL sum comes back null and no discount row is
            // added.
            if (!TotaleNetto.HasValue)
            {
                return;
            }

            var newdett = new tabDettaglio
            {
                IdTestata = idtestata,
                IdCausale = 3,
                Prezzo = TotaleNetto * (1.0d - ((100.0d - ValoreSconto) / 100.0d)),
                Quantita = 1.0D,
                Aiva = 0.0D,
                Totale = TotaleNetto * (1.0d - ((100.0d - ValoreSconto) / 100.0d)),
                Sconto1 = 0.0D,
                Sconto2 = 0.0D,
                Sconto3 = 0.0D,
                Sconto4 = 0.0D,
                ImportoSconto = TotaleNetto * (1.0d - ((100.0d - ValoreSconto) / 100.0d)),
                TotaleNettoSconto = TotaleNetto * (1.0d - ((100.0d - ValoreSconto) / 100.0d)),
                Imponibile = 0.0D,
                Iva = 0.0D,
                IdListino = 0,
                BarCode = "9999999999999",
                Descrizione = "Sconto Promo",
                FlagExport = false,
                ListinoGenerico = false,
                TipoSconto = "P",
                UtenteUltimoAccesso = "<promo.Net>",
                idBuono = 0,
                isOmaggio = false,
                idPromoAttivata = idPromo <= 0 ? default(int?) : idPromo,
                idTipoPromoAttivata = idPromo <= 0 ? default(int?) : 8,
            };

            // The key is assigned explicitly from GetNewId before the entity is marked Added, like
            // the split rows in SetDettaglio.
            int newId = Pos.GetNewId("dbo", "tabDettaglio", "idDettaglio");
            Pos.Entry(newdett).State = EntityState.Added;
            newdett.idDettaglio = newId;

            if (saveChanges)
            {
                Pos.SaveChanges();
            }
        }

        /// <summary>
        /// Writes the promotion engine's output for a receipt and empties the list passed in.
        /// Entries that share an idDettaglio are parts of one original row. Every part except the
        /// last becomes a new row copied from that row. The last part updates the original row. A
        /// lone entry whose quantity rounds to zero deletes its row. Every row written in one call
        /// gets the first entry's idDettaglio as its group key (idChiaveUnionePromo). Example: ids
        /// [5, 5, 7] with quantities 2, 1, 4 insert a new row of 2 copied from row 5, update row 5
        /// to 1, then update row 7.
        /// </summary>
        public void SetDettagliPromo(int idTestata, List<DTOStrutturaAcquisizioneBarcode> dettagli, bool saveChanges)
        {
            int chiaveUnionePromoAllInternoDelMedesimoUtente = -1;
            if (dettagli.Any())
            {
                chiaveUnionePromoAllInternoDelMedesimoUtente = dettagli[0].idDettaglio;
            }

            while (dettagli.Any())
            {
                var oldIdDettaglio = dettagli.FirstOrDefault().idDettaglio;
                var gruppoId = dettagli.Where(x => x.idDettaglio == oldIdDettaglio).ToList();

                if (gruppoId.Count <= 0)
                    return;

                // Only a group of one is deleted for zero quantity. In a larger group,
                // zero-quantity parts are skipped and nothing is written for them.
                if (gruppoId.Count == 1 && Math.Round(gruppoId[0].Quantita, CifreDecimaliQuantita) <= 0)
                {
                    RemoveDettaglio(idTestata, gruppoId[0], saveChanges);
                    dettagli.RemoveAll(x => x.idDettaglio == gruppoId[0].idDettaglio);
                    continue;
                }

                dettagli.RemoveAll(x => x.idDettaglio == oldIdDettaglio);

                while (gruppoId.Count > 1)
                {
                    if (Math.Round(gruppoId[0].Quantita, CifreDecimaliQuantita) > 0)
                    {
                        // A negative id can match no row, so SetDettaglio's first lookup fails and
                        // it falls back to idRiferimento, the original row, then assigns a real
                        // new id.
                        var newIdDettaglioForromotedRow = -255;
                        gruppoId[0].idRiferimento = oldIdDettaglio;
                        gruppoId[0].idDettaglio = newIdDettaglioForromotedRow;
                        gruppoId[0].idxGroupRowPromo = chiaveUnionePromoAllInternoDelMedesimoUtente;
                        // Saving is deferred; a single SaveChanges at the end covers the whole
                        // list.
                        SetDettaglio(gruppoId[0], false);
                    }
                    gruppoId.RemoveAt(0);
                    dettagli.Remove(gruppoId[0]);
                }

                // The last part keeps the original id, so SetDettaglio finds and updates the
                // existing row.
                if (Math.Round(gruppoId[0].Quantita, CifreDecimaliQuantita) > 0)
                {
                    gruppoId[0].idxGroupRowPromo = chiaveUnionePromoAllInternoDelMedesimoUtente;
                    SetDettaglio(gruppoId[0], false);
                }
                dettagli.Remove(gruppoId[0]);
                gruppoId.RemoveAt(0);

                //cancello dalla lista principale tutti i riferimenti asegnato a questo idDettaglio
                dettagli.RemoveAll(x => x.idDettaglio == oldIdDettaglio || x.idRiferimento == oldIdDettaglio);
            }

            if (saveChanges)
            {
                Pos.SaveChanges();
            }
        }

        #region Pulizia Promo
        /// <summary>
        /// Funzione utilizzata per rimuovere le promozioni dalle righe di un determinato scontrino
        /// </summary>
        /// <param name="expression">Indica i dettagli che si vogliono considerare per la rimozione delle promozioni</param>
        /// <param name="rimuoviQtaPromozionata">Indica se si vuole oppure no togliere la quantita' associata alla/e promo</param>
        public void RimuoviPromozioniByCondition(Expression<Func<tabDettaglio, bool>> expression, bool rimuoviQtaPromozionata = true)
        {
            // LinqKit starts from the caller's filter, or from a match-all condition when it is
            // null. It then keeps only rows with an active promotion type.
            var condition = PredicateBuilder.New<tabDettaglio>();
            condition = expression != null
                ? condition.And(expression)
                : condition.And(x => true);
            condition = condition.And(x => x.idTipoPromoAttivata > 0 && x.idTipoPromoAttivata > 0);

            var detailsToUpdate = Pos.tabDettaglio.Where(condition);

            // Returns without saving when nothing matches; otherwise the query runs again for the
            // loop, and one SaveChanges at the end stores all the restored rows.
            if (!detailsToUpdate.Any())
            {
                return;
            }

            foreach (var det in detailsToUpdate)
            {
                RimuoviPromozioni(det, rimuoviQtaPromozionata);
            }

            Pos.SaveChanges();
        }

        /// <summary>
        /// Funzione utilizzata per rimuovere le promozioni dalla riga corrente di uno scontrino
        /// <para>Questa non effettua alcuna SaveChanges</para>
        /// </summary>
        /// <param name="det">dettaglio da trattare</param>
        /// <param name="rimuoviQtaPromozionata">Indica se si vuole oppure no togliere la quantità associata alla promo</param>
        protected void RimuoviPromozioni(tabDettaglio det, bool rimuoviQtaPromozionata)
        {
            // Per-warehouse promo stock is given back only when online, for rows flagged as a
            // maximum-quantity promo, and only if the caller asks. The record is matched on
            // warehouse, promo hash, promo id and promo type.
            if (!GlobalSettings.ModalitaOffline && det.isPromoAQtaMax && rimuoviQtaPromozionata)
            {
                var svr = new PromoQtaPerMagazzinoService(this.OptionManagerIdentifier);
                var dettaglioQtaPromoMaxMagazzino = svr.GetByCondition(x => x.idMagazzino == this.idMagazzino
                                                                            && x.idDettaglioPromo == det.idDettaglioPromo
                                                                            && x.IdPromo == det.idPromoAttivata
                                                                            && x.TipoPromo == det.idTipoPromoAttivata)
                                                        .FirstOrDefault();

                if (dettaglioQtaPromoMaxMagazzino != null
                    && det.Quantita.HasValue && det.Quantita > 0)
                {
                    // Subtracts the row's quantity and clamps at zero. For example, 5 used minus a
                    // row of 7 gives 0, not -2. The record is saved through its own service.
                    dettaglioQtaPromoMaxMagazzino.Quantita = dettaglioQtaPromoMaxMagazzino.Quantita - (double)(det.Quantita.HasValue ? det.Quantita.Value : 0.0d);
                    if (dettaglioQtaPromoMaxMagazzino.Quantita <= 0)
                    {
                        dettaglioQtaPromoMaxMagazzino.Quantita = 0;
                    }
                    svr.Update(dettaglioQtaPromoMaxMagazzino);
                }
            }

            det.idTipoPromoAttivata = default(int?);
            det.idPromoAttivata = default(int?);

            // Restores the pre-promo price and discounts saved by SetDettaglio. Null saved values
            // become 0, so a row that never had them recorded ends with price 0.
            det.Prezzo = det.PromoExPrezzo ?? 0.0d;
            det.Sconto1 = det.PromoExSconto1 ?? 0.0d;
            det.Sconto2 = det.PromoExSconto2 ?? 0.0d;
            det.Sconto3 = det.PromoExSconto3 ?? 0.0d;
            det.Sconto4 = det.PromoExSconto4 ?? 0.0d;
            det.idDettaglioPromo = string.Empty;
            det.isPromoAQtaMax = false;
            det.idChiaveUnionePromo = default(int?);

            //// ATTENZIONE! la rimozione delle promozioni, in particolare delle Q.Ta di promo che non rientrano più nel perimetro
            //// deve avvenire -prima- dell'esecuzione di RicalcolaTotale(det); altrimenti il totale si auto-limita automaticamente
            //// perché i calcoli sono fatti in automatico sulle righe che hanno un codice promo e non volutamente sull'intero dettaglio.
            RicalcolaTotale(det);
        }

        /// <summary>
        /// Funzione utilizzata per rilevare la quantità di promozionato che va aggiornato dentro
        /// <para>la tabella [promoQtaPerMagazzino]</para>
        /// </summary>
        /// <param name="expression">condizioni di filtro</param>
        /// <param name="idPromo">indica su quale promo bisogna attuare l'aggiornamento della q.ta promo</param>
        public IEnumerable<DTOQtaPromozionataMagazzino> GetQuantitaDaAggiornareByCondition(Expression<Func<tabDettaglio, bool>> expression, int idPromo, string codicePaniere, EnumeratoriDTO.TipoPromo tipoPromo)
        {
            // Builds the same kind of filter as RimuoviPromozioniByCondition, but restricted to
            // maximum-quantity promo rows. As an iterator, nothing is queried until the result is
            // enumerated, and each enumeration queries again.
            var condition = PredicateBuilder.New<tabDettaglio>();
            condition = expression != null
                ? condition.And(expression)
                : condition.And(x => true);
            condition = condition.And(x => x.isPromoAQtaMax == true);
            var detailsToUpdate = Pos.tabDettaglio.Where(condition)
                                                    .Select(x => new
                                                    {
                                                        HashCode = x.idDettaglioPromo,
                                                        Quantita = x.Quantita
                                                    });

            foreach (var item in detailsToUpdate)
            {
                yield return new DTOQtaPromozionataMagazzino
                {
                    HashSetDettaglio = item.HashCode,
                    Quantita = (item.Quantita ?? 0.0d) * -1.0d, //Notare che qui ci penso io al meno (-)
                    idMagazzino = this.idMagazzino,
                    IdPromo = idPromo,
                    CodicePaniere = codicePaniere,
                    TipoPromo = tipoPromo
                };
            }
        }
        #endregion


        /// <summary>
        /// Funzione utilizzata per visualizzare le promozioni attive del documento.
        /// <para>Non verranno considerati i dettagli che non hanno un codice promo collegato</para>
        /// </summary>
        /// <param name="idTestata">indica la testata dello scontrino attuale</param>
        /// <returns>lista contente le promozioni attive del documento</returns>
        public IQueryable<ConfrontoPromo> GetPromozioniAttive(int idTestata)
        {
            // Groups the receipt's rows that have an active promotion type by promo id and promo
            // hash, adding up their quantities. A null promo id shows as -1. The result is an
            // unexecuted query.
            var query = Pos.tabDettaglio.Where(x => x.IdTestata == idTestata
                                                    && x.idTipoPromoAttivata.HasValue
                                                    && x.idTipoPromoAttivata > 0)
                                        .GroupBy(details => new { details.idPromoAttivata, details.idDettaglioPromo })
                                        .Select(grp => new ConfrontoPromo
                                        {
                                            idTestataPromo = grp.Key.idPromoAttivata ?? -1,
                                            idDettaglioPromo = grp.Key.idDettaglioPromo,
                                            QtaDettaglioPromo = grp.Sum(x => x.Quantita ?? 0.0d)
                                        });

            return query;
        }
        #endregion Metodi
    }
}
