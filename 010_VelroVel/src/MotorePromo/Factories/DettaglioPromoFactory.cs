/*
 * Selects and drives the per-promotion-type handlers that store detail rows under a promotion
 * header (testata). The Create overloads map a TipoPromo value to a concrete subclass that shares
 * one VelroVelModelContext. The non-abstract methods loop over every TipoPromo value, create a
 * handler for each, and use its GetMatches or GetDettaglio to find duplicates or the first hit.
 * SetDettaglioPromo is the write path, and changes stay pending on the shared context until
 * SaveChanges runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.ORM;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.DTO.Promozione.OffertaPromozione;
using System.Data.Entity;

namespace VelroVel.MotorePromo.Factories
{
    public abstract class DettaglioPromoFactory
    {
        /// <summary>
        /// Handlers built through Create share this context, so a SaveChanges on any one of them
        /// commits changes made by all of them.
        /// </summary>
        protected readonly VelroVelModelContext Context;
        public abstract IEnumerable<DTOOffertaPromozioneDettaglio> GetDettagliPromo(int idTestata, string codicePaniere);
        public abstract DTOOffertaPromozioneDettaglio GetDettaglio(int idtestata, string idDettaglio);
        protected abstract void InternalSetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio, string codicepaniere);
        public abstract IEnumerable<string> GetPanieri(int idTestata);
        public abstract bool DeleteDettaglioPromo(int idTestata, string idDettaglio, bool save);
        public abstract IEnumerable<DTOOffertaPromozioneDettaglio> GetMatches(DTOOffertaPromozioneDettaglio dati, int idTestata);

        private static Dictionary<TipoPromo, List<DTOCampiObbligatoriPromo>> ListaCampi = new Dictionary<TipoPromo, List<DTOCampiObbligatoriPromo>>();
        public abstract void DeleteDettagliPromo(int idTestata);

        /// <summary>
        /// Cut-off used by subclasses when matching on expiry, as the TaglioPrezzo handler does: an
        /// expiry before it counts as no expiry.
        /// </summary>
        protected DateTime DateZero { get; set; } = DateTime.Parse("01/01/1950");

        protected DettaglioPromoFactory(VelroVelModelContext context)
        {
            this.Context = context;
        }
        /// <summary>
        /// Takes the raw numeric type id. An id that TipoPromo does not define throws
        /// NotImplementedException before the typed overload runs.
        /// </summary>
        public static DettaglioPromoFactory Create(VelroVelModelContext context, int TipoPromo)
        {
            if (!Enum.IsDefined(typeof(TipoPromo), TipoPromo))
                throw new NotImplementedException("idTipoPromo deve esistere nell'enum EnumeratoriDTO.TipoPromo");
            return Create(context, (TipoPromo)TipoPromo);
        }

        /// <summary>
        /// Every TipoPromo value needs a case here. The loops below call Create for all enum
        /// values, so a value without a case makes them throw from the default branch.
        /// </summary>
        public static DettaglioPromoFactory Create(VelroVelModelContext context, TipoPromo TipoPromo)
        {
            switch (TipoPromo)
            {
                case TipoPromo.MixMatch:
                    return new DettaglioPromoMixMatchFactory(context);
                case TipoPromo.NPerM:
                    return new DettaglioPromoNxMFactory(context);
                case TipoPromo.PrendiNScontaXPerCento:
                    return new DettaglioPromoPrendiNScontoXFactory(context);
                case TipoPromo.QPiu:
                    return new DettaglioPromoQPiuFactory(context);
                case TipoPromo.ScontoPercentuale:
                    return new DettaglioPromoScontoPercentualeFactory(context);
                case TipoPromo.TaglioPrezzo:
                    return new DettaglioPromoTaglioPrezzoFactory(context);
                case TipoPromo.UnoxP:
                    return new DettaglioPromo1xPFactory(context);
                case TipoPromo.PromoSuNPezzi:
                    return new DettaglioPromoNPezziFactory(context);
                case TipoPromo.PromoQPiuSuNPezzi:
                    return new DettaglioPromoQPiuNPezziFactory(context);
                case TipoPromo.PromoAScaglioni:
                    return new DettaglioPromoAScaglioniFactory(context);
                default: throw new NotImplementedException("Va creata una nuova implementazione di dettagliopromofactory e gestita nella funzione Create");
            }
        }
        /// <summary>
        /// Probes each type in enum order with a detail that carries only the barcode and negative
        /// article and variant ids. Returns the first match of the first type that has one, or
        /// null.
        /// </summary>
        public DTOOffertaPromozioneDettaglio GetDettagliobyBarcode(int idTestata, string Barcode)
        {
            foreach (var tipopromo in (TipoPromo[])Enum.GetValues(typeof(TipoPromo)))
            {
                var matches = Create(Context, tipopromo).GetMatches(new DTOOffertaPromozioneDettaglio { barcode = Barcode, idArticolo = -2, idVariante1 = -2, idVariante2 = -2, idVariante3 = -3 }, idTestata);
                var dettaglio = matches.FirstOrDefault();
                if (dettaglio != null)
                    return dettaglio;
            }

            return null;
        }

        /// <summary>
        /// Same first-hit search as GetDettagliobyBarcode. Here the probe copies the barcode, the
        /// article and the three variant ids from the product, so article-based matching can apply.
        /// </summary>
        public DTOOffertaPromozioneDettaglio GetAllDettaglio(int idTestata, DTOProdottoOffertaPromozioneDettaglio dtoProdottoOffertaPromozioneDettaglio)
        {
            foreach (var tipopromo in (TipoPromo[])Enum.GetValues(typeof(TipoPromo)))
            {
                var matches = Create(Context, tipopromo).GetMatches(new DTOOffertaPromozioneDettaglio { barcode = dtoProdottoOffertaPromozioneDettaglio.Barcode, idArticolo = dtoProdottoOffertaPromozioneDettaglio.IdArticolo, idVariante1 = dtoProdottoOffertaPromozioneDettaglio.IdVariante1, idVariante2 = dtoProdottoOffertaPromozioneDettaglio.IdVariante2, idVariante3 = dtoProdottoOffertaPromozioneDettaglio.IdVariante3 }, idTestata);
                var dettaglio = matches.FirstOrDefault();
                if (dettaglio != null)
                    return dettaglio;
            }

            return null;
        }

        /// <summary>
        /// True when any type returns a match whose primaryHash differs from idDettaglio, so the
        /// detail being edited never counts as its own duplicate. Example: editing "5" with matches
        /// {"5"} gives false, while matches {"5","7"} give true.
        /// </summary>
        public bool EsisteDettaglioPromoIdentico(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio)
        {
            foreach (var tipopromo in (TipoPromo[])Enum.GetValues(typeof(TipoPromo)))
            {
                var matches = Create(Context, tipopromo).GetMatches(dati, idTestata);
                if( matches.Any(x=>x.primaryHash != idDettaglio))
                    return true;
            }

            return false;
        }
        public void SetDettaglioPromo(DTOOffertaPromozioneDettaglio dati, int idTestata, string idDettaglio, string codicepaniere, bool save)
        {
            //se cambio tipo promo allora cancello tutti gli altri dettagli
            foreach (var tipopromo in (TipoPromo[]) Enum.GetValues(typeof(TipoPromo)))
            {
                // For each other type, a detail stored under the same id is deleted with
                // save=true. That deletion is committed at once, even when save is false and even
                // when the duplicate check below then skips the write.
                if ((int)tipopromo != dati.idTipoPromo)
                {
                    var factory = Create(Context, tipopromo);
                    var dettaglio = factory.GetDettaglio(idTestata, idDettaglio);
                    if (dettaglio != null && dettaglio.idTipoPromo != dati.idTipoPromo)
                        factory.DeleteDettaglioPromo(idTestata, dettaglio.primaryHash, true);
                }
            }
            // If an identical detail exists under another id, the call does nothing beyond the
            // deletions above.
            if (EsisteDettaglioPromoIdentico(dati, idTestata, idDettaglio))
                return;

            InternalSetDettaglioPromo(dati, idTestata, idDettaglio, codicepaniere);
            // Only stamps the header. The single SaveChanges below commits the stamp and the
            // detail together when save is true.
            FlagTestataAggiornata(idTestata, false);

            if (save)
                Context.SaveChanges();
        }

        /// <summary>
        /// Sets the header's DataAgg to now to mark that its details changed. A missing header is
        /// ignored.
        /// </summary>
        public void FlagTestataAggiornata(int idtestata, bool savechanges)
        {
            var testata = Context.tabTestatePromo.FirstOrDefault(x => x.IdPromo == idtestata);
            if (testata != null)
                testata.DataAgg = DateTime.Now;
            if (savechanges)
                Context.SaveChanges();
        }

        /// <summary>
        /// Returns the first detail of the basket, or null. For a handler that ignores
        /// codicePaniere, such as TaglioPrezzo, this is the header's first detail.
        /// </summary>
        public DTOOffertaPromozioneDettaglio GetDatiPaniere(int idTestata, string CodicePaniere)
        {
            return GetDettagliPromo(idTestata, CodicePaniere).FirstOrDefault();
        }

        /// <summary>
        /// Produces the primaryHash for new detail rows: the string form of the number that
        /// GetNewId returns for the idDettaglio column.
        /// </summary>
        protected string newId()
        {
            return Context.GetNewId("due_prm", "tabDettaglioPromoArticoli", "idDettaglio").ToString();
        }

        /// <summary>
        /// Deletes every per-warehouse maximum-quantity row of the detail and saves immediately,
        /// even when no rows were found.
        /// </summary>
        public void DeleteQuantitaMassima(int idTestataPromo, string idDettaglioPromo)
        {
            var currents = Context.tabPromoQuantitaPerMagazzino.Where(x => x.IdPromo == idTestataPromo && x.idDettaglioPromo == idDettaglioPromo);
            foreach (var current in currents)
            {
                Context.Entry(current).State = EntityState.Deleted;
            }
            Context.SaveChanges();
        }
    }
}
