/*
 * Applies a buy-some, pay-fewer promotion to the current promotable cart lines. The applicability
 * check and the apply step both see the lines through GetDettagliRaggruppati, which sums
 * quantities per key at one of three levels indexed like ArticoliInPromo. For each key that
 * qualifies, ApplicaMxN takes the paid and then the free quantities out of DettagliPromozionabili,
 * splitting lines where needed, and leaves the result in the shared field ListaApplicati.
 * InternalApplicaPromo keeps those lines aside until every level is done, then appends them back
 * to DettagliPromozionabili.
 */
using VelroVel.DTO;
using LinqKit;
using Newtonsoft.Json;
using NPOI.OpenXmlFormats.Dml;
using NPOI.OpenXmlFormats.Dml.WordProcessing;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Linq;

namespace VelroVel.MotorePromo.Services
{
    public class PromoNperM : BasePromoClass
    {
        protected override string NomeTabella { get; } = "tabDettaglioPromoArticoliNxM";
        /// <summary>
        /// SQL expression that joins the PrendiN and PaghiM columns of tabpromo into a label text.
        /// </summary>
        protected override string queryDettaglioPromo { get; } = "'Prendi: ' + cast(tabpromo.PrendiN as NVarchar)  + ' Paghi: ' + Cast(tabPromo.PaghiM as nVarchar)";
        /// <summary>
        /// ApplicaMxN fills this, and InternalApplicaPromo reads it right after each successful
        /// call, so it only ever holds the latest application.
        /// </summary>
        private List<DTOStrutturaAcquisizioneBarcode> ListaApplicati = new List<DTOStrutturaAcquisizioneBarcode>();

        public PromoNperM(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public override bool RicalcolaAdOgniApplicazione { get; } = false;
        public override bool isPaniere { get; } = false;
        public override bool IsPrendiNScontoX { get; } = false;


        /// <summary>
        /// Returns true as soon as any level i has a summed key in ArticoliInPromo[i] whose
        /// quantity reaches PrendiM. For example, two level 0 lines of one article with quantities
        /// 1 and 2 qualify for a PrendiM of 3. Returns false when ArticoliInPromo is empty.
        /// </summary>
        public override bool InternalIsPaniereApplicabile(List<DTOStrutturaAcquisizioneBarcode> dettagli)
        {
            for (int i = 0; i < ArticoliInPromo.Length; i++)
            {
                if (GetDettagliRaggruppati(dettagli, tipoRaggruppamento: i).Any(x => ArticoliInPromo[i].ContainsKey(x.HashCode) && x.Quantita >= ArticoliInPromo[i][x.HashCode].PrendiM))
                    return true;
            }

            return false;
        }

        public override void InternalApplicaPromo()
        {
            // Lines already used by an application wait here instead of in DettagliPromozionabili,
            // so later passes cannot count them toward another application.
            var dettNoPromo = new List<DTOStrutturaAcquisizioneBarcode>();
            for (int i = 0; i < ArticoliInPromo.Length; i++)
            {
                bool continuaLoop = true;

                // Each application removes or shrinks lines, so the grouping is rebuilt and
                // scanned again until a full pass applies nothing.
                while (continuaLoop)
                {
                    continuaLoop = false;
                    // ToList takes a snapshot. ApplicaMxN calls RemoveAll on
                    // DettagliPromozionabili, and a lazy query would throw if enumeration went on
                    // after a failed application.
                    foreach (var item in GetDettagliRaggruppati(DettagliPromozionabili, tipoRaggruppamento: i).ToList())
                    {
                        DTOOffertaPromozioneDettaglio dtoDettaglioPromo = new DTOOffertaPromozioneDettaglio();
                        if (ArticoliInPromo[i].TryGetValue(item.HashCode, out dtoDettaglioPromo) && dtoDettaglioPromo.PrendiM <= item.Quantita)
                        {
                            ListaApplicati = new List<DTOStrutturaAcquisizioneBarcode>();
                            if (ApplicaMxN(dtoDettaglioPromo, item.HashCode))
                            {
                                dettNoPromo.AddRange(ListaApplicati);
                                continuaLoop = true;
                                break;
                            }
                        }
                    }
                }
            }
            // Applied lines return only after all levels are processed. The final list then holds
            // both the untouched remainders and the promoted lines.
            DettagliPromozionabili.AddRange(dettNoPromo);
        }

        /// <summary>
        /// Keys each line by level: 0 is article plus three variants, 1 adds the expiry date as
        /// yy-MM-dd, and 2 is the barcode. It then sums quantities per key. The result is lazy and
        /// reflects the list when it is enumerated. Any other index throws, so ArticoliInPromo
        /// cannot have more than three entries.
        /// </summary>
        private IEnumerable<QtaHash> GetDettagliRaggruppati(List<DTOStrutturaAcquisizioneBarcode> dettagli, int tipoRaggruppamento)
        {
            IEnumerable<QtaHash> dettagliNonRaggruppati;
            switch (tipoRaggruppamento)
            {
                case 0:
                    dettagliNonRaggruppati = dettagli.Select(Mybarcode =>
                    {
                        var datiItem = new QtaHash();
                        // With ids 7, 1, 0, 0 the key is "7;1;0;0;" with a trailing semicolon, and
                        // ApplicaMxN rebuilds it the same way to match.
                        datiItem.HashCode = Mybarcode.DatiPromo.idArticolo + ";" + Mybarcode.DatiPromo.idVariante1 + ";" + Mybarcode.DatiPromo.idVariante2 + ";" + Mybarcode.DatiPromo.idVariante3 + ";";
                        datiItem.Quantita = Mybarcode.Quantita;
                        return datiItem;
                    });
                    break;
                case 1:
                    dettagliNonRaggruppati = dettagli.Select(Mybarcode =>
                    {
                        var datiItem = new QtaHash();
                        // Unlike level 0, no semicolon follows the date.
                        datiItem.HashCode = Mybarcode.DatiPromo.idArticolo + ";" + Mybarcode.DatiPromo.idVariante1 + ";" + Mybarcode.DatiPromo.idVariante2 + ";" + Mybarcode.DatiPromo.idVariante3 + ";" + Mybarcode.DatiPromo.DataScadenza.ToString("yy-MM-dd");
                        datiItem.Quantita = Mybarcode.Quantita;
                        return datiItem;
                    });
                    break;
                case 2:
                    dettagliNonRaggruppati = dettagli.Select(Mybarcode => new QtaHash() { HashCode = Mybarcode.Barcode, Quantita = Mybarcode.Quantita });
                    break;
                default:
                    throw new NotImplementedException("tipoRaggruppamento è il count del tipo di hash definiti(ArticoliInPromo), se è stata estesa BasePromoService va estesa anche questa");

            }
            return raggruppa(dettagliNonRaggruppati);
        }

        IEnumerable<QtaHash> raggruppa(IEnumerable<QtaHash> datiNonRaggruppati)
        {
            // Lines with equal keys collapse into one entry, so quantities 1 and 2 under
            // "7;1;0;0;" become a single entry of 3.
            return datiNonRaggruppati.GroupBy(x => x.HashCode).Select(x => new QtaHash() { HashCode = x.Key, Quantita = x.Sum(k => k.Quantita) });
        }

        /// <summary>
        /// Takes PaghiN paid units, then PrendiM minus PaghiN free units, from the matching lines
        /// in list order, one line per pass. With a 3-for-2 offer, line A of 1 and line B of 4:
        /// pass 1 takes all of A as paid, pass 2 splits 1 paid unit off B, and pass 3 splits 1 free
        /// unit off B, leaving B at 2.
        /// </summary>
        private bool ApplicaMxN(DTOOffertaPromozioneDettaglio qta, string HashCode)
        {
            // Tests all three key forms, because the caller's key may come from any level. The
            // query is lazy, so each pass re-reads DettagliPromozionabili and no longer sees lines
            // removed earlier.
            var ArticoliDaPrendere = DettagliPromozionabili.Where(Mybarcode => Mybarcode.DatiPromo.idArticolo + ";" + Mybarcode.DatiPromo.idVariante1 + ";" + Mybarcode.DatiPromo.idVariante2 + ";" + Mybarcode.DatiPromo.idVariante3 + ";" == HashCode || Mybarcode.DatiPromo.idArticolo + ";" + Mybarcode.DatiPromo.idVariante1 + ";" + Mybarcode.DatiPromo.idVariante2 + ";" + Mybarcode.DatiPromo.idVariante3 + ";" + Mybarcode.DatiPromo.DataScadenza.ToString("yy-MM-dd") == HashCode || Mybarcode.Barcode == HashCode);

            double prendi = qta.PaghiN;
            double Omaggi = qta.PrendiM - qta.PaghiN;
            bool continua = true;
            ListaApplicati = new List<DTOStrutturaAcquisizioneBarcode>();

            while (continua)
            {
                // If a pass adds nothing, no matching line is left and the loop stops with
                // quantities still owed.
                int ControlloApplicazione = ListaApplicati.Count();

                continua = false;
                // Removal waits until after the foreach, because changing DettagliPromozionabili
                // during the lazy enumeration would throw.
                List<DTOStrutturaAcquisizioneBarcode> DettagliDaRimuovere = new List<DTOStrutturaAcquisizioneBarcode>();
                foreach (var itemDettaglio in ArticoliDaPrendere)
                {
                    if (prendi > 0)
                    {
                        // The line is smaller than what remains to pay, so it is used whole and
                        // the rest carries to the next line.
                        if (prendi > itemDettaglio.Quantita)
                        {
                            DettagliDaRimuovere.Add(itemDettaglio);
                            prendi = prendi - itemDettaglio.Quantita;
                            itemDettaglio.DatiPromo.idPromo = idTestataPromo;
                            itemDettaglio.DatiPromo.idTipoPromo = (int)EnumeratoriDTO.TipoPromo.NPerM;
                            ListaApplicati.Add(itemDettaglio.JSonClone());
                            DettagliDaRimuovere.Add(itemDettaglio);
                            OnApplicatoDettaglioPromo(idTestataPromo, qta.primaryHash, itemDettaglio.Quantita, qta);
                        }
                        else if (prendi < itemDettaglio.Quantita)
                        {
                            // The line is larger, so it stays with the leftover quantity while the
                            // added entry carries exactly the paid quantity.
                            double QtaRimanente = itemDettaglio.Quantita - prendi;
                            itemDettaglio.Quantita = QtaRimanente;
                            ListaApplicati.Add(itemDettaglio.JSonClone());
                            ListaApplicati[ListaApplicati.Count - 1].Quantita = prendi;
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idPromo = idTestataPromo;
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idTipoPromo = (int)EnumeratoriDTO.TipoPromo.NPerM;
                            prendi = 0;
                            OnApplicatoDettaglioPromo(idTestataPromo, qta.primaryHash, itemDettaglio.Quantita, qta);
                        }
                        else if (prendi == itemDettaglio.Quantita)
                        {
                            DettagliDaRimuovere.Add(itemDettaglio);
                            prendi = 0;
                            ListaApplicati.Add(itemDettaglio.JSonClone());
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idPromo = idTestataPromo;
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idTipoPromo = (int)EnumeratoriDTO.TipoPromo.NPerM;
                            OnApplicatoDettaglioPromo(idTestataPromo, qta.primaryHash, ListaApplicati[ListaApplicati.Count - 1].Quantita, qta);
                        }

                        // Only one line is handled per pass, so the free branch runs only in
                        // passes after prendi is zero.
                        break;
                    }

                    // Free units follow the same three cases, but each added entry gets Sconto1 at
                    // 100 and the other discounts at 0.
                    if (Omaggi > 0)    // omaggio
                    {
                        if (Omaggi > itemDettaglio.Quantita)
                        {
                            DettagliDaRimuovere.Add(itemDettaglio);
                            var chkItemDetOm = itemDettaglio.JSonClone();
                            Omaggi = Omaggi - itemDettaglio.Quantita;
                            chkItemDetOm.Sconto1 = 100;
                            chkItemDetOm.Sconto2 = 0;
                            chkItemDetOm.Sconto3 = 0;
                            chkItemDetOm.Sconto4 = 0;
                            chkItemDetOm.DatiPromo.idPromo = idTestataPromo;
                            chkItemDetOm.DatiPromo.idTipoPromo = (int)EnumeratoriDTO.TipoPromo.NPerM;
                            ListaApplicati.Add(chkItemDetOm);
                            OnApplicatoDettaglioPromo(idTestataPromo, qta.primaryHash, chkItemDetOm.Quantita, qta);
                        }
                        else if (Omaggi < itemDettaglio.Quantita)
                        {
                            double QtaRimanente = itemDettaglio.Quantita - Omaggi;
                            itemDettaglio.Quantita = QtaRimanente;
                            ListaApplicati.Add(itemDettaglio.JSonClone());
                            ListaApplicati[ListaApplicati.Count - 1].Quantita = Omaggi;
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idPromo = idTestataPromo;
                            ListaApplicati[ListaApplicati.Count - 1].DatiPromo.idTipoPromo = (int)EnumeratoriDTO.TipoPromo.NPerM;
                            ListaApplicati[ListaApplicati.Count - 1].Sconto1 = 100;
                            ListaApplicati[ListaApplicati.Count - 1].Sconto2 = 0;
                            ListaApplicati[ListaApplicati.Count - 1].Sconto3 = 0;
                            ListaApplicati[ListaApplicati.Count - 1].Sconto4 = 0;
                            OnApplicatoDettaglioPromo(idTestataPromo, qta.primaryHash, ListaApplicati[ListaApplicati.Count - 1].Quantita, qta);
                            Omaggi = 0;
                        }
                        else if (Omaggi == itemDettaglio.Quantita)
                        {
                            DettagliDaRimuovere.Add(itemDettaglio);
                            Omaggi = 0;
                            var Castitem = itemDettaglio.JSonClone();
                            Castitem.DatiPromo.idPromo = idTestataPromo;
                            Castitem.DatiPromo.idTipoPromo = (int)EnumeratoriDTO.TipoPromo.NPerM;
                            Castitem.Sconto1 = 100;
                            Castitem.Sconto2 = 0;
                            Castitem.Sconto3 = 0;
                            Castitem.Sconto4 = 0;
                            OnApplicatoDettaglioPromo(idTestataPromo, qta.primaryHash, Castitem.Quantita, qta);
                            ListaApplicati.Add(Castitem);
                        }

                        break;
                    }
                }
                // Matching is by idDettaglio, so a line listed twice is removed once. Split lines
                // are never listed and keep their reduced quantity.
                DettagliPromozionabili.RemoveAll(x => DettagliDaRimuovere.Any(y => y.idDettaglio == x.idDettaglio));
                if (ControlloApplicazione != ListaApplicati.Count())
                {
                    continua = true;
                }

                if (Omaggi <= 0 && prendi <= 0)
                {
                    continua = false;
                }
            }

            // True only when matching lines fully covered both the paid and the free quantities.
            return (Omaggi <= 0 && prendi <= 0);
        }

    }
}
