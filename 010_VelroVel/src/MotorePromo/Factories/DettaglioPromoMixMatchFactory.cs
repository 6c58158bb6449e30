/*
 * Maps mix-and-match promotion detail rows to and from DTOOffertaPromozioneDettaglio through the
 * shared entity context. Reads go through InternalGetDettaglio, which turns nullable columns into
 * sentinels (-1 for ids, DateTime.MinValue for the expiry date). InternalSetDettaglioPromo turns
 * those sentinels back, storing an empty barcode or a very old date as null, so a row can make the
 * round trip. The write and bulk-delete methods only set entity states; here only
 * DeleteDettaglioPromo with save set calls SaveChanges, and the rest persists when the caller
 * saves the shared context.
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
    public class DettaglioPromoMixMatchFactory : DettaglioPromoFactory
    {
        public DettaglioPromoMixMatchFactory(VelroVelModelContext context) : base(context) { }
        public override DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata, string idDettaglio)
        {
            // Both the promo id and the detail hash must match; the hash alone is not used as the
            // key.
            tabDettaglioPromoArticoliMixMatch dettaglio = Context.tabDettaglioPromoArticoliMixMatch.FirstOrDefault(x => x.IdPromo == idtestata && x.primaryHash == idDettaglio);
            if (dettaglio == null)
            {
                return null;
            }
            return InternalGetDettaglio(dettaglio);
        }
        /// <summary>
        /// A null article or variant id becomes -1, and a missing expiry, or one on or before 1
        /// January 1950, becomes DateTime.MinValue. PrendiM is read from PrendiN_MixMatch and
        /// PaghiN from PaghiM_MixMatch, which is the same pairing the setter writes back. Every
        /// result carries the fixed type code 7.
        /// </summary>
        private DTOOffertaPromozioneDettaglio InternalGetDettaglio(tabDettaglioPromoArticoliMixMatch x)
        {
            return new DTOOffertaPromozioneDettaglio()
            {
                idArticolo = x.idArticolo ?? -1,
                idVariante1 = x.idVariante1 ?? -1,
                idVariante2 = x.idVariante2 ?? -1,
                idVariante3 = x.idVariante3 ?? -1,
                DataScadenza = x.DataScadenza == null || x.DataScadenza.Value <= DateTime.Parse("01/01/1950") ? DateTime.MinValue : x.DataScadenza.Value,
                barcode = x.Barcode,
                PrendiM = x.PrendiN_MixMatch,
                PaghiN = x.PaghiM_MixMatch,
                CodicePaniere = x.CodiceGruppo_MixMatch,
                primaryHash = x.primaryHash,
                idTipoPromo = 7,
                QuantitaMassima = x.QuantitaMassima,
                idPromo = x.IdPromo
            };
        }
        /// <summary>
        /// Upserts one row. A row matching promo, basket code and hash is updated. Otherwise a new
        /// row is added with a fresh id, which is copied into dati.primaryHash so the caller learns
        /// it. Only entity states change here; nothing is saved.
        /// </summary>
        protected override void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio, string codicepaniere)
        {
            tabDettaglioPromoArticoliMixMatch det = Context.tabDettaglioPromoArticoliMixMatch.FirstOrDefault(x => x.IdPromo == idTestata && x.CodiceGruppo_MixMatch == codicepaniere && x.primaryHash == idDettaglio);
            if (det == null)
            {
                det = new tabDettaglioPromoArticoliMixMatch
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
            // An empty barcode is stored as null, which the string.IsNullOrEmpty test in the
            // Barcode filter of GetMatches treats as a wildcard.
            det.Barcode = string.IsNullOrEmpty(dati.barcode) ? null : dati.barcode;
            det.idArticolo = dati.idArticolo;
            // Dates 18250 days (about 50 years) or more in the past are stored as null. So a DTO
            // read back with DateTime.MinValue is saved as null again, not as that date.
            det.DataScadenza = (DateTime.Now - dati.DataScadenza).TotalDays >= 18250 ? (DateTime?)null : dati.DataScadenza;
            det.IdPromo = idTestata;
            det.idVariante1 = dati.idVariante1;
            det.idVariante2 = dati.idVariante2;
            det.idVariante3 = dati.idVariante3;
            // The basket comes from the codicepaniere argument, not from dati.CodicePaniere.
            det.CodiceGruppo_MixMatch = codicepaniere;
            det.PaghiM_MixMatch = (int)dati.PaghiN;
            det.PrendiN_MixMatch = (int)dati.PrendiM;
            det.QuantitaMassima = dati.QuantitaMassima;              
        }

        /// <summary>
        /// Yields lazily: the query runs only when the caller enumerates, and each row is mapped as
        /// it streams.
        /// </summary>
        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata, string codicePaniere)
        {
            IQueryable<tabDettaglioPromoArticoliMixMatch> dettagli = Context.tabDettaglioPromoArticoliMixMatch.Where(x => x.IdPromo == idTestata && x.CodiceGruppo_MixMatch == codicePaniere);
            foreach (var dettaglio in dettagli)
            {
                yield return InternalGetDettaglio(dettaglio);
            }
        }

        /// <summary>
        /// Returns a deferred query of the distinct basket codes found among the promo's rows.
        /// </summary>
        public override IEnumerable<string> GetPanieri(int idTestata)
        {
            var panieri = Context.tabDettaglioPromoArticoliMixMatch.Where(x => x.IdPromo == idTestata).Select(x => x.CodiceGruppo_MixMatch).Distinct();
            return panieri;
        }

        /// <summary>
        /// Returns false when no row matches promo and hash. With save false, the deletion waits
        /// for the caller's SaveChanges.
        /// </summary>
        public override bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save)
        {
            tabDettaglioPromoArticoliMixMatch det = Context.tabDettaglioPromoArticoliMixMatch.FirstOrDefault(x => x.primaryHash == idDettaglio && x.IdPromo == idTestata);

            if (det != null)
            {              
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
        /// Finds the promo's rows that apply to the given DTO, with the filter chosen by
        /// dati.TipoApplicazione. In every case the article and all three variant ids must be
        /// non-null and equal to the DTO's, so a row with any null variant never matches.
        /// </summary>
        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetMatches(DTOOffertaPromozioneDettaglio dati, int idTestata)
        {
            IEnumerable<tabDettaglioPromoArticoliMixMatch> items;
            switch (dati.TipoApplicazione)
            {
                // A row matches when its barcode equals the DTO's or is empty. Its expiry must
                // either equal the DTO's, or be null while the DTO's expiry is before DateZero.
                case TipoApplicazionePromo.Barcode:
                    items = Context.tabDettaglioPromoArticoliMixMatch.Where(x => x.IdPromo == idTestata
                        && (x.Barcode == dati.barcode || string.IsNullOrEmpty(x.Barcode))
                        && (!x.DataScadenza.HasValue && dati.DataScadenza < DateZero || x.DataScadenza.Value == dati.DataScadenza)
                        && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3));
                    break;
                // Expiry is optional on the row side: a null or pre-DateZero row expiry matches
                // any DTO expiry.
                case TipoApplicazionePromo.ArticoloScadenza:
                    items = Context.tabDettaglioPromoArticoliMixMatch.Where(x => x.IdPromo == idTestata
                           && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3)
                           && ((x.DataScadenza.HasValue && x.DataScadenza.Value == dati.DataScadenza) || !x.DataScadenza.HasValue || x.DataScadenza.Value < DateZero));
                    break;
                // Only the article and variants are compared; barcode and expiry are ignored.
                case TipoApplicazionePromo.ArticoloVariante:
                    items = Context.tabDettaglioPromoArticoliMixMatch.Where(x => x.IdPromo == idTestata
                           && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3));
                    break;
                // Any other application type is rejected with an exception.
                default:
                    throw new NotImplementedException("Va implementato il filtro per tipo di applicazione");
            }

            // items is typed IEnumerable, so this Select runs in memory on the query results,
            // which is what lets the private mapper be passed as a method group.
            return items.Select(InternalGetDettaglio);
        }

        /// <summary>
        /// Marks every row of the promo as deleted without saving; states are changed while the
        /// query is being enumerated.
        /// </summary>
        public override void DeleteDettagliPromo(int idTestata)
        {
            foreach (var item in Context.tabDettaglioPromoArticoliMixMatch.Where(x => x.IdPromo == idTestata))
            {
                Context.Entry(item).State = EntityState.Deleted;
            }
        }
    }
}
