/*
 * Maps rows of tabDettaglioPromoQpiuNPezzi to DTOOffertaPromozioneDettaglio and back for the
 * PromoQPiuSuNPezzi promotion type, through the inherited Context. Each row belongs to a promo
 * header (IdPromo) and a basket code (CodicePaniere). The maximum quantity is kept in a separate
 * tabDettaglioPromoNPezziQuantita row, one per promo and basket, while the minimum quantity is
 * copied onto every row of the basket. Reads go through internalGetDettaglio, which fills defaults
 * for missing values. InternalSetDettaglioPromo only sets entity states, so a later SaveChanges is
 * needed; DeleteDettagliPromo saves at once, and DeleteDettaglioPromo saves only when asked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.MotorePromo.Factories
{
    /// <summary>
    /// Detail factory whose rows are tabDettaglioPromoQpiuNPezzi entities. It works through the
    /// inherited Context, newId and DateZero.
    /// </summary>
    public class DettaglioPromoQPiuNPezziFactory : DettaglioPromoFactory
    {
        public DettaglioPromoQPiuNPezziFactory(VelroVelModelContext context) : base(context)
        {
        }

        /// <summary>
        /// Looks the row up by both hash and promo id, so a hash that belongs to another promo
        /// gives null instead of that promo's detail.
        /// </summary>
        public override DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata, string idDettaglio)
        {
            tabDettaglioPromoQpiuNPezzi dettaglioDb = Context.tabDettaglioPromoQpiuNPezzi.FirstOrDefault(x => x.primaryHash == idDettaglio && x.IdPromo == idtestata);
            if (dettaglioDb == null)
                return null;
            return internalGetDettaglio(dettaglioDb);
        }

        /// <summary>
        /// Null article and variant ids become -1. A missing expiry, or one not after 1 January
        /// 1950, becomes DateTime.MinValue. The maximum quantity comes from the linked quantity
        /// row, or 0 when there is none. Discount and imposed price are rounded to two decimals, so
        /// 12.3456 becomes 12.35.
        /// </summary>
        private DTOOffertaPromozioneDettaglio internalGetDettaglio(tabDettaglioPromoQpiuNPezzi x)
        {
            DTOOffertaPromozioneDettaglio retVal = new DTOOffertaPromozioneDettaglio
            {
                idArticolo = x.idArticolo ?? -1,
                idVariante1 = x.idVariante1 ?? -1,
                idVariante2 = x.idVariante2 ?? -1,
                idVariante3 = x.idVariante3 ?? -1,
                DataScadenza = x.DataScadenza != null && x.DataScadenza.Value > DateTime.Parse("01/01/1950") ? x.DataScadenza.Value : DateTime.MinValue,
                barcode = x.Barcode,
                CodicePaniere = x.CodicePaniere,
                primaryHash = x.primaryHash,
                idTipoPromo = (int)EnumeratoriDTO.TipoPromo.PromoQPiuSuNPezzi,
                QuantitaMassima = x.tabDettaglioPromoNPezziQuantita?.QuantitaMassima ?? 0,
                idPromo = x.IdPromo,
                ScontoPercentuale = Math.Round(x.Sconto, 2),
                PrezzoImposto = Math.Round(x.NuovoPrezzo, 2),
                PrendiM = x.QuantitaMinima,
            };
            return retVal;
        }

        /// <summary>
        /// Upserts one row matched by promo and hash. A new row gets a fresh hash from newId, and
        /// that hash is written back into dati.primaryHash so the caller learns it. Nothing is
        /// saved here; only entity states are set, ready for the caller's SaveChanges.
        /// </summary>
        protected override void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio, string codicepaniere)
        {
            tabDettaglioPromoQpiuNPezzi det = Context.tabDettaglioPromoQpiuNPezzi.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
            if (det == null)
            {
                det = new tabDettaglioPromoQpiuNPezzi();
                det.primaryHash = newId();
                dati.primaryHash = det.primaryHash;
                Context.Entry(det).State = System.Data.Entity.EntityState.Added;
            }
            else
            {
                Context.Entry(det).State = System.Data.Entity.EntityState.Modified;
            }
            det.DataAgg = DateTime.Now;
            // An empty barcode is stored as null, which the GetMatches barcode filter treats the
            // same as an empty one.
            det.Barcode = String.IsNullOrEmpty(dati.barcode) ? null : dati.barcode;
            det.idArticolo = dati.idArticolo;
            // A date at most 18250 days (50 years of 365 days) in the past, or any future date, is
            // kept. DateTime.MinValue lies far beyond that limit and is stored as null, which
            // internalGetDettaglio turns back into MinValue.
            det.DataScadenza = (DateTime.Now - dati.DataScadenza).TotalDays < 18250d ? dati.DataScadenza : (DateTime?)null;
            det.IdPromo = idTestata;
            det.idVariante1 = dati.idVariante1;
            det.idVariante2 = dati.idVariante2;
            det.idVariante3 = dati.idVariante3;
            det.Sconto = dati.ScontoPercentuale;
            det.NuovoPrezzo = dati.PrezzoImposto;
            det.CodicePaniere = dati.CodicePaniere;
            det.QuantitaMinima = dati.PrendiM;
            // The quantity row is keyed by promo and basket code, so all detail rows of one basket
            // share a single QuantitaMassima. It is created here when the first detail of a basket
            // is saved.
            var quantita = Context.tabDettaglioPromoNPezziQuantita.FirstOrDefault(x => x.IdPromo == det.IdPromo && x.codicePaniere == det.CodicePaniere);
            if(quantita == null)
            {
                quantita = new tabDettaglioPromoNPezziQuantita();
                quantita.codicePaniere = dati.CodicePaniere;
                Context.Entry(quantita).State = System.Data.Entity.EntityState.Added;
                quantita.IdPromo = det.IdPromo;
            }
            else
            {
                Context.Entry(quantita).State = System.Data.Entity.EntityState.Modified;
            }
            quantita.QuantitaMassima = Convert.ToInt32(dati.QuantitaMassima);
            // Every row with the same basket code, whatever its IdPromo, gets the new minimum
            // quantity, so one edit keeps PrendiM equal across the basket.
            foreach(var preesistente in Context.tabDettaglioPromoQpiuNPezzi.Where(x => x.CodicePaniere == det.CodicePaniere))
            {
                preesistente.QuantitaMinima = dati.PrendiM;
                Context.Entry(preesistente).State = System.Data.Entity.EntityState.Modified;
            }
        }

        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata, string codicePaniere)
        {
            // Each yielded item runs a second lookup through GetDettaglio, after the lines are read.
            var elements = Context.tabDettaglioPromoQpiuNPezzi.Where(x => x.IdPromo == idTestata && codicePaniere == x.CodicePaniere);
            // ToList reads every row first, so the lookups made by GetDettaglio don't start while
            // this query's reader is still open.
            foreach (var e in elements.ToList())
            {
                yield return GetDettaglio(idTestata, e.primaryHash);
            }
        }

        public override IEnumerable<string> GetPanieri(int idTestata)
        {
            // Returns a deferred query of the promo's distinct basket codes; it runs only when the
            // caller enumerates it.
            return Context.tabDettaglioPromoQpiuNPezzi.Where(x => x.IdPromo == idTestata).Select(x => x.CodicePaniere).Distinct();
        }

        /// <summary>
        /// Marks the matching row deleted and returns true, or returns false when no row matches.
        /// With save false, the deletion waits for the caller's SaveChanges.
        /// </summary>
        public override bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save)
        {
            var dettaglio = Context.tabDettaglioPromoQpiuNPezzi.FirstOrDefault(x => x.primaryHash == idDettaglio && x.IdPromo == idTestata);
            if(dettaglio != null)
            {
                // The shared quantity row is removed only when no other row, in any promo, carries
                // the same basket code. Deleting the last detail of a basket therefore also drops
                // its QuantitaMassima.
                if(!Context.tabDettaglioPromoQpiuNPezzi.Any(x => x.CodicePaniere == dettaglio.CodicePaniere && x.primaryHash != dettaglio.primaryHash))
                {
                    Context.Entry(dettaglio.tabDettaglioPromoNPezziQuantita).State = System.Data.Entity.EntityState.Deleted;
                }
                Context.Entry(dettaglio).State = System.Data.Entity.EntityState.Deleted;
                if (save)
                    Context.SaveChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds rows of the promo that match dati under the rule chosen by dati.TipoApplicazione.
        /// Every rule needs the article and all three variant ids to be present and equal. A stored
        /// null therefore never matches, while a stored -1 matches an input of -1.
        /// </summary>
        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetMatches(DTOOffertaPromozioneDettaglio dati, int idTestata)
        {
            IEnumerable<tabDettaglioPromoQpiuNPezzi> result;
            switch (dati.TipoApplicazione)
            {
                case EnumeratoriDTO.TipoApplicazionePromo.Barcode:
                    // The row's barcode must equal dati.barcode or be empty. Its expiry must equal
                    // dati.DataScadenza, or be missing while dati.DataScadenza is before DateZero.
                    result = Context.tabDettaglioPromoQpiuNPezzi.Where(x => x.IdPromo == idTestata && (x.Barcode == dati.barcode || String.IsNullOrEmpty(x.Barcode)) && ((!x.DataScadenza.HasValue && dati.DataScadenza < DateZero) || x.DataScadenza.Value == dati.DataScadenza) && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3));
                    break;
                case EnumeratoriDTO.TipoApplicazionePromo.ArticoloScadenza:
                    // A row with no expiry, or one before DateZero, matches any input date;
                    // otherwise its expiry must equal dati.DataScadenza.
                    result = Context.tabDettaglioPromoQpiuNPezzi.Where(x => x.IdPromo == idTestata && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3) && ((x.DataScadenza.HasValue && x.DataScadenza.Value == dati.DataScadenza) || !x.DataScadenza.HasValue || x.DataScadenza.Value < DateZero));
                    break;
                case EnumeratoriDTO.TipoApplicazionePromo.ArticoloVariante:
                    // Barcode and expiry are ignored here; only article and variants count.
                    result = Context.tabDettaglioPromoQpiuNPezzi.Where(x => x.IdPromo == idTestata && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3));
                    break;
                default:
                    throw new NotImplementedException("Va implementato il filtro per tipo di applicazione");
            }
            // Deferred: rows are converted by internalGetDettaglio only as the caller enumerates
            // the result.
            return result.Select(internalGetDettaglio);
        }

        public override void DeleteDettagliPromo(int idTestata)
        {
            // ToList loads the rows before their states change. Each row and its quantity row are
            // marked deleted and then saved at once.
            foreach (var item in Context.tabDettaglioPromoQpiuNPezzi.Where(x => x.IdPromo == idTestata).ToList())
            {
                Context.Entry(item).State = System.Data.Entity.EntityState.Deleted;
                if(item.tabDettaglioPromoNPezziQuantita != null)
                {
                    Context.Entry(item.tabDettaglioPromoNPezziQuantita).State = System.Data.Entity.EntityState.Deleted;
                }
            }
            Context.SaveChanges();
        }
    }
}
