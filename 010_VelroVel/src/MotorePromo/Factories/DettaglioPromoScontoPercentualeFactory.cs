/*
 * Maps tabDettaglioPromoArticoliScontoPercentuale rows to DTOOffertaPromozioneDettaglio and back
 * for the ScontoPercentuale promotion, through the inherited Context. Each row keeps its own
 * QuantitaMassima and has no basket code. GetPanieri therefore has nothing to return, and
 * GetDettagliPromo ignores its basket argument. Reads go through getDettaglio, which fills
 * defaults for missing values. InternalSetDettaglioPromo and DeleteDettagliPromo only set entity
 * states and leave SaveChanges to the caller, while DeleteDettaglioPromo saves only when asked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.MotorePromo.Factories
{
    public class DettaglioPromoScontoPercentualeFactory : DettaglioPromoFactory
    {
        public DettaglioPromoScontoPercentualeFactory(VelroVelModelContext context) : base(context)
        {
        }

        /// <summary>
        /// Null article or variant ids become -1. A missing expiry, or one not after 1 January
        /// 1950, becomes DateTime.MinValue, the value InternalSetDettaglioPromo stores back as
        /// null. The discount is rounded to two decimals, so 7.499 becomes 7.5.
        /// </summary>
        private DTOOffertaPromozioneDettaglio getDettaglio(tabDettaglioPromoArticoliScontoPercentuale x)
        {
            DTOOffertaPromozioneDettaglio retVal = new DTOOffertaPromozioneDettaglio();
            retVal.idArticolo = x.idArticolo ?? -1;
            retVal.idVariante1 = x.idVariante1 ?? -1;
            retVal.idVariante2 = x.idVariante2 ?? -1;
            retVal.idVariante3 = x.idVariante3 ?? -1;
            retVal.DataScadenza = x.DataScadenza != null && x.DataScadenza.Value > DateTime.Parse("01/01/1950") ? x.DataScadenza.Value : DateTime.MinValue;
            retVal.barcode = x.Barcode;
            retVal.ScontoPercentuale = Math.Round(x.scontoPercentuale, 2);
            retVal.primaryHash = x.primaryHash;
            retVal.idTipoPromo = (int)EnumeratoriDTO.TipoPromo.ScontoPercentuale;
            retVal.QuantitaMassima = x.QuantitaMassima;
            retVal.idPromo = x.IdPromo;
            return retVal;
        }

        /// <summary>
        /// Matches both promo id and hash, and returns null when no row matches.
        /// </summary>
        public override DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata, string idDettaglio)
        {
            var dettaglio = Context.tabDettaglioPromoArticoliScontoPercentuale.FirstOrDefault(x => x.IdPromo == idtestata && x.primaryHash == idDettaglio);
            if (dettaglio == null)
                return null;
            return getDettaglio(dettaglio);
        }

        /// <summary>
        /// Upserts by promo and hash. A new row gets its hash from newId, and the hash is copied
        /// into dati.primaryHash so the caller can refer to the row.
        /// </summary>
        protected override void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio, string codicepaniere)
        {
            tabDettaglioPromoArticoliScontoPercentuale det = Context.tabDettaglioPromoArticoliScontoPercentuale.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
            if (det == null)
            {
                det = new tabDettaglioPromoArticoliScontoPercentuale();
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
            // stored. Older dates, DateTime.MinValue among them, become null.
            det.DataScadenza = (DateTime.Now - dati.DataScadenza).TotalDays < 18250d ? dati.DataScadenza : (DateTime?)null;
            det.IdPromo = idTestata;
            det.idVariante1 = dati.idVariante1;
            det.idVariante2 = dati.idVariante2;
            det.idVariante3 = dati.idVariante3;
            det.QuantitaMassima = dati.QuantitaMassima;
            det.scontoPercentuale = dati.ScontoPercentuale;
        }

        /// <summary>
        /// Yields every row of the promo, whatever codicePaniere is. getDettaglio runs no query, so
        /// rows are converted straight from the open query.
        /// </summary>
        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata, string codicePaniere)
        {
            var query = Context.tabDettaglioPromoArticoliScontoPercentuale.Where(x => x.IdPromo == idTestata);
            foreach (var x in query)
            {
                yield return getDettaglio(x);
            }
        }

        public override IEnumerable<string> GetPanieri(int idTestata)
        {
            // Returns null rather than an empty sequence, so callers must check for null before
            // enumerating.
            return null;
        }

        /// <summary>
        /// Marks the matching row deleted and returns true, or returns false when no row matches.
        /// With save false, the deletion waits for the caller's SaveChanges.
        /// </summary>
        public override bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save)
        {
            var dettaglio = Context.tabDettaglioPromoArticoliScontoPercentuale.FirstOrDefault(x => x.IdPromo == idTestata && x.primaryHash == idDettaglio);
            if(dettaglio != null)
            {
                Context.Entry(dettaglio).State = System.Data.Entity.EntityState.Deleted;
                if (save)
                    Context.SaveChanges();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks a filter by dati.TipoApplicazione. All three filters require the article and every
        /// variant id to be present and equal to dati's, so a stored -1 matches an input of -1 but
        /// a stored null never matches. Any other value throws NotImplementedException.
        /// </summary>
        public override IEnumerable<DTOOffertaPromozioneDettaglio> GetMatches(DTOOffertaPromozioneDettaglio dati, int idTestata)
        {
            IEnumerable<tabDettaglioPromoArticoliScontoPercentuale> result;
            switch (dati.TipoApplicazione)
            {
                case EnumeratoriDTO.TipoApplicazionePromo.Barcode:
                    // The barcode must equal dati.barcode or be empty. The expiry must equal
                    // dati.DataScadenza, or be missing while dati.DataScadenza is before DateZero.
                    result = Context.tabDettaglioPromoArticoliScontoPercentuale.Where(x => x.IdPromo == idTestata && (x.Barcode == dati.barcode || String.IsNullOrEmpty(x.Barcode)) && ((!x.DataScadenza.HasValue && dati.DataScadenza < DateZero) || x.DataScadenza.Value == dati.DataScadenza) && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3));
                    break;
                case EnumeratoriDTO.TipoApplicazionePromo.ArticoloScadenza:
                    // Rows without an expiry, or with one before DateZero, match any input date.
                    result = Context.tabDettaglioPromoArticoliScontoPercentuale.Where(x => x.IdPromo == idTestata && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3) && ((x.DataScadenza.HasValue && x.DataScadenza.Value == dati.DataScadenza) || !x.DataScadenza.HasValue || x.DataScadenza.Value < DateZero));
                    break;
                case EnumeratoriDTO.TipoApplicazionePromo.ArticoloVariante:
                    // Barcode and expiry are ignored; only article and variants count.
                    result = Context.tabDettaglioPromoArticoliScontoPercentuale.Where(x => x.IdPromo == idTestata && (x.idArticolo.HasValue && x.idArticolo.Value == dati.idArticolo && x.idVariante1.HasValue && x.idVariante1.Value == dati.idVariante1 && x.idVariante2.HasValue && x.idVariante2.Value == dati.idVariante2 && x.idVariante3.HasValue && x.idVariante3.Value == dati.idVariante3));
                    break;
                default:
                    throw new NotImplementedException("Va implementato il filtro per tipo di applicazione");
            }
            // Deferred: conversion by getDettaglio happens only as the caller enumerates the
            // result.
            return result.Select(getDettaglio);
        }

        public override void DeleteDettagliPromo(int idTestata)
        {
            // Only marks rows deleted; nothing is written until the caller saves.
            foreach (var item in Context.tabDettaglioPromoArticoliScontoPercentuale.Where(x => x.IdPromo == idTestata))
            {
                Context.Entry(item).State = System.Data.Entity.EntityState.Deleted;
            }
        }
    }
}
