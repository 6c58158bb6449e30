/*
 * Applies a mix-and-match basket promotion in which, for every PrendiM units taken, PaghiN are
 * paid and the rest are free. InternalApplicaPromo keeps asking InternalIsPaniereApplicabile
 * whether the remaining lines still hold enough units, and each time calls ApplicaMixMatch to fill
 * one set. ApplicaMixMatch takes units from the highest-priced lines, first as paid and then as
 * free at a 100% first discount, splitting lines where needed. Filled units move into
 * ListaApplicati as clones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;

namespace VelroVel.MotorePromo.Services
{
    public class PromoMixMatch : BasePromoClass
    {
        /// <summary>
        /// Both start at -1, meaning not yet loaded; InternalIsPaniereApplicabile fills them on
        /// first use and keeps them for later calls.
        /// </summary>
        private double PrendiM = -1;
        private double PaghiN = -1;
        protected override string NomeTabella { get; } = "tabDettaglioPromoArticoliMixMatch";
        /// <summary>
        /// SQL expression building a readable description from the group code and the take and pay
        /// values, cast to Nvarchar for concatenation.
        /// </summary>
        protected override string queryDettaglioPromo { get; } = "'Codice gruppo: ' + tabpromo.CodiceGruppo_MixMatch + ', Prendi: ' + cast(prendiN_MixMatch as Nvarchar) + ', Paghi: ' +cast(paghiM_MixMatch as Nvarchar)";

        public override bool isPaniere { get; } = true;

        /// <summary>
        /// Detail the take and pay values came from, passed to every OnApplicatoDettaglioPromo
        /// call; it is set together with both positive values, so it exists once a set is
        /// applicable.
        /// </summary>
        DTOOffertaPromozioneDettaglio dettaglioCampione;

        public PromoMixMatch(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public override bool RicalcolaAdOgniApplicazione
        {
            get => true;
        }

        public override bool IsPrendiNScontoX
        {
            get => false;
        }

        /// <summary>
        /// Clones of lines or line portions filled into sets during the current
        /// InternalApplicaPromo call.
        /// </summary>
        private List<DTOStrutturaAcquisizioneBarcode> ListaApplicati = new List<DTOStrutturaAcquisizioneBarcode>();

        public override void InternalApplicaPromo()
        {
            ListaApplicati = new List<DTOStrutturaAcquisizioneBarcode>();
            // Lines consumed by a set leave DettagliPromozionabili, so each check sees only the
            // units still unassigned.
            while (InternalIsPaniereApplicabile(DettagliPromozionabili))
            {
                if (!ApplicaMixMatch()) return;
            }
            // Clones are appended only at the end, so they never count toward the check or fill a
            // second set.
            DettagliPromozionabili.AddRange(ListaApplicati);
        }

        public override bool InternalIsPaniereApplicabile(List<DTOStrutturaAcquisizioneBarcode> dettagli)
        {
            // The first dictionary whose first detail has both values positive supplies them; a
            // null detail leaves the previous values untouched.
            if (PrendiM <= 0 || PaghiN <= 0)
            {
                foreach (Dictionary<string, DTOOffertaPromozioneDettaglio> item in ArticoliInPromo)
                {
                    DTOOffertaPromozioneDettaglio dto = item.Values.FirstOrDefault();
                    if (dto != null)
                    {
                        PrendiM = dto.PrendiM;
                        PaghiN = dto.PaghiN;
                    }

                    if (PrendiM > 0 && PaghiN > 0)
                    {
                        dettaglioCampione = dto;
                        break;
                    }
                }
            }

            if (PrendiM <= 0 || PaghiN <= 0) return false;

            double quantitaTotaleDettaglioArticoli = dettagli.Sum(x => x.Quantita);

            // With PrendiM 3, lines of 1 and 2 units sum to 3 and qualify, while 2 units alone do
            // not.
            return quantitaTotaleDettaglioArticoli >= PrendiM;
        }

        /// <summary>
        /// Fills one set and returns true when all paid and free units were placed, false if the
        /// lines ran out. Example, take 3 pay 2 (one free unit): line A (price 10, qty 1), line B
        /// (price 8, qty 3). Pass one moves A whole as paid, one paid unit left; pass two splits a
        /// paid clone of 1 off B, leaving 2; pass three splits a free clone of 1, leaving B with 1
        /// unit.
        /// </summary>
        private bool ApplicaMixMatch()
        {
            double paghiM = PaghiN;
            double NumArtGratis = PrendiM - PaghiN;

            bool ripetiProc = true;

            while (ripetiProc)
            {
                ripetiProc = false;

                int oldCount = ListaApplicati.Count();
                List<DTOStrutturaAcquisizioneBarcode> DettagliDaRimuovere = new List<DTOStrutturaAcquisizioneBarcode>();
                // Re-sorted every pass because the previous pass may have removed or shrunk a
                // line.
                DettagliPromozionabili = DettagliPromozionabili.OrderByDescending(x => x.Prezzo).ToList();
                // Every branch ends in break, so each pass handles at most one line, the most
                // expensive one.
                foreach (var dettaglio in DettagliPromozionabili)
                {
                    // Paid units are placed first, so they land on the highest-priced lines and
                    // free units on cheaper ones.
                    if (paghiM > 0)
                    {
                        if (paghiM > dettaglio.Quantita)
                        {
                            DettagliDaRimuovere.Add(dettaglio);
                            paghiM -= dettaglio.Quantita;
                            dettaglio.DatiPromo.idPromo = idTestataPromo;
                            dettaglio.DatiPromo.idTipoPromo = 7;
                            
                            ListaApplicati.Add(dettaglio.JSonClone());
                            DettagliDaRimuovere.Add(dettaglio);
                            OnApplicatoDettaglioPromo(idTestataPromo, dettaglioCampione.primaryHash, dettaglio.Quantita, dettaglioCampione);
                            break;
                        }
                        else if (paghiM < dettaglio.Quantita)
                        {
                            // Line larger than the remaining count: the original keeps the
                            // leftover and stays in the list, while the clone is overwritten with
                            // the exact paid quantity.
                            double rimanenza = dettaglio.Quantita - paghiM;
                            dettaglio.Quantita = rimanenza;
                            ListaApplicati.Add(dettaglio.JSonClone());
                            ListaApplicati[ListaApplicati.Count - 1].Quantita = paghiM;
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idPromo = idTestataPromo;
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idTipoPromo = 7;
                            paghiM = 0;

                            OnApplicatoDettaglioPromo(idTestataPromo, dettaglioCampione.primaryHash, ListaApplicati[ListaApplicati.Count - 1].Quantita, dettaglioCampione);
                            break;
                        }
                        else
                        {
                            DettagliDaRimuovere.Add(dettaglio);
                            paghiM = 0;
                            ListaApplicati.Add(dettaglio.JSonClone());
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idPromo = idTestataPromo;
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idTipoPromo = 7;
                            OnApplicatoDettaglioPromo(idTestataPromo, dettaglioCampione.primaryHash, ListaApplicati[ListaApplicati.Count - 1].Quantita, dettaglioCampione);
                            break;
                        }
                    }
                    else if (NumArtGratis > 0)
                    {
                        // Same three cases as the paid part, but moved units get a 100% first
                        // discount and the other three discounts cleared.
                        if (NumArtGratis > dettaglio.Quantita)
                        {
                            DettagliDaRimuovere.Add(dettaglio);
                            NumArtGratis -= dettaglio.Quantita;
                            dettaglio.Sconto1 = 100;
                            dettaglio.Sconto2 = 0;
                            dettaglio.Sconto3 = 0;
                            dettaglio.Sconto4 = 0;
                            dettaglio.DatiPromo.idPromo = idTestataPromo;
                            dettaglio.DatiPromo.idTipoPromo = 7;

                            ListaApplicati.Add(dettaglio.JSonClone());
                            OnApplicatoDettaglioPromo(idTestataPromo, dettaglioCampione.primaryHash, dettaglio.Quantita, dettaglioCampione);
                            break;
                        }
                        else if (NumArtGratis < dettaglio.Quantita)
                        {
                            // Only the clone is discounted; the leftover on the original keeps its
                            // own discounts.
                            double rimanenza = dettaglio.Quantita - NumArtGratis;
                            dettaglio.Quantita = rimanenza;

                            ListaApplicati.Add(dettaglio.JSonClone());
                            ListaApplicati[ListaApplicati.Count - 1].Quantita = NumArtGratis;
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idPromo = idTestataPromo;
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idTipoPromo = 7;
                            ListaApplicati[ListaApplicati.Count - 1].Sconto1 = 100;
                            ListaApplicati[ListaApplicati.Count - 1].Sconto2 = 0;
                            ListaApplicati[ListaApplicati.Count - 1].Sconto3 = 0;
                            ListaApplicati[ListaApplicati.Count - 1].Sconto4 = 0;
                            OnApplicatoDettaglioPromo(idTestataPromo, dettaglioCampione.primaryHash, ListaApplicati[ListaApplicati.Count - 1].Quantita, dettaglioCampione);
                            NumArtGratis = 0;
                            break;
                        }
                        else
                        {
                            DettagliDaRimuovere.Add(dettaglio);
                            NumArtGratis = 0;
                            dettaglio.DatiPromo.idPromo = idTestataPromo;
                            dettaglio.DatiPromo.idTipoPromo = 7;
                            OnApplicatoDettaglioPromo(idTestataPromo, dettaglioCampione.primaryHash, dettaglio.Quantita, dettaglioCampione);
                            dettaglio.Sconto1 = 100;
                            dettaglio.Sconto2 = 0;
                            dettaglio.Sconto3 = 0;
                            dettaglio.Sconto4 = 0;

                            ListaApplicati.Add(dettaglio.JSonClone());
                            break;
                        }
                    }
                }
                // Wholly moved lines are removed by idDettaglio; split lines are not in
                // DettagliDaRimuovere and stay with reduced quantity.
                DettagliPromozionabili.RemoveAll(x => DettagliDaRimuovere.Any(y => y.idDettaglio == x.idDettaglio));
                // Another pass runs only if this one moved something; a pass moving nothing means
                // the lines ran out.
                if(oldCount != ListaApplicati.Count())
                {
                    ripetiProc = true;
                }
                // Both counts at zero means the set is complete.
                if (NumArtGratis <= 0 && paghiM <= 0) ripetiProc = false;
            }

            if (NumArtGratis <= 0 && paghiM <= 0) return true;

            return false;
        }
    }
}
