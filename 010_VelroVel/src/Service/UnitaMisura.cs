/*
 * Converts an incoming quantity and unit into an article's stock quantity inside the constructor.
 * It loads the article, picks a branch from the article's unit flags and the document type, and
 * writes the outcome to Qta1Out and Um1Out. Qta2Out and Um2Out are set to the input unchanged. The
 * static helpers decide which of the article's two units, UM or UM2, serves as warehouse, sale or
 * purchase unit: a flag of 1 selects UM and any other value selects UM2. Both output quantities
 * are rounded on every read.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;
using System;
using System.Data.Entity;
using System.Linq;

namespace VelroVel.Service
{
    internal class UnitaMisura : BaseDALService
    {
        public TipoDocumento TipoDocumento { get; set; }
        public int IdArticolo { get; set; }
        public decimal QtaIn { get; set; }
        public string UmIn { get; set; }
        private decimal _qta1Out { get; set; }
        /// <summary>
        /// The full-precision value stays in _qta1Out. Each read builds a new OptionManagerService
        /// and rounds to CifreDecimaliQuantita digits, so a stored 1.23456 with 3 digits reads as
        /// 1.235. Math.Round accepts only 0 to 28 digits for decimals.
        /// </summary>
        public decimal Qta1Out { get { return Math.Round(_qta1Out, new OptionManagerService(OptionManagerIdentifier).CifreDecimaliQuantita.OptionValue); } set { _qta1Out = value; } }
        private decimal _qta2Out { get; set; }
        public decimal Qta2Out { get { return Math.Round(_qta2Out, new OptionManagerService(OptionManagerIdentifier).CifreDecimaliQuantita.OptionValue); } set { _qta2Out = value; } }
        public string Um1Out { get; set; }
        public string Um2Out { get; set; }
        public UnitaMisura(OptionManagerIdentifier optionManagerIdentifier, TipoDocumento tipoDocumento, int idArticolo, decimal qtaIn, string umIn) : base(optionManagerIdentifier)
        {
            TipoDocumento = tipoDocumento;
            IdArticolo = idArticolo;
            QtaIn = qtaIn;
            UmIn = umIn;

            Qta2Out = QtaIn;
            Um2Out = UmIn;

            // The context is disposed at the end of the block, including on the early return for
            // articles that do not update stock.
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                tabArticoli articolo = context.tabArticoli.FirstOrDefault(x => x.idArticolo == idArticolo);
                if (articolo == null) throw new FwkException("Articolo non trovato. Id/Barcode: {0}", VelroVel.DTO.EnumeratoriDTO.Eccezioni.ArticoloNonTrovato);
                // When AggiornaGiacenze is false, no conversion is applied and the input quantity
                // and unit pass through as they are.
                if(articolo.AggiornaGiacenze == false)
                {
                    Qta1Out = QtaIn;
                    Um1Out = UmIn;
                    return;
                }
                // A null or empty input unit is treated as the warehouse unit. In that case the
                // output unit is filled with the article's warehouse unit rather than left empty.
                if ((string.IsNullOrEmpty(UmIn)) || (getUmMagazzino(articolo) == UmIn))
                {
                    Qta1Out = QtaIn;
                    Um1Out = getUmMagazzino(articolo);
                }
                else
                {
                    // The coefficient must be present and non-zero before any conversion. On the
                    // division paths a zero coefficient would otherwise raise a divide-by-zero
                    // error.
                    if ((getUmAcquisto(articolo) == UmIn) || (getUmVendita(articolo) == UmIn))
                    {
                        if (!articolo.CoeffConversione.HasValue) throw new FwkException(string.Format("Inserire il coefficiente di conversione per l'articolo {0}.", articolo.CodiceArticolo), VelroVel.DTO.EnumeratoriDTO.Eccezioni.ArticoloPriveConversione);
                        if (articolo.CoeffConversione.HasValue && articolo.CoeffConversione == 0) throw new FwkException(string.Format("Il coefficiente di conversione per l'articolo {0} deve essre maggiore di 0.", articolo.CodiceArticolo), VelroVel.DTO.EnumeratoriDTO.Eccezioni.ArticoloConversione0);

                        // The purchase unit is tested first, so when UmIn equals both the purchase
                        // and the sale unit, TipoUmAcq decides the direction. With coefficient 6
                        // and purchase unit UM (flag 1), 2 in gives 12; with purchase unit UM2, 12
                        // in gives 2.
                        if (getUmAcquisto(articolo) == UmIn)
                        {
                            if (articolo.TipoUmAcq == 1) Qta1Out = QtaIn * (decimal)articolo.CoeffConversione;
                            else Qta1Out = QtaIn / (decimal)articolo.CoeffConversione;
                        }
                        else
                        {
                            if (articolo.TipoUmVen == 1) Qta1Out = QtaIn * (decimal)articolo.CoeffConversione;
                            else Qta1Out = QtaIn / (decimal)articolo.CoeffConversione;
                        }
                        Um1Out = UmIn;
                    }
                    else
                    {
                        // The coefficient is required here even on the non-Fattura path, which
                        // passes the quantity through unconverted.
                        if (!articolo.CoeffConversione.HasValue) throw new FwkException(string.Format("Inserire il coefficiente di conversione per l'articolo {0}.", articolo.CodiceArticolo), VelroVel.DTO.EnumeratoriDTO.Eccezioni.ArticoloPriveConversione);
                        if (articolo.CoeffConversione.HasValue && articolo.CoeffConversione == 0) throw new FwkException(string.Format("Il coefficiente di conversione per l'articolo {0} deve essre maggiore di 0.", articolo.CodiceArticolo), VelroVel.DTO.EnumeratoriDTO.Eccezioni.ArticoloConversione0);

                        // For a Fattura, an unrecognised unit is accepted only if it is UM2: the
                        // quantity is divided by the coefficient and reported in UM. Any other
                        // unit throws ArticoloPriveConversione. Other document types pass the
                        // input through.
                        if (TipoDocumento == TipoDocumento.Fattura)
                        {
                            if (UmIn == articolo.UM2)
                            {
                                Qta1Out = QtaIn / (decimal)articolo.CoeffConversione;
                                Um1Out = articolo.UM;
                            }
                            else throw new FwkException(string.Format("Inserire il coefficiente di conversione per l'articolo {0}.", articolo.CodiceArticolo), VelroVel.DTO.EnumeratoriDTO.Eccezioni.ArticoloPriveConversione);
                        }
                        else
                        {
                            Qta1Out = QtaIn;
                            Um1Out = UmIn;
                        }
                    }
                }

            }
        }



        /// <summary>
        /// This constructor does no lookup, so every output keeps its default value.
        /// </summary>
        protected UnitaMisura(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier) { }
        /// <summary>
        /// The three helpers differ only in the flag they read: TipoUmMag, TipoUmVen or TipoUmAcq.
        /// Each returns UM for flag 1 and UM2 for anything else.
        /// </summary>
        public static string getUmMagazzino(tabArticoli articolo)
        {
            if (articolo.TipoUmMag == 1 ) return articolo.UM;
            return articolo.UM2;
        }
        public static string getUmVendita(tabArticoli articolo)
        {
            if (articolo.TipoUmVen == 1) return articolo.UM;
            return articolo.UM2;
        }
        public static string getUmAcquisto(tabArticoli articolo)
        {
            if (articolo.TipoUmAcq == 1) return articolo.UM;
            return articolo.UM2;
        }
    }
}
