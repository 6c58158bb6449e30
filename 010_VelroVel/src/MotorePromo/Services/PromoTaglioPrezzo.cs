using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;

namespace VelroVel.MotorePromo.Services
{
    /// <summary>
    /// Imposed-price promotion: each line of an article in promotion is sold at the detail's price
    /// with no discounts, on at most QuantitaMassima pieces per warehouse when a cap is set.
    /// </summary>
    public class PromoTaglioPrezzo : BasePromoClass
    {
        protected override string NomeTabella { get; } = "tabDettaglioPromoArticoliPrezzoImposto";
        protected override string queryDettaglioPromo { get; } = "'Prezzo: ' + replace(cast(PrezzoOfferta as nvarchar),'.',',')";
        public override bool RicalcolaAdOgniApplicazione { get; } = false;
        public override bool isPaniere { get; } = false;
        public override bool IsPrendiNScontoX { get; } = false;

        public PromoTaglioPrezzo(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public override void InternalApplicaPromo()
        {
            DettagliDaAggiungere = new List<DTOStrutturaAcquisizioneBarcode>();
            foreach (var riga in DettagliPromozionabili)
            {
                var dp = FindPromo(riga);
                if (dp == null)
                    continue;
                if (dp.QuantitaMassima <= 0)
                {
                    ApplyNuovoPrezzo(riga, dp, false);
                    continue;
                }
                // The cap needs the online counter, so a capped price is not applied offline.
                if (GlobalSettings.ModalitaOffline)
                    continue;
                var contatore = GetDtoQtaPerMagazzinoSingoloArticolo(dp);
                double residuo = dp.QuantitaMassima - contatore.Quantita;
                if (residuo <= 0)
                    continue;
                if (riga.Quantita > residuo)
                {
                    var resto = riga.JSonClone();
                    resto.Quantita = riga.Quantita - residuo;
                    DettagliDaAggiungere.Add(resto);
                    riga.Quantita = residuo;
                }
                ApplyNuovoPrezzo(riga, dp, false);
                contatore.Quantita += riga.Quantita;
                ServizioQtaPerMagazzino.Update(contatore);
            }
            DettagliPromozionabili.AddRange(DettagliDaAggiungere);
        }
    }
}
