using System.Linq;
using VelroVel.DTO;

namespace VelroVel.MotorePromo.Services
{
    /// <summary>
    /// "1 x P" basket promotion: each piece of an article of basket P is sold at the price P of
    /// its detail, with no discounts.
    /// </summary>
    public class Promo1XP : BasePromoClass
    {
        protected override string NomeTabella { get; } = "tabDettaglioPromoArticoli1xP";
        protected override string queryDettaglioPromo { get; } = "'Gruppo: ' + tabpromo.CodiceGruppoP + ', Prezzo: ' + replace(cast(PrezzoArticoloP as nvarchar),'.',',')";
        public override bool RicalcolaAdOgniApplicazione { get; } = false;
        public override bool isPaniere { get; } = true;
        public override bool IsPrendiNScontoX { get; } = false;

        public Promo1XP(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public override void InternalApplicaPromo()
        {
            foreach (var riga in DettagliPromozionabili.ToList())
            {
                var dp = FindPromo(riga);
                if (dp != null)
                    ApplyNuovoPrezzo(riga, dp, false);
            }
        }
    }
}
