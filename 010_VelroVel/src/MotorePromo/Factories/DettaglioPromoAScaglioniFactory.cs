/*
 * Stores and reads the details of tiered ("a scaglioni") promotions in tabDettaglioPromoScaglioni.
 * Each detail links to a tabDettaglioPromoNPezziQuantita row that is shared by all details with
 * the same promo and basket code and holds the basket's maximum quantity. Tier rows in
 * tabDettaglioScaglioni are keyed by promo and basket as well. Deleting removes the quantity and
 * tier rows along with the basket's last detail. All work goes through the shared Context, and
 * only the delete methods call SaveChanges.
 */
namespace VelroVel.MotorePromo.Factories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VelroVel.DTO;
    using static VelroVel.DTO.EnumeratoriDTO;
    using VelroVel.ORM;
    using System.Data.Entity;

    public class DettaglioPromoAScaglioniFactory : DettaglioPromoFactory
    {
        public DettaglioPromoAScaglioniFactory(VelroVelModelContext context) : base(context) { }

        public override DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata, string idDettaglio)
        {
            var dettaglio = Context.tabDettaglioPromoScaglioni.FirstOrDefault(x => x.primaryHash == idDettaglio && x.IdPromo == idtestata);

            if (dettaglio == null)
                return null;

            return internalGetDettaglio(dettaglio);
        }
        /// <summary>
        /// Nullable ids become -1. Expiry uses the same 1950 cut-off as the 1xP factory. The
        /// maximum quantity is read from the linked basket quantity row, or 0 when there is none.
        /// </summary>
        private DTOOffertaPromozioneDettaglio internalGetDettaglio(tabDettaglioPromoScaglioni x)
        {
            var temp = new DTOOffertaPromozioneDettaglio();
            temp.idArticolo = x.idArticolo ?? -1;
            temp.idVariante1 = x.idVariante1 ?? -1;
            temp.idVariante2 = x.idVariante2 ?? -1;
            temp.idVariante3 = x.idVariante3 ?? -1;
            temp.DataScadenza = x.DataScadenza != null && x.DataScadenza.Value > DateTime.Parse("01/01/1950") ? x.DataScadenza.Value : DateTime.MinValue;
            temp.barcode = x.Barcode;
            temp.CodicePaniere = x.CodicePaniere;
            temp.primaryHash = x.primaryHash;
            temp.idTipoPromo = (int)EnumeratoriDTO.TipoPromo.PromoAScaglioni;
            temp.QuantitaMassima = x.tabDettaglioPromoNPezziQuantita?.QuantitaMassima ?? 0;
            temp.idPromo = x.IdPromo;
            return temp;
        }

        protected override void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio, string codicepaniere)
        {
            // A detail is identified by promo id plus hash. If none is found, a new row with a
            // freshly generated hash is added, and the hash is copied back into dati.
            var det = Context.tabDettaglioPromoScaglioni.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);

            if (det == null)
            {
                det = new tabDettaglioPromoScaglioni();
                det.primaryHash = newId();
                dati.primaryHash = det.primaryHash;
                Context.Entry(det).State = EntityState.Added;
            }
            else
            {
                Context.Entry(det).State = EntityState.Modified;
            }

            det.DataAgg = DateTime.Now;
            det.Barcode = string.IsNullOrEmpty(dati.barcode) ? null : dati.barcode; //utilizzo null per non sporcare concetto chiave univoco
            det.idArticolo = dati.idArticolo;
            // A date 50 or more years in the past, such as DateTime.MinValue, is stored as null
            // ("no expiry").
            det.DataScadenza = DateTime.Now.Subtract(dati.DataScadenza).TotalDays >= 50 * 365 ? (DateTime?)null : dati.DataScadenza;
            det.IdPromo = idTestata;
            det.idVariante1 = dati.idVariante1;
            det.idVariante2 = dati.idVariante2;
            det.idVariante3 = dati.idVariante3;
            // The basket code is taken from dati.CodicePaniere rather than from the codicepaniere
            // argument.
            det.CodicePaniere = dati.CodicePaniere;

            // Runs after IdPromo and CodicePaniere are set on det, because the lookup reads them.
            // The quantity row is per promo and basket, so saving one detail changes the maximum
            // for every detail in that basket.
            var q = Context.tabDettaglioPromoNPezziQuantita.FirstOrDefault(x => x.IdPromo == det.IdPromo && x.codicePaniere == det.CodicePaniere);

            if (q == null)
            {
                q = new tabDettaglioPromoNPezziQuantita();
                q.codicePaniere = dati.CodicePaniere;
                Context.Entry(q).State = EntityState.Added;
                q.IdPromo = det.IdPromo;
            }
            else
            {
                Context.Entry(q).State = EntityState.Modified;
            }

            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5 becomes 2
            // and 3.5 becomes 4.
            q.QuantitaMassima = Convert.ToInt32(dati.QuantitaMassima);
            q.DataAgg = DateTime.Now;
        }

        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata, string codicePaniere)
        {
            // The basket code must match exactly, unlike the 1xP version, where an empty code
            // returns everything.
            var dettaglio = Context.tabDettaglioPromoScaglioni.Where(x => x.IdPromo == idTestata && codicePaniere == x.CodicePaniere);
            // The rows are materialized first, and each is then reloaded via GetDettaglio, which
            // costs one query per detail.
            foreach (var d in dettaglio.ToList())
            {
                yield return GetDettaglio(idTestata, d.primaryHash);
            }
        }

        public override IEnumerable<string> GetPanieri(int idTestata)
        {
            return Context.tabDettaglioPromoScaglioni.Where(x => x.IdPromo == idTestata).Select(x => x.CodicePaniere).Distinct();
        }

        public override bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save)
        {
            var dettaglio = Context.tabDettaglioPromoScaglioni.FirstOrDefault(x => x.primaryHash == idDettaglio && x.IdPromo == idTestata);

            if (dettaglio != null)
            {
                // If no other detail row with this basket code exists, the basket's tier rows and
                // its shared quantity row are deleted too. The check filters only on basket and
                // hash, so rows of other promos with the same code count as well.
                if (!Context.tabDettaglioPromoScaglioni.Any(x => x.CodicePaniere == dettaglio.CodicePaniere && x.primaryHash != dettaglio.primaryHash))
                {
                    var qtypz = Context.tabDettaglioScaglioni.Where(x => x.CodicePaniere == dettaglio.CodicePaniere && x.IdPromo == dettaglio.IdPromo);

                    foreach (var pz in qtypz)
                    {
                        Context.Entry(pz).State = EntityState.Deleted;
                    }

                    Context.Entry(dettaglio.tabDettaglioPromoNPezziQuantita).State = EntityState.Deleted;
                }

                Context.Entry(dettaglio).State = EntityState.Deleted;
                // With save=false the deletions stay pending in the context for the caller to
                // commit; true is returned either way.
                if (save)
                {
                    Context.SaveChanges();
                }
                return true;
            }
            return false;
        }

        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetMatches(DTOOffertaPromozioneDettaglio dati, int idTestata)
        {

            // Typed as IEnumerable so that the final Select maps the SQL-filtered rows in memory
            // with the private method.
            IEnumerable<tabDettaglioPromoScaglioni> q;
            switch (dati.TipoApplicazione)
            {
                case TipoApplicazionePromo.Barcode:
                    // The barcode must match, or the row must have none. Article and the three
                    // variants must be non-null and equal. Expiry must be equal, or the row has
                    // none and the requested date is strictly before DateZero.
                    q = Context.tabDettaglioPromoScaglioni.Where(
                        x => x.IdPromo == idTestata
                                && (x.Barcode == dati.barcode || string.IsNullOrEmpty(x.Barcode))
                                && (!x.DataScadenza.HasValue && dati.DataScadenza < DateZero || x.DataScadenza.Value == dati.DataScadenza)
                                && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo
                                    && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1
                                    && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2
                                    && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3));
                    break;
                case TipoApplicazionePromo.ArticoloScadenza:
                    // The row's expiry must be equal to the requested one. A row with no expiry,
                    // or with one earlier than DateZero, matches any date.
                    q = Context.tabDettaglioPromoScaglioni.Where(
                        x => x.IdPromo == idTestata
                              && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo
                                     && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1
                                     && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2
                                     && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3)
                              && ((x.DataScadenza.HasValue && x.DataScadenza.Value == dati.DataScadenza) || !x.DataScadenza.HasValue || x.DataScadenza.Value < DateZero)
                              );
                    break;
                case TipoApplicazionePromo.ArticoloVariante:
                    // Only article and variants are compared; barcode and expiry are ignored.
                    q = Context.tabDettaglioPromoScaglioni.Where(
                      x => x.IdPromo == idTestata
                              && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo
                                     && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1
                                     && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2
                                     && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3)
                              );
                    break;

                default:
                    throw new NotImplementedException("Va implementato il filtro per tipo di applicazione");
            }

            return q.Select(internalGetDettaglio);
        }

        public override void DeleteDettagliPromo(int idTestata)
        {
            var j = Context.tabDettaglioPromoScaglioni.Where(x => x.IdPromo == idTestata);

            // The details are loaded into a list before their states are changed. Each detail's
            // linked quantity row is deleted with it when present.
            foreach (var d in j.ToList())
            {
                Context.Entry(d).State = EntityState.Deleted;
                if (d.tabDettaglioPromoNPezziQuantita != null)
                {
                    Context.Entry(d.tabDettaglioPromoNPezziQuantita).State = EntityState.Deleted;
                }
            }

            // The tier rows of the promo are removed as well, and one SaveChanges commits all the
            // deletions together.
            var s = Context.tabDettaglioScaglioni.Where(x => x.IdPromo == idTestata);

            foreach (var pzi in s)
            {
                Context.Entry(pzi).State = EntityState.Deleted;
            }

            Context.SaveChanges();
        }
    }
}
