using System.Collections.Generic;
using System.Linq;
using VelroVel.DTO;

namespace VelroVel.MotorePromo.Services
{
    /// <summary>
    /// "Q più" promotion: every full group of PrendiM pieces of an article in promotion costs the
    /// group price PrezzoImposto, spread over its pieces; pieces left over keep their price.
    /// </summary>
    public class PromoQPiu : BasePromoClass
    {
        protected override string NomeTabella { get; } = "tabDettaglioPromoArticoliQPiu";
        protected override string queryDettaglioPromo { get; } = "'Prendi: ' + cast(PrendiQ as nvarchar) + ' Paghi: ' + replace(cast(PrezzoGruppoQ as nvarchar),'.',',')";
        public override bool RicalcolaAdOgniApplicazione { get; } = false;
        public override bool isPaniere { get; } = false;
        public override bool IsPrendiNScontoX { get; } = false;

        public PromoQPiu(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        public override void InternalApplicaPromo()
        {
            DettagliDaAggiungere = new List<DTOStrutturaAcquisizioneBarcode>();
            foreach (var gruppo in DettagliPromozionabili.GroupBy(FindPromo).ToList())
            {
                var dp = gruppo.Key;
                if (dp == null || dp.PrendiM <= 0)
                    continue;
                // Pieces in full groups, e.g. 7 pieces with Q = 3 give 6 at the group price.
                double daPromuovere = (int)(gruppo.Sum(x => x.Quantita) / dp.PrendiM) * dp.PrendiM;
                var prezzoPezzo = new DTOOffertaPromozioneDettaglio { PrezzoImposto = dp.PrezzoImposto / dp.PrendiM, QuantitaMassima = dp.QuantitaMassima, primaryHash = dp.primaryHash };
                foreach (var riga in gruppo)
                {
                    if (daPromuovere <= 0)
                        break;
                    if (riga.Quantita > daPromuovere)
                    {
                        var resto = riga.JSonClone();
                        resto.Quantita = riga.Quantita - daPromuovere;
                        DettagliDaAggiungere.Add(resto);
                        riga.Quantita = daPromuovere;
                    }
                    daPromuovere -= riga.Quantita;
                    ApplyNuovoPrezzo(riga, prezzoPezzo, false);
                }
            }
            DettagliPromozionabili.AddRange(DettagliDaAggiungere);
        }
    }
}
