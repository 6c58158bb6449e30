/*
 * Stores and reads the detail rows of 1xP promotions in the tabDettaglioPromoArticoli1xP table and
 * converts each row to and from DTOOffertaPromozioneDettaglio. Every lookup is scoped by promo
 * header id (IdPromo), and single rows are found by their primaryHash. Writes only set entity
 * states on the shared Context; DeleteDettaglioPromo with save=true and DeleteDettagliPromo call
 * SaveChanges, so other changes must be committed by the caller. Reads go through
 * InternalgetDettaglioPromo, which turns stored nulls back into the sentinel values the DTO uses.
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

    public class DettaglioPromo1xPFactory : DettaglioPromoFactory
    {
        public DettaglioPromo1xPFactory(VelroVelModelContext context) : base(context) { }

        public override DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata, string idDettaglio)
        {
            // Both the promo id and the hash must match, so a hash belonging to another promo
            // gives null.
            var subject = Context.tabDettaglioPromoArticoli1xP.FirstOrDefault(x => x.IdPromo == idtestata && x.primaryHash == idDettaglio);

            if (subject == null)
                return null;
            return InternalgetDettaglioPromo(subject);
        }

        protected override void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio, string codicePaniere)
        {
            var subject = Context.tabDettaglioPromoArticoli1xP.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
            // No row yet means an insert: a new hash is generated and written back into dati so
            // the caller learns the key of the new row.
            if (subject == null)
            {
                subject = new tabDettaglioPromoArticoli1xP();
                subject.primaryHash = newId();
                dati.primaryHash = subject.primaryHash;
                Context.Entry(subject).State = EntityState.Added;
            }
            else
            {
                Context.Entry(subject).State = EntityState.Modified;
            }

            subject.CodiceGruppoP = codicePaniere;
            subject.Barcode = string.IsNullOrEmpty(dati.barcode) ? null : dati.barcode;//utilizzo null per non sporcare concetto chiave univoco
            subject.idArticolo = dati.idArticolo;
            subject.idVariante1 = dati.idVariante1;
            subject.idVariante2 = dati.idVariante2;
            subject.idVariante3 = dati.idVariante3;
            // A date 50 or more years in the past is stored as "no expiry" (null). For example
            // DateTime.MinValue gives millions of days and becomes null, while a future date gives
            // negative days and is kept as it is.
            subject.DataScadenza = DateTime.Now.Subtract(dati.DataScadenza).TotalDays >= 50 * 365 ? (DateTime?)null : dati.DataScadenza;
            subject.IdPromo = idTestata;
            subject.QuantitaMassima = dati.QuantitaMassima;
            subject.PrezzoArticoloP = dati.PrezzoImposto;
            subject.DataAgg = DateTime.Now;
        }

        /// <summary>
        /// The query runs lazily. It executes only when the result is enumerated and is re-run on
        /// each enumeration. An empty or null basket code returns every detail of the promo.
        /// </summary>
        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata, string codicepaniere)
        {
            var dettagli = Context.tabDettaglioPromoArticoli1xP
                          .Where(x => x.IdPromo == idTestata && (x.CodiceGruppoP == codicepaniere || string.IsNullOrEmpty(codicepaniere))); ;

            foreach (var x in dettagli)
            {
                yield return InternalgetDettaglioPromo(x);
            }
        }

        public override IEnumerable<string> GetPanieri(int idTestata)
        {
            // Returns the distinct basket codes used by the promo's details as a deferred query.
            return Context.tabDettaglioPromoArticoli1xP.Where(x => x.IdPromo == idTestata).Select(x => x.CodiceGruppoP).Distinct();
        }

        /// <summary>
        /// With save=false the row is only marked Deleted, so the caller can batch it with other
        /// changes; true is returned whether or not it was saved.
        /// </summary>
        public override bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save)
        {
            var dettaglio = Context.tabDettaglioPromoArticoli1xP.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);

            if (dettaglio != null)
            {
                Context.Entry(dettaglio).State = EntityState.Deleted;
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
            // Declared as IEnumerable so that the final Select runs in memory on the SQL-filtered
            // rows. This is what lets the private mapping method be used there.
            IEnumerable<tabDettaglioPromoArticoli1xP> q;
            switch (dati.TipoApplicazione)
            {
                case TipoApplicazionePromo.Barcode:
                    // Matches by barcode when the row has one (a row without a barcode acts as a
                    // wildcard). It also requires article and all three variants to be non-null
                    // and equal. Expiry must be equal, or the row has none and the requested date
                    // is at or before DateZero.
                    q = Context.tabDettaglioPromoArticoli1xP.Where(
                        x => x.IdPromo == idTestata
                                && (x.Barcode == dati.barcode || string.IsNullOrEmpty(x.Barcode))
                                && (!x.DataScadenza.HasValue && dati.DataScadenza <= DateZero || x.DataScadenza.Value == dati.DataScadenza)
                                && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo
                                    && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1
                                    && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2
                                    && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3));
                    break;
                case TipoApplicazionePromo.ArticoloScadenza:
                    // The row's article and variants must match. The expiry must match exactly, or
                    // the row has no expiry (or one earlier than DateZero), which makes it valid
                    // for any date.
                    q = Context.tabDettaglioPromoArticoli1xP.Where(
                        x => x.IdPromo == idTestata
                              && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo
                                     && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1
                                     && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2
                                     && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3)
                              && ((x.DataScadenza.HasValue && x.DataScadenza.Value == dati.DataScadenza) || !x.DataScadenza.HasValue || x.DataScadenza.Value < DateZero)
                              );
                    break;
                case TipoApplicazionePromo.ArticoloVariante:
                    // Ignores barcode and expiry and matches on article and variants only.
                    q = Context.tabDettaglioPromoArticoli1xP.Where(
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
            return q.Select(InternalgetDettaglioPromo);
        }

        public override void DeleteDettagliPromo(int idTestata)
        {
            // Every detail of the promo is marked Deleted and committed in a single SaveChanges.
            var dettaglio = Context.tabDettaglioPromoArticoli1xP.Where(x => x.IdPromo == idTestata);
            foreach (var d in dettaglio)
            {
                Context.Entry(d).State = EntityState.Deleted;
            }
            Context.SaveChanges();
        }

        private DTOOffertaPromozioneDettaglio InternalgetDettaglioPromo(tabDettaglioPromoArticoli1xP datoin)
        {
            var temp = new DTOOffertaPromozioneDettaglio();
            // Null ids become -1 in the DTO.
            temp.idArticolo = datoin.idArticolo ?? -1;
            temp.idVariante1 = datoin.idVariante1 ?? -1;
            temp.idVariante2 = datoin.idVariante2 ?? -1;
            temp.idVariante3 = datoin.idVariante3 ?? -1;
            // No stored expiry, or one not after 1 Jan 1950, maps to DateTime.MinValue. This is
            // the reverse of the 50-year rule used when saving.
            temp.DataScadenza = datoin.DataScadenza != null && datoin.DataScadenza.Value > DateTime.Parse("01/01/1950") ? datoin.DataScadenza.Value : DateTime.MinValue;
            temp.barcode = datoin.Barcode;
            // The price is rounded to two decimals, for example 3.456 becomes 3.46.
            temp.PrezzoImposto = Math.Round(datoin.PrezzoArticoloP, 2);
            temp.CodicePaniere = datoin.CodiceGruppoP;
            temp.primaryHash = datoin.primaryHash;
            temp.idTipoPromo = (int)EnumeratoriDTO.TipoPromo.UnoxP;
            temp.QuantitaMassima = (double)datoin.QuantitaMassima;
            temp.idPromo = datoin.IdPromo;
            return temp;
        }
    }
}
