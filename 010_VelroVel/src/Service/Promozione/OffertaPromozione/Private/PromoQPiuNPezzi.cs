/*
 * Applies a basket promotion in which a set quantity of qualifying lines gets the promotional
 * price, capped by a maximum quantity tracked per promotion, basket and warehouse.
 * InternalApplicaPromo repeatedly calls ApplicaQpiu on lines not yet tied to a promotion. Each
 * pass checks the basket with InternalIsPaniereApplicabile, prices lines until PrendiM units are
 * covered, and splits a line when only part of it is needed. It also records the used quantity in
 * QuantitaDaAggiornare, which later cap checks subtract.
 */
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using VelroVel.MotorePromo.Services;
using VelroVel.ORM;
using VelroVel.Service;


namespace VelroVel.Service.Promozione.OffertaPromozione.Private
{
    public class PromoQPiuNPezzi : BasePromoClass
    {
        protected override string NomeTabella { get; } = "viewDettaglioPromoQpiuSuNPezzi";
        /// <summary>
        /// The nested replace calls swap '.' and ',' through a '|' placeholder, so a price
        /// formatted as 12.50 is shown as 12,50.
        /// </summary>
        protected override string queryDettaglioPromo { get; } = "'Su pezzi: ' + Cast(Round(QuantitaMassima,0) as Nvarchar) +', Compri: ' +Cast(Round(QuantitaMinima,0) as Nvarchar) +  ', Paghi: ' + replace(replace(replace(convert(varchar(30), convert(decimal(18, 2), NuovoPrezzo), 1), ',', '|'), '.', ','), '|', '.') + ', Sconto: ' + replace(replace(replace(convert(varchar(30), convert(decimal(18, 2), Sconto), 1), ',', '|'), '.', ','), '|', '.')";

        public override bool isPaniere { get; } = true;

        private List<DTOStrutturaAcquisizioneBarcode> DettagliPromozionati = new List<DTOStrutturaAcquisizioneBarcode>();

        public PromoQPiuNPezzi(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
        /// <summary>
        /// Has no initializer or setter, so it always reads false; IsPrendiNScontoX below behaves
        /// the same way.
        /// </summary>
        public override bool RicalcolaAdOgniApplicazione { get; }

        public override bool IsPrendiNScontoX { get; }


        public override void InternalApplicaPromo()
        {
            //Il qmeno piu n pezzi deve:
            //1)controllare che sia presente il prodotto nella promo
            //2)Sommare le quantità del prodotto presente nella promo e confrontarle con quelle dell'offerta
            if (GlobalSettings.ModalitaOffline) return;
            DettagliPromozionati = new List<DTOStrutturaAcquisizioneBarcode>();
            if (FindPromo(DettagliPromozionabili.FirstOrDefault()) == null) return;
            // The filter is rebuilt on each pass, so only lines whose DatiPromo.idPromo is still
            // <= 0 are offered. Split-off promoted clones are added only after ApplicaQpiu
            // returns, because adding to DettagliPromozionabili while its Where is being
            // enumerated would throw.
            while (ApplicaQpiu(DettagliPromozionabili.Where(x => x.DatiPromo.idPromo <= 0)))
            {
                DettagliPromozionabili.AddRange(DettagliPromozionati);
                DettagliPromozionati = new List<DTOStrutturaAcquisizioneBarcode>();
            }
        }

        private bool ApplicaQpiu(IEnumerable<DTOStrutturaAcquisizioneBarcode> DettagliScontrino)
        {
            if (!DettagliScontrino.Any()) return false;


            var promo = FindPromo(DettagliScontrino.FirstOrDefault());
            if (promo == null) return false;
            if (!InternalIsPaniereApplicabile(DettagliScontrino.ToList())) return false;
            var qta = promo.PrendiM;
            var qtaPromo = 0.0;

            // Example with PrendiM 3 and lines of 2 and 4 units. The first line is fully priced,
            // leaving 1. The second drops to 3 and a priced clone of 1 unit is queued, leaving 0,
            // so the method returns true.
            foreach (var riga in DettagliScontrino)
            {

                if (riga.Quantita <= qta)
                {
                    qta -= riga.Quantita;
                    qtaPromo = riga.Quantita;
                    ApplyNuovoPrezzo(riga, promo, false);
                }
                else if (riga.Quantita > qta)
                {
                    riga.Quantita -= qta;
                    qtaPromo = qta;
                    DettagliPromozionati.Add(riga.JSonClone());
                    DettagliPromozionati[DettagliPromozionati.Count - 1].Quantita = qta;
                    ApplyNuovoPrezzo(DettagliPromozionati[DettagliPromozionati.Count - 1], promo, false);
                    qta = 0;
                }

                QuantitaDaAggiornare.Add(new DTOQtaPromozionataMagazzino
                {
                    idMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue,
                    CodicePaniere = CodicePaniere,
                    HashSetDettaglio = promo.primaryHash,
                    IdPromo = idTestataPromo,
                    Quantita = qtaPromo,
                    TipoPromo = TipoPromo.idTipoPromo
                });




            }

            return qta <= 0;
        }

        public override bool InternalIsPaniereApplicabile(List<DTOStrutturaAcquisizioneBarcode> dettagli)
        {
            // Reads the limits from the first promotion article only, so ArticoliInPromo must not
            // be empty. A QuantitaMassima of zero or less means no cap, and offline mode rejects
            // any capped promotion.
            var QtaMinima = ArticoliInPromo.SelectMany(x => x.Values)
                .Select(x => new { x.PrendiM, x.CodicePaniere, x.QuantitaMassima }).FirstOrDefault();

            if (dettagli.Sum(x => x.Quantita) < QtaMinima.PrendiM)
            {
                return false;
            }
            if (QtaMinima.QuantitaMassima <= 0) return true;
            if (GlobalSettings.ModalitaOffline) return false;
            // The residual is the maximum minus the quantity already stored for this promotion,
            // basket and current warehouse, minus the quantity queued in QuantitaDaAggiornare. For
            // example, maximum 10, stored 6 and queued 2 gives 2, which blocks a PrendiM of 3.
            var qtaResidua = QtaMinima.QuantitaMassima - ServizioQtaPerMagazzino.GetByCondition(x => x.IdPromo == idTestataPromo && x.codicePaniere == QtaMinima.CodicePaniere && x.idMagazzino == OptionManagerService.IdMagazzinoCorrente.OptionValue).Sum(x => x.Quantita) - QuantitaDaAggiornare.Where(x => x.IdPromo == idTestataPromo && x.CodicePaniere == QtaMinima.CodicePaniere && x.idMagazzino == OptionManagerService.IdMagazzinoCorrente.OptionValue).Sum(x => x.Quantita);
            if (QtaMinima.PrendiM > qtaResidua)
            {
                return false;
            }

            return true;
        }
    }
}
