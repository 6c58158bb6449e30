/*
 * Applies a tiered discount to a basket: the more total pieces, the higher the tier.
 * LoadDettagliPromo has to run first, because it fills the tier table that the other methods read.
 * InternalIsPaniereApplicabile checks the total quantity against the lowest tier and, when a cap
 * is set, against the quantity still left for the current warehouse. InternalApplicaPromo then
 * picks the highest tier the total reaches and writes its discount and price onto each matched
 * item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.Service;
using VelroVel.ORM;
using Newtonsoft.Json;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.MotorePromo.Services
{
    public class PromoAScaglioni : BasePromoClass
    {
        #region proprietà
        protected decimal QuantitaMassima = 0;
        protected override string NomeTabella { get; } = "tabDettaglioPromoScaglioni";
        protected override string queryDettaglioPromo { get; } = "'Codice gruppo: ' + tabpromo.CodicePaniere ";
        public override bool isPaniere { get; } = true;
        public override bool RicalcolaAdOgniApplicazione { get; } = true;
        public override bool IsPrendiNScontoX { get; }
        Dictionary<decimal, DTOScaglionePromo> scaglioni;
        #endregion

        #region Costruttori
        public PromoAScaglioni(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
        #endregion

        #region metodi
        public override void LoadDettagliPromo(int idTestataPromo, string idPaniere)
        {
            base.LoadDettagliPromo(idTestataPromo, idPaniere);

            scaglioni = new Dictionary<decimal, DTOScaglionePromo>();
            // Tiers go in highest threshold first, so the first match in InternalApplicaPromo is
            // the largest tier reached. Two tiers with the same QuantitaDA make Add throw.
            foreach (var item in new PromoScaglioneService(OptionManagerIdentifier).GetScaglioniByPaniereETestata(idPaniere, idTestataPromo, posContext).OrderByDescending(x => x.QuantitaDA))
            {
                scaglioni.Add(item.QuantitaDA, item);
            }
        }


        /// <summary>
        /// Verifica se il paniere è promozionabile e ne verifica la quantità massima per magazzino
        /// </summary>
        /// <param name="dettagli"></param>
        /// <returns></returns>
        public override bool InternalIsPaniereApplicabile(List<DTOStrutturaAcquisizioneBarcode> dettagli)
        {
            // The cap is reset first, so a false result here leaves it at 0 and not at a value
            // from an earlier check.
            this.QuantitaMassima = 0;
            // With tiers 3, 6 and 10 and items of 2 and 2 pieces, the total of 4 reaches tier 3,
            // so the check continues.
            if (!scaglioni.Any(x => x.Key <= Convert.ToDecimal(dettagli.Sum(y => y.Quantita))))
            {
                return false;
            }
            // The cap and basket code are read from the first promoted article only and are
            // treated as valid for the whole basket.
            var QtaMinima = ArticoliInPromo.SelectMany(x => x.Values).Select(x => new { PrendiM = x.PrendiM, CodicePaniere = x.CodicePaniere, QuantitaMassima = x.QuantitaMassima }).FirstOrDefault();
            // A cap of zero or less means no limit.
            if (QtaMinima.QuantitaMassima <= 0) return true;
            // When offline, the used quantities can't be read, so a capped promotion is refused.
            if (GlobalSettings.ModalitaOffline) return false;

            // Remaining = cap − quantity already used for this promotion and basket in the current
            // warehouse − quantity still pending an update. For example, 10 − 4 − 3 = 3.
            var qta = QtaMinima.QuantitaMassima- ServizioQtaPerMagazzino.GetByCondition(x => x.IdPromo == this.idTestataPromo && x.codicePaniere==QtaMinima.CodicePaniere  && x.idMagazzino == this.OptionManagerService.IdMagazzinoCorrente.OptionValue).Sum(x => x.Quantita);
            qta -= QuantitaDaAggiornare.Where(x => x.CodicePaniere == this.CodicePaniere && x.IdPromo == this.idTestataPromo).Sum(x => x.Quantita);
            this.QuantitaMassima = Convert.ToDecimal(qta);
            // The remaining quantity must still reach at least the lowest tier.
            if (!scaglioni.Any(x => x.Key <= this.QuantitaMassima))
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Applica lo sconto della promo
        /// </summary>
        /// <returns></returns>
        public override void InternalApplicaPromo()
        {
            // With tiers 10, 6 and 3 and a total of 7, the first key ≤ 7 is 6. If no tier matches,
            // Value is null and nothing is applied.
            var scg = scaglioni.FirstOrDefault(x => x.Key <= Convert.ToDecimal(DettagliPromozionabili.Sum(y => y.Quantita))).Value;
            if (scg == null)
            {
                return;
            }
            // Items to add are gathered in a separate list and appended after the loop, so
            // DettagliPromozionabili is not changed while it is being enumerated.
            DettagliDaAggiungere = new List<DTOStrutturaAcquisizioneBarcode>();
            foreach (var item in DettagliPromozionabili)
            {
                var dp = FindPromo(item);
                if (dp != null)
                {
                    // The chosen tier's discount and imposed price go onto the item's promotion
                    // data before it is applied per piece.
                    dp.ScontoPercentuale = Convert.ToDouble(scg.Sconto);
                    dp.PrezzoImposto = Convert.ToDouble(scg.Prezzo);
                    ApplicaPromoSuNPezzi(item, dp);
                }

            }
            DettagliPromozionabili.AddRange(DettagliDaAggiungere);
        }
        #endregion



    }
}
