/*
 * Applies a percentage promotion to the promotable receipt rows. Each row with a matching promo
 * detail gets the percentage as its only discount and is tagged with the promo. When a per-barcode
 * maximum quantity is set, it limits how many units are discounted. InternalApplicaPromo drives
 * the pass, ApplyPromoToQta splits a row whose quantity exceeds what is left, and
 * ScontoPercentuale writes the discount and raises the applied event. Undiscounted remainders
 * split off from rows are collected in DettagliDaAggiungere and appended to DettagliPromozionabili
 * only after rows with idPromo <= 0 have been removed.
 */
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.MotorePromo.Services
{
    public class PromoScontoPercentuale : BasePromoClass
    {
        protected override string NomeTabella { get; } = "tabDettaglioPromoArticoliScontoPercentuale";
        
        /// <summary>
        /// SQL expression for the detail label: the net price applies the four row discounts and
        /// then the promo percentage in sequence, and dots become commas; e.g. price 100, Sconto1
        /// 10, other discounts 0, promo 20 gives 100*90/100*80/100 = 72.
        /// </summary>
        protected override string queryDettaglioPromo { get; } = "'Sconto: ' + Cast(ScontoPercentuale as NVarchar) +' %, Netto: ' + replace(cast(pv.PrezzoVendita *(100-pv.Sconto1)/100 *(100-pv.Sconto2)/100 *(100-pv.Sconto3)/100 *(100-pv.Sconto4)/100 * (100 -ScontoPercentuale)/100 as nvarChar),'.',',')";

        public override bool RicalcolaAdOgniApplicazione
        {
            get { return false; }
        }

        public override void InternalApplicaPromo()
        {
            DettagliDaAggiungere = new List<DTOStrutturaAcquisizioneBarcode>();
            foreach (DTOStrutturaAcquisizioneBarcode dettaglio in DettagliPromozionabili)
            {
                DTOOffertaPromozioneDettaglio datoPromo = FindPromo(dettaglio);
                if (datoPromo != null)
                {
                    // A positive QuantitaMassima means a capped promo; in offline mode such rows
                    // are left without the promo.
                    if (datoPromo.QuantitaMassima > 0)
                    {
                        if(!GlobalSettings.ModalitaOffline)
                            ApplicaPromoConVerificaQuantitaMassimaPerBarcode(dettaglio, datoPromo);
                    }
                    else
                    {
                        ScontoPercentuale(dettaglio, datoPromo);
                    }
                }
            }
            // Rows that received no promo are dropped before the remainders are appended, so the
            // remainders, cloned before discounting, stay in the list whatever their own promo id.
            if (DettagliPromozionabili.Any(x => x.DatiPromo.idPromo <= 0))
                DettagliPromozionabili.RemoveAll(x => x.DatiPromo.idPromo <= 0);
            DettagliPromozionabili.AddRange(DettagliDaAggiungere);
        }

        /// <summary>
        /// Discounts at most qtaScaricabile units of the row. With 5 units and 3 available, the row
        /// is cut to 3 and discounted, and a clone holding 2 undiscounted units goes to
        /// DettagliDaAggiungere. With 2 units, the whole row is discounted. Nothing happens when
        /// the available quantity is zero or negative.
        /// </summary>
        private void ApplyPromoToQta(DTOStrutturaAcquisizioneBarcode rigaScontrino, DTOOffertaPromozioneDettaglio DatoPromo, double qtaScaricabile, DTOQtaPromozionataMagazzino dtoQtaScaricabile = null)
        {
            if (qtaScaricabile <= 0)
            {
                return;
            }
            double qtaFinale = 0;
            if (rigaScontrino.Quantita <= qtaScaricabile)
            {
                qtaFinale = rigaScontrino.Quantita;
                ScontoPercentuale(rigaScontrino, DatoPromo);
            }
            else
            {
                qtaFinale = qtaScaricabile;
                var dettaglioSenzaSconti = rigaScontrino.JSonClone();
                dettaglioSenzaSconti.Quantita = rigaScontrino.Quantita - qtaScaricabile;
                DettagliDaAggiungere.Add(dettaglioSenzaSconti);
                rigaScontrino.Quantita = qtaScaricabile;
                ScontoPercentuale(rigaScontrino, DatoPromo);
            }
            // The counter grows only by the discounted units (3 in the example above, not 5)
            // before it is persisted.
            if (dtoQtaScaricabile != null)
            {
                dtoQtaScaricabile.Quantita += qtaFinale;
                ServizioQtaPerMagazzino.Update(dtoQtaScaricabile);
            }
        }

        private void ApplicaPromoConVerificaQuantitaMassimaPerBarcode(DTOStrutturaAcquisizioneBarcode rigaScontrino, DTOOffertaPromozioneDettaglio datoPromo)
        {
            DTOQtaPromozionataMagazzino dtoQtaScaricabile = GetDtoQtaPerMagazzinoSingoloArticolo(datoPromo);
            // Remaining quantity is the cap minus the units already promoted; e.g. cap 10 with 7
            // used leaves 3. When no counter is found, the result is null, becomes 0, and no
            // discount is applied.
            var qtaScaricabile = datoPromo.QuantitaMassima - dtoQtaScaricabile?.Quantita;
            ApplyPromoToQta(rigaScontrino, datoPromo, qtaScaricabile ?? 0, dtoQtaScaricabile);
        }

        /// <summary>
        /// Makes the promo percentage the row's sole discount by clearing Sconto2 to Sconto4,
        /// stamps the promo identity on DatiPromo, and notifies listeners with the row quantity,
        /// which after a split is the capped quantity.
        /// </summary>
        private void ScontoPercentuale(DTOStrutturaAcquisizioneBarcode t, DTOOffertaPromozioneDettaglio DatoPromo)
        {
            t.Sconto1 = DatoPromo.ScontoPercentuale;
            t.Sconto2 = 0;
            t.Sconto3 = 0;
            t.Sconto4 = 0;
            t.DatiPromo.idPromo = idTestataPromo;
            t.DatiPromo.idTipoPromo = (int)TipoPromo.idTipoPromo;
            t.DatiPromo.QuantitaMassima = DatoPromo.QuantitaMassima;
            t.DatiPromo.primaryHash = DatoPromo.primaryHash;
            OnApplicatoDettaglioPromo(idTestataPromo, DatoPromo.primaryHash, t.Quantita, DatoPromo);
        }


        /// <summary>
        /// Not a basket promo, so SinglePromoService loads one engine of this type per header
        /// rather than one per basket.
        /// </summary>
        public override bool isPaniere
        {
            get { return false; }
        }
        public override bool IsPrendiNScontoX
        {
            get
            {
                return false;
            }
        }

        public PromoScontoPercentuale(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }
    }
}
