/*
 * Applies a promotion that sets price and discount over a set number of pieces in a basket. It
 * runs each matched item through the shared per-piece routine, drops items left with no valid
 * promotion id, and appends any extra items. It does nothing in offline mode.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace VelroVel.MotorePromo.Services
{
    public class PromoSuNPezzi : BasePromoClass
    {
        #region proprietà
        protected override string NomeTabella { get; } = "viewDettaglioPromoSuNPezzi";
        /// <summary>
        /// Builds the SQL description text. Nested replaces swap commas and dots through a '|'
        /// placeholder, so "12.50" becomes "12,50".
        /// </summary>
        protected override string queryDettaglioPromo { get; } = "'Su pezzi: ' + Cast(Round(QuantitaMassima,0) as Nvarchar) + ', Paghi: ' + replace(replace(replace(convert(varchar(30), convert(decimal(18, 2), NuovoPrezzo), 1), ',', '|'), '.', ','), '|', '.') + ', Sconto: ' + replace(replace(replace(convert(varchar(30), convert(decimal(18, 2), Sconto), 1), ',', '|'), '.', ','), '|', '.')";
        public override bool isPaniere { get; } = true;
        public override bool RicalcolaAdOgniApplicazione { get; }
        public override bool IsPrendiNScontoX { get; } = false;
        #endregion

        #region costruttori
        public PromoSuNPezzi(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
        #endregion

        #region metodi
        public override void InternalApplicaPromo()
        {
            // Offline, the items are left exactly as they were.
            if (GlobalSettings.ModalitaOffline) return;
            DettagliDaAggiungere = new List<DTOStrutturaAcquisizioneBarcode>();
            foreach (var item in DettagliPromozionabili)
            {
                var dp = FindPromo(item);
                if (dp != null)
                {
                    ApplicaPromoSuNPezzi(item, dp);
                }


            }
            // After the per-piece step, items whose promotion id is zero or less are removed
            // before the collected extra items are appended.
            if (DettagliPromozionabili.Any(x => x.DatiPromo.idPromo <= 0))
            {
                DettagliPromozionabili.RemoveAll(x => x.DatiPromo.idPromo <= 0);
            }
            DettagliPromozionabili.AddRange(DettagliDaAggiungere);
        }
        #endregion

    }
}
