/*
 * Maps N-pieces promotion detail rows to and from DTOOffertaPromozioneDettaglio, together with a
 * companion quantity row keyed by promo and basket code. internalGetDettaglio reads the maximum
 * quantity from that companion row through the detail's navigation property.
 * InternalSetDettaglioPromo upserts both the detail and its companion, but only sets entity
 * states. Deleting a single detail also removes the companion once no other detail row carries the
 * same basket code. DeleteDettagliPromo always saves, and DeleteDettaglioPromo saves when asked.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using LinqKit;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace VelroVel.MotorePromo.Factories
{
    public class DettaglioPromoNPezziFactory : DettaglioPromoFactory
    {
        public DettaglioPromoNPezziFactory(VelroVelModelContext context) : base(context) { }
        public override DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata, string idDettaglio)
        {
            // Both the hash and the promo id must match for a row to be returned.
            tabDettaglioPromoNPezzi dettaglio = Context.tabDettaglioPromoNPezzi.FirstOrDefault(x => x.primaryHash == idDettaglio && x.IdPromo == idtestata);
            if (dettaglio == null)
            {
                return null;
            }
            return internalGetDettaglio(dettaglio);
        }
        /// <summary>
        /// Applies the same sentinels as the mix-and-match mapper: -1 for null ids, and
        /// DateTime.MinValue for a missing or pre-1950 expiry. Every result carries the fixed type
        /// code 9. QuantitaMassima is 0 when no companion row is linked. Discount and imposed price
        /// are rounded to two decimals with Math.Round's default midpoint-to-even rule.
        /// </summary>
        private DTOOffertaPromozioneDettaglio internalGetDettaglio(tabDettaglioPromoNPezzi x)
        {
            return new DTOOffertaPromozioneDettaglio()
            {
                idArticolo = x.idArticolo ?? -1,
                idVariante1 = x.idVariante1 ?? -1,
                idVariante2 = x.idVariante2 ?? -1,
                idVariante3 = x.idVariante3 ?? -1,
                DataScadenza = x.DataScadenza == null || x.DataScadenza.Value <= DateTime.Parse("01/01/1950") ? DateTime.MinValue : x.DataScadenza.Value,
                barcode = x.Barcode,
                CodicePaniere = x.CodicePaniere,
                primaryHash = x.primaryHash,
                idTipoPromo = 9,
                QuantitaMassima = x.tabDettaglioPromoNPezziQuantita?.QuantitaMassima ?? 0,
                idPromo = x.IdPromo,
                ScontoPercentuale = Math.Round(x.Sconto, 2),
                PrezzoImposto = Math.Round(x.NuovoPrezzo, 2)
            };
        }
        /// <summary>
        /// Upserts by promo and hash only. The basket code is taken from dati.CodicePaniere, and
        /// the codicepaniere argument is not read. A new row gets a fresh id, which is copied back
        /// to dati.primaryHash.
        /// </summary>
        protected override void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio, string codicepaniere)
        {
            tabDettaglioPromoNPezzi det = Context.tabDettaglioPromoNPezzi.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
            if (det == null)
            {
                det = new tabDettaglioPromoNPezzi
                {
                    primaryHash = this.newId()
                };
                dati.primaryHash = det.primaryHash;
                Context.Entry(det).State = System.Data.Entity.EntityState.Added;
            }
            else
            {
                Context.Entry(det).State = System.Data.Entity.EntityState.Modified;
            }

            det.DataAgg = DateTime.Now;
            // An empty barcode is stored as null, so the Barcode filter in GetMatches treats it as
            // a wildcard.
            det.Barcode = string.IsNullOrEmpty(dati.barcode) ? null : dati.barcode;
            det.idArticolo = dati.idArticolo;
            // Uses the same 18250-day cutoff as the mix-and-match setter, so DateTime.MinValue
            // from the mapper is written back as null.
            det.DataScadenza = (DateTime.Now - dati.DataScadenza).TotalDays >= 18250 ? (DateTime?)null : dati.DataScadenza;
            det.IdPromo = idTestata;
            det.idVariante1 = dati.idVariante1;
            det.idVariante2 = dati.idVariante2;
            det.idVariante3 = dati.idVariante3;
            det.Sconto = dati.ScontoPercentuale;
            det.NuovoPrezzo = dati.PrezzoImposto;
            det.CodicePaniere = dati.CodicePaniere;

            // The maximum quantity is kept once per promo and basket code. Every detail in the
            // same basket shares it, and each call overwrites it, so the last write wins.
            tabDettaglioPromoNPezziQuantita quantita = Context.tabDettaglioPromoNPezziQuantita.FirstOrDefault(x => x.IdPromo == det.IdPromo && x.codicePaniere == det.CodicePaniere);
            if (quantita == null)
            {
                // If no companion exists yet, one is created and marked Added. Its IdPromo is
                // assigned afterwards, while the entity is still only tracked and not yet saved.
                quantita = new tabDettaglioPromoNPezziQuantita
                {
                    codicePaniere = dati.CodicePaniere
                };
                Context.Entry(quantita).State = System.Data.Entity.EntityState.Added;
                quantita.IdPromo = det.IdPromo;
            }
            else
            {
                Context.Entry(quantita).State = System.Data.Entity.EntityState.Modified;
            }
            quantita.QuantitaMassima = Convert.ToInt32(dati.QuantitaMassima);
        }

        /// <summary>
        /// The rows are materialised first, then each one is reloaded through GetDettaglio, which
        /// runs one more query per detail.
        /// </summary>
        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata, string codicePaniere)
        {
            IQueryable<tabDettaglioPromoNPezzi> dettagli = Context.tabDettaglioPromoNPezzi.Where(x => x.IdPromo == idTestata && x.CodicePaniere == codicePaniere);
            foreach (var dettaglio in dettagli.ToList())
            {
                yield return GetDettaglio(idTestata, dettaglio.primaryHash);
            }
        }

        /// <summary>
        /// Returns a deferred query of the distinct basket codes found among the promo's rows.
        /// </summary>
        public override IEnumerable<string> GetPanieri(int idTestata)
        {
            var panieri = Context.tabDettaglioPromoNPezzi.Where(x => x.IdPromo == idTestata).Select(x => x.CodicePaniere).Distinct();
            return panieri;
        }

        /// <summary>
        /// Returns false when no row matches promo and hash. The deletion is saved only when save
        /// is true.
        /// </summary>
        public override bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save)
        {
            tabDettaglioPromoNPezzi det = Context.tabDettaglioPromoNPezzi.FirstOrDefault(x => x.primaryHash == idDettaglio && x.IdPromo == idTestata);

            if (det != null)
            {
                // The check looks for any other row with the same basket code, whatever its
                // IdPromo. Only if none exists is the companion quantity row, reached through the
                // navigation property, deleted as well.
                if (!Context.tabDettaglioPromoNPezzi.Any(x => x.CodicePaniere == det.CodicePaniere && x.primaryHash != det.primaryHash))
                {
                    Context.Entry(det.tabDettaglioPromoNPezziQuantita).State = System.Data.Entity.EntityState.Deleted;
                }
                Context.Entry(det).State = System.Data.Entity.EntityState.Deleted;
                if (save)
                {
                    Context.SaveChanges();
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Applies the same three matching rules as the mix-and-match factory, but to this table.
        /// In every case the article and all three variant ids must be non-null and equal to the
        /// DTO's.
        /// </summary>
        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetMatches(DTOOffertaPromozioneDettaglio dati, int idTestata)
        {
            IEnumerable<tabDettaglioPromoNPezzi> items;
            switch (dati.TipoApplicazione)
            {
                // The barcode must be equal or empty on the row. The expiry must be equal, or null
                // on the row while the DTO's expiry is before DateZero.
                case TipoApplicazionePromo.Barcode:
                    items = Context.tabDettaglioPromoNPezzi.Where(x => x.IdPromo == idTestata
                        && (x.Barcode == dati.barcode || string.IsNullOrEmpty(x.Barcode))
                        && (!x.DataScadenza.HasValue && dati.DataScadenza < DateZero || x.DataScadenza.Value == dati.DataScadenza)
                        && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3));
                    break;
                // A null or pre-DateZero row expiry matches any DTO expiry.
                case TipoApplicazionePromo.ArticoloScadenza:
                    items = Context.tabDettaglioPromoNPezzi.Where(x => x.IdPromo == idTestata
                           && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3)
                           && ((x.DataScadenza.HasValue && x.DataScadenza.Value == dati.DataScadenza) || !x.DataScadenza.HasValue || x.DataScadenza.Value < DateZero));
                    break;
                // Only the article and variants are compared.
                case TipoApplicazionePromo.ArticoloVariante:
                    items = Context.tabDettaglioPromoNPezzi.Where(x => x.IdPromo == idTestata
                           && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3));
                    break;
                // Any other application type is rejected with an exception.
                default:
                    throw new NotImplementedException("Va implementato il filtro per tipo di applicazione");
            }

            // items is typed IEnumerable, so the mapping runs in memory after the query has been
            // executed.
            return items.Select(internalGetDettaglio);
        }

        /// <summary>
        /// Rows are materialised before their states change. For each detail, the linked quantity
        /// row, if any, is also marked deleted. Everything is saved here at once, unlike the
        /// mix-and-match version.
        /// </summary>
        public override void DeleteDettagliPromo(int idTestata)
        {
            foreach (var item in Context.tabDettaglioPromoNPezzi.Where(x => x.IdPromo == idTestata).ToList())
            {
                Context.Entry(item).State = EntityState.Deleted;
                // Several details can share one quantity row, so the same entity may be marked
                // Deleted more than once.
                if(item.tabDettaglioPromoNPezziQuantita != null)
                    Context.Entry(item.tabDettaglioPromoNPezziQuantita).State = EntityState.Deleted;
            }
            Context.SaveChanges();
        }
    }
}
