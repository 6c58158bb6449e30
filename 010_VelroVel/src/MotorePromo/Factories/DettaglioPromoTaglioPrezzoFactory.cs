/*
 * Reads, writes, matches and deletes price-cut (TaglioPrezzo) promotion details, one row per
 * article variant or barcode. Every query filters by the header id IdPromo, and rows are keyed by
 * primaryHash. getDettaglio maps rows to the shared detail DTO for every read path, and
 * InternalSetDettaglioPromo maps the DTO back with its own expiry rule. Writes and deletes only
 * change entity state on the shared context. Only DeleteDettaglioPromo with save=true commits;
 * otherwise the caller saves, as the base SetDettaglioPromo does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.ORM;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace VelroVel.MotorePromo.Factories
{
    /// <summary>
    /// Handler for TipoPromo.TaglioPrezzo, stored in tabDettaglioPromoArticoliPrezzoImposto.
    /// </summary>
    public class DettaglioPromoTaglioPrezzoFactory : DettaglioPromoFactory
    {
        public DettaglioPromoTaglioPrezzoFactory(VelroVelModelContext context)
            : base(context)
        {

        }

        /// <summary>
        /// Null ids become -1, and an expiry that is null or not after 1950 becomes
        /// DateTime.MinValue. The offer price is rounded to two places, e.g. 3.456 becomes 3.46.
        /// idTipoPromo is always TaglioPrezzo.
        /// </summary>
        private DTOOffertaPromozioneDettaglio getDettaglio(tabDettaglioPromoArticoliPrezzoImposto x)
        {
            return new DTOOffertaPromozioneDettaglio
            {
                idArticolo = x.idArticolo ?? -1,
                idVariante1 = x.idVariante1 ?? -1,
                idVariante2 = x.idVariante2 ?? -1,
                idVariante3 = x.idVariante3 ?? -1,
                DataScadenza = x.DataScadenza != null && x.DataScadenza.Value > DateTime.Parse("01/01/1950") ?  x.DataScadenza.Value : DateTime.MinValue,
                barcode = x.Barcode,
                PrezzoImposto = Math.Round((double)x.PrezzoOfferta, 2),
                primaryHash = x.primaryHash,
                idTipoPromo = (int)TipoPromo.TaglioPrezzo,
                QuantitaMassima = (double)x.QuantitaMassima,
                idPromo = x.IdPromo,
            };
        }

        public override DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata, string idDettaglio)
        {
            var dt = Context.tabDettaglioPromoArticoliPrezzoImposto.FirstOrDefault(x => x.IdPromo == idtestata && x.primaryHash == idDettaglio);
            return dt == null ? null : getDettaglio(dt);
        }

        /// <summary>
        /// Looks up the row by header and primaryHash. A missing row is created with a fresh id,
        /// and that id is written back into dati.primaryHash so the caller learns the new key.
        /// Nothing is saved here.
        /// </summary>
        protected override void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio, string codicepaniere)
        {
            var corrente = Context.tabDettaglioPromoArticoliPrezzoImposto.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
            if (corrente == null)
            {
                corrente = new tabDettaglioPromoArticoliPrezzoImposto();
                corrente.primaryHash = newId();
                dati.primaryHash = corrente.primaryHash;
                Context.Entry(corrente).State = EntityState.Added;
            }
            else
            {
                Context.Entry(corrente).State = EntityState.Modified;
            }

            corrente.DataAgg = DateTime.Now;
            // An empty barcode is stored as null. GetMatches in Barcode mode treats such a row as
            // matching any barcode.
            corrente.Barcode = string.IsNullOrEmpty(dati.barcode) ? null : dati.barcode;
            corrente.idArticolo = dati.idArticolo;
            // 18250 days is about 50 years, and an expiry at least that far in the past is stored
            // as null. getDettaglio returns DateTime.MinValue for a missing expiry, and that value
            // lands here, so a read-then-write round trip keeps "no expiry".
            corrente.DataScadenza = (DateTime.Now - dati.DataScadenza).TotalDays >= 18250 ? (DateTime?)null : dati.DataScadenza;
            corrente.IdPromo = idTestata;
            corrente.idVariante1 = dati.idVariante1;
            corrente.idVariante2 = dati.idVariante2;
            corrente.idVariante3 = dati.idVariante3;
            corrente.QuantitaMassima = dati.QuantitaMassima;
            corrente.PrezzoOfferta = dati.PrezzoImposto;
        }

        /// <summary>
        /// codicePaniere is not used, so all rows of the header are returned. The query runs
        /// lazily, only when the result is enumerated, and again on each enumeration.
        /// </summary>
        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata, string codicePaniere)
        {
            var query = Context.tabDettaglioPromoArticoliPrezzoImposto.Where(x => x.IdPromo == idTestata);

            foreach (var x in query)
                yield return getDettaglio(x);
        }

        public override IEnumerable<string> GetPanieri(int idTestata)
        {
            return null;
        }

        /// <summary>
        /// Returns false when no row has this header and id. Saving is left to the caller unless
        /// save is true.
        /// </summary>
        public override bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save)
        {
            var dt = Context.tabDettaglioPromoArticoliPrezzoImposto.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
            if (dt != null)
            {
                Context.Entry(dt).State = EntityState.Deleted;
                if (save) Context.SaveChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Filters the header's rows by the probe's TipoApplicazione. In every mode the row's
        /// article and all three variant ids must be set and equal to the probe's, so a row with
        /// any null id never matches.
        /// </summary>
        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetMatches(DTOOffertaPromozioneDettaglio dati, int idTestata)
        {
            IEnumerable<tabDettaglioPromoArticoliPrezzoImposto> matches;
            switch (dati.TipoApplicazione)
            {
                // Barcode mode: a row without a barcode acts as a wildcard. Expiry must be equal,
                // or the row has none and the probe date is before DateZero, as DateTime.MinValue
                // is.
                case TipoApplicazionePromo.Barcode:
                    matches = Context.tabDettaglioPromoArticoliPrezzoImposto.Where(x => x.IdPromo == idTestata
                            && (x.Barcode == dati.barcode || string.IsNullOrEmpty(x.Barcode))
                            && ((!x.DataScadenza.HasValue && dati.DataScadenza < DateZero) || x.DataScadenza.Value == dati.DataScadenza)
                            && (
                                   (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo
                                   && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1
                                   && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2
                                   && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3)
                               )
                          );
                    break;
                // Article-and-expiry mode: a row without an expiry, or with one before DateZero,
                // matches any probe date. Otherwise the dates must be equal.
                case TipoApplicazionePromo.ArticoloScadenza:
                    matches = Context.tabDettaglioPromoArticoliPrezzoImposto.Where(x => x.IdPromo == idTestata
                            && (
                                   (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo
                                   && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1
                                   && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2
                                   && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3)
                               )
                            && ((x.DataScadenza.HasValue && x.DataScadenza.Value == dati.DataScadenza) || !x.DataScadenza.HasValue || x.DataScadenza.Value < DateZero)
                          );
                    break;
                // Article-and-variant mode ignores both barcode and expiry.
                case TipoApplicazionePromo.ArticoloVariante:
                    matches = Context.tabDettaglioPromoArticoliPrezzoImposto.Where(x => x.IdPromo == idTestata
                            && (
                                   (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo
                                   && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1
                                   && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2
                                   && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3)
                               ));
                    break;
                // Any other mode throws. This also aborts the base class loops, which call
                // GetMatches for every type.
                default:
                    throw new NotImplementedException("Va implementato il filtro per tipo di applicazione");
            }
            // The mapping is lazy, so each enumeration re-runs the query.
            return matches.Select(getDettaglio);
        }
        /// <summary>
        /// Marks every row of the header as deleted without saving, so the caller must call
        /// SaveChanges.
        /// </summary>
        public override void DeleteDettagliPromo(int idTestata)
        {
            var matches = Context.tabDettaglioPromoArticoliPrezzoImposto.Where(x => x.IdPromo == idTestata);
            foreach (var x in matches)
            {
                Context.Entry(x).State = System.Data.Entity.EntityState.Deleted;
            }
        }
    }

}
