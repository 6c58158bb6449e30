/*
 * Picks one quantity-threshold tier of this promotion and reports it through
 * OnApplicatoDettaglioPromo, without changing any cart line.
 */
using VelroVel.DTO;
using Newtonsoft.Json;
using System.Linq;

namespace VelroVel.MotorePromo.Services
{
    public class PromoPrendiNScontaXPerCento : BasePromoClass
    {
        protected override string NomeTabella { get; } = "tabDettaglioPromoArticoliPrendiNScontoX";
        protected override string queryDettaglioPromo { get; } = "'Prendi: ' + Cast(PrendiN as Nvarchar) +' Sconto: ' +Cast(ScontoX as nvarchar) +' %' ";

        public override bool RicalcolaAdOgniApplicazione { get; } = false;
        public override bool isPaniere { get; } = false;
        public override bool IsPrendiNScontoX { get; } = true;

        public PromoPrendiNScontaXPerCento(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
        /// <summary>
        /// Quantities of all promotable lines count together, whatever the article. Tiers from
        /// level 0 are tried from the highest PrendiM down: with tiers 2 and 5 and a total of 4,
        /// only tier 2 is reported, once, with quantity 1. Nothing is reported when the total is
        /// below every tier.
        /// </summary>
        public override void InternalApplicaPromo()
        {
            double QtaTotaleDettagli = DettagliPromozionabili.Sum(x => x.Quantita);
            var articoloOffertaApplicabile = ArticoliInPromo[0].Values.OrderByDescending(x => x.PrendiM).ToArray();

            foreach (var itemArticolo in articoloOffertaApplicabile)
            {
                if (itemArticolo.PrendiM <= QtaTotaleDettagli)
                {
                    OnApplicatoDettaglioPromo(idTestataPromo, itemArticolo.primaryHash, 1, itemArticolo);
                    break;
                }
            }
        }
    }
}
