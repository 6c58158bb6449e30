/*
 * Computes prices and totals for a quantity of an item, with and without VAT, applying up to four
 * chained percentage discounts or mark-ups. Each constructor fixes the input prices, the VAT code
 * and rate, and whether the gross unit price or the net unit price is the source value. Every
 * other value is a computed property, so it is worked out again on each read. In gross mode the
 * net price is derived from the gross price, and in net mode the gross price is derived from the
 * net price. The two unit-price getters therefore never call each other in a loop.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.ORM;

namespace VelroVel.Service.Importo
{
    public class Importo : BaseDALService
    {
        #region Private Member
        /// <summary>
        /// Chosen once by the constructor. When true, the gross unit price is the source value;
        /// when false, the net unit price is.
        /// </summary>
        private readonly bool _isCalcolaPartendoDaPrezzoLordo;
        private readonly decimal? _prezzoLordoUnitario;
        private readonly decimal? _prezzoImponibileUnitario;

        #endregion

        #region ctor

        /// <summary>
        /// Leaves quantity, prices and rate at their defaults, so the source flag is false and the
        /// totals read as 0.
        /// </summary>
        public Importo(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// A VAT code of null falls back to the default code from the option manager. The
        /// isCalcolaPartendoDaPrezzoLordo argument only matters when the prices given do not settle
        /// the mode by themselves.
        /// </summary>
        public Importo(OptionManagerIdentifier optionManagerIdentifier, decimal quantita, decimal? prezzoLordo, decimal? prezzoImponibile, decimal sconto1, decimal sconto2, decimal sconto3, decimal sconto4, string codiceIva = null, bool isCalcolaPartendoDaPrezzoLordo = true, ScontoRicarico scontoRicarico = ScontoRicarico.Sconto, int? idListino = null) : base(optionManagerIdentifier)
        {
            Quantita = quantita;
            _prezzoLordoUnitario = prezzoLordo;
            _prezzoImponibileUnitario = prezzoImponibile;
            Sconto1 = sconto1;
            Sconto2 = sconto2;
            Sconto3 = sconto3;
            Sconto4 = sconto4;
            ScontoRicarico = scontoRicarico;
            CodiceIva = codiceIva ?? OptionManagerService.CodiceIvaPredefinito.OptionValue;

            // Net mode is taken when the gross price is null or zero and a net price is given. For
            // example, gross 0 with net 10 gives false.
            if ((prezzoLordo == null || (prezzoLordo != null && prezzoLordo == 0)) && (!(prezzoImponibile == null) || (prezzoLordo != null && prezzoLordo > 0)))
            {
                _isCalcolaPartendoDaPrezzoLordo = false;
            }
            else if ((!(prezzoLordo == null) || (prezzoLordo != null && prezzoLordo > 0)) && (prezzoImponibile == null || (prezzoImponibile != null && prezzoLordo == 0)))
            {
                // Reached when a gross price is given and the net price is null. This includes
                // gross 0 with a null net price.
                _isCalcolaPartendoDaPrezzoLordo = true;
            }
            else
            {
                // Reached only when both prices are null, or both are given with a nonzero gross
                // price. Only then does the caller's preference decide.
                _isCalcolaPartendoDaPrezzoLordo = isCalcolaPartendoDaPrezzoLordo;
            }

            // The rate is looked up once, here. Later changes to the stored rate for this code do
            // not affect an existing instance.
            AliquotaIva = new AliquotaIvaService(OptionManagerIdentifier).GetById(CodiceIva).AliquotaIva;
            IdListino = idListino;
        }


        public Importo(OptionManagerIdentifier optionManagerIdentifier, DTOImporto dtoImporto) : base(optionManagerIdentifier)
        {
            Quantita = dtoImporto.Quantita;
            _prezzoLordoUnitario = dtoImporto.PrezzoLordo;
            _prezzoImponibileUnitario = dtoImporto.PrezzoImponibile;
            Sconto1 = dtoImporto.Sconto1;
            Sconto2 = dtoImporto.Sconto2;
            Sconto3 = dtoImporto.Sconto3;
            Sconto4 = dtoImporto.Sconto4;
            ScontoRicarico = dtoImporto.ScontoRicarico;
            CodiceIva = dtoImporto.CodiceIva ?? OptionManagerService.CodiceIvaPredefinito.OptionValue;

            // Same choice as the other constructor, except that a gross price of zero or below
            // counts as missing. So gross -5 with net 10 picks net mode here.
            if ((dtoImporto.PrezzoLordo == null || (dtoImporto.PrezzoLordo != null && dtoImporto.PrezzoLordo <= 0)) && (!(dtoImporto.PrezzoImponibile == null) || (dtoImporto.PrezzoLordo != null && dtoImporto.PrezzoLordo > 0)))
            {
                _isCalcolaPartendoDaPrezzoLordo = false;
            }
            else if ((!(dtoImporto.PrezzoLordo == null) || (dtoImporto.PrezzoLordo != null && dtoImporto.PrezzoLordo > 0)) && (dtoImporto.PrezzoImponibile == null || (dtoImporto.PrezzoImponibile != null && dtoImporto.PrezzoLordo <= 0)))
            {
                _isCalcolaPartendoDaPrezzoLordo = true;
            }
            else
            {
                _isCalcolaPartendoDaPrezzoLordo = dtoImporto.IsCalcolaPartendoDaPrezzoLordo;
            }

            AliquotaIva = new AliquotaIvaService(OptionManagerIdentifier).GetById(CodiceIva).AliquotaIva;
            IdListino = dtoImporto.IdListino;
        }

        #endregion

        #region Public Property

        /// <summary>
        /// In gross mode the total is quantity times the gross unit price, with no rounding through
        /// the net price. Otherwise VAT is added to the net total: quantity 2, net 10, rate 22
        /// gives 20 × 122 / 100 = 24.4.
        /// </summary>
        public decimal TotaleImportoIvato
        {
            get
            {
               

                //calcola quadratura

                //1)QUADRATURA RISPETTO PI?
                if (_isCalcolaPartendoDaPrezzoLordo)
                {
                    if (PrezzoLordoUnitario.HasValue)
                    {
                        return Quantita * (PrezzoLordoUnitario.Value);
                    }
                }
                //2) QUADRATURA RISPETTO AL NETTO
                return TotaleImportoImponibile * (100 + AliquotaIva) / 100;
            }
        }

        public decimal? PrezzoLordoUnitario
        {
            get
            {
                // In net mode the gross price is derived from the net price. In gross mode it is
                // the stored value, or 0 when that is null.
                if (!_isCalcolaPartendoDaPrezzoLordo)
                {
                    //Dal netto calcola il PORE 
                    return (PrezzoImponibileUnitario * (AliquotaIva + 100)) / 100;
                }
                else
                {
                    return _prezzoLordoUnitario ?? 0;
                }

            }
            private set => PrezzoLordoUnitario = _prezzoLordoUnitario;
        }

        public decimal? PrezzoImponibileUnitario
        {
            get
            {
                
                if (_isCalcolaPartendoDaPrezzoLordo)
                {
                    var prezzoLordo = PrezzoLordoUnitario;
                    if (prezzoLordo != null)
                    {
                        // Removes VAT from the gross price: 12.2 × 100 / 122 = 10 at a 22 rate.
                        return (PrezzoLordoUnitario*100)/(100+AliquotaIva);
                    }
                }

                return _prezzoImponibileUnitario ?? 0;
            }
            private set => PrezzoImponibileUnitario = _prezzoImponibileUnitario;
        }

        /// <summary>
        /// Each of the four percentages is applied in turn to the net unit price. Discounts
        /// multiply by (1 − s/100) and mark-ups by (1 + s/100).
        /// </summary>
        public decimal? PrezzoImponibileUnitarioScontoOrRicarico
        {
            get
            {
                switch (ScontoRicarico)
                {
                    case ScontoRicarico.Sconto:
                        // Net price 100 with discounts 10 and 5 gives 100 × 0.9 × 0.95 = 85.5, not
                        // 85. A 0 in any slot leaves the price unchanged.
                        return PrezzoImponibileUnitario * (1 - (Sconto1 / 100)) * (1 - (Sconto2 / 100)) * (1 - (Sconto3 / 100)) * (1 - (Sconto4 / 100));
                    case ScontoRicarico.Ricarico:
                        return PrezzoImponibileUnitario * (1 + (Sconto1 / 100)) * (1 + (Sconto2 / 100)) * (1 + (Sconto3 / 100)) * (1 + (Sconto4 / 100));

                    default:
                        return PrezzoImponibileUnitario;
                }
            }
        }

        /// <summary>
        /// Settable after construction. Every total is recomputed from it on each read.
        /// </summary>
        public decimal Quantita { get; set; }

        public decimal Sconto1 { get; }

        public decimal Sconto2 { get; }

        public decimal Sconto3 { get; }

        public decimal Sconto4 { get; }

        public string CodiceIva { get; }

        public decimal AliquotaIva { get; }

        #endregion

        #region Private Member
        //Privato perchè diventa pubblico dopo che aggiungo Sconto o Ricarico
        private decimal TotaleImportoImponibile
        {
            get
            {
                // Kept private; callers reach the net total through the discounted or marked-up
                // variants.
                if (PrezzoImponibileUnitario == null)
                {
                    return 0;
                }
                return Quantita * PrezzoImponibileUnitario.Value;
            }
        }

        public decimal TotaleImportoIvatoScontoOrRicarico
        {
            get
            {
                switch (ScontoRicarico)
                {
                    case ScontoRicarico.Sconto:
                        // The same chained factor as the unit price, applied to the gross total.
                        // For example, 24.4 with a 10 discount gives 21.96.
                        return TotaleImportoIvato * ((1 - (Sconto1 / 100)) * (1 - (Sconto2 / 100)) * (1 - (Sconto3 / 100)) * (1 - (Sconto4 / 100)));
                    case ScontoRicarico.Ricarico:
                        return TotaleImportoIvato * ((1 + (Sconto1 / 100)) * (1 + (Sconto2 / 100)) * (1 + (Sconto3 / 100)) * (1 + (Sconto4 / 100)));
                    default:
                        return TotaleImportoIvato;
                }
            }
        }

        public decimal TotaleImportoImponibileScontoOrRicarico
        {
            get
            {
                switch (ScontoRicarico)
                {
                    case ScontoRicarico.Sconto:
                        return TotaleImportoImponibile * ((1 - (Sconto1 / 100)) * (1 - (Sconto2 / 100)) * (1 - (Sconto3 / 100)) * (1 - (Sconto4 / 100)));
                    case ScontoRicarico.Ricarico:
                        return TotaleImportoImponibile * ((1 + (Sconto1 / 100)) * (1 + (Sconto2 / 100)) * (1 + (Sconto3 / 100)) * (1 + (Sconto4 / 100)));
                    default:
                        return TotaleImportoImponibile;
                }
            }
        }

        /// <summary>
        /// For a mark-up this difference is negative, because the marked-up total exceeds the plain
        /// total.
        /// </summary>
        public decimal ScontoSuImportoIvatoScontoOrRicarico
        {
            get
            {
                return TotaleImportoIvato - TotaleImportoIvatoScontoOrRicarico;
            }
        }

        public decimal IvaSuImportoIvatoScontoOrRicarico
        {
            get
            {
                // The VAT part of the discounted gross total. For example, 21.96 − 18 = 3.96 at a
                // 22 rate.
                return TotaleImportoIvatoScontoOrRicarico - BaseImponibile;
            }
        }

        public decimal BaseImponibile
        {
            get
            {
                // Derived back from the discounted gross total, not from the discounted net total:
                // 100 × 21.96 / 122 = 18. The two can differ slightly in gross mode.
                return 100 * TotaleImportoIvatoScontoOrRicarico / (100 + AliquotaIva);
            }
        }

        public int? IdListino { get; }
        public ScontoRicarico ScontoRicarico { get; }
        #endregion


    }
}
