/*
 * Plain data class for one tabTipoPagamenti row: code and description, ggSpostamento,
 * GiornoPagamento and MesiEsclusi, incasso and bollo charges, and six numbered ModPag slots each
 * with dsc, psc and iva values and a matching idTipologiaPagamento1 to 6. IdPagamento is the only
 * non-nullable value type.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabTipoPagamenti
    {
        public int IdPagamento { get; set; }
        public string CodicePagamento { get; set; }
        /// <summary>
        /// Stands apart from the numbered idTipologiaPagamento1 to 6 further down.
        /// </summary>
        public Nullable<int> idTipologiaPagamento { get; set; }
        public string DescrizionePagamento { get; set; }
        public Nullable<bool> SaldaScadenza { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> ggSpostamento { get; set; }
        public Nullable<int> GiornoPagamento { get; set; }
        public Nullable<double> SpeseIncasso { get; set; }
        public Nullable<double> SpeseBollo { get; set; }
        public string MesiEsclusi { get; set; }
        public string ModPag_fm { get; set; }
        /// <summary>
        /// Slot n is spread over ModPag_dscn (int), ModPag_pscn (double) and ModPag_ivan (double);
        /// code walking the slots must keep suffixes in step, so slot 3 uses ModPag_dsc3,
        /// ModPag_psc3 and ModPag_iva3.
        /// </summary>
        public Nullable<int> ModPag_dsc1 { get; set; }
        public Nullable<double> ModPag_psc1 { get; set; }
        public Nullable<int> ModPag_dsc2 { get; set; }
        public Nullable<double> ModPag_psc2 { get; set; }
        public Nullable<int> ModPag_dsc3 { get; set; }
        public Nullable<double> ModPag_psc3 { get; set; }
        public Nullable<int> ModPag_dsc4 { get; set; }
        public Nullable<double> ModPag_psc4 { get; set; }
        public Nullable<int> ModPag_dsc5 { get; set; }
        public Nullable<double> ModPag_psc5 { get; set; }
        public Nullable<int> ModPag_dsc6 { get; set; }
        public Nullable<double> ModPag_psc6 { get; set; }
        public string ModPag_Tipo { get; set; }
        public Nullable<double> ModPag_iva1 { get; set; }
        public Nullable<double> ModPag_iva2 { get; set; }
        public Nullable<double> ModPag_iva3 { get; set; }
        public Nullable<double> ModPag_iva4 { get; set; }
        public Nullable<double> ModPag_iva5 { get; set; }
        public Nullable<double> ModPag_iva6 { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string CodiceContabilita { get; set; }
        /// <summary>
        /// The link between idTipologiaPagamento3 and ModPag_dsc3 rests only on the shared suffix;
        /// no array or collection ties them.
        /// </summary>
        public Nullable<int> idTipologiaPagamento1 { get; set; }
        public Nullable<int> idTipologiaPagamento2 { get; set; }
        public Nullable<int> idTipologiaPagamento3 { get; set; }
        public Nullable<int> idTipologiaPagamento4 { get; set; }
        public Nullable<int> idTipologiaPagamento5 { get; set; }
        public Nullable<int> idTipologiaPagamento6 { get; set; }
        public Nullable<int> idTipoPagamentoBackoffice { get; set; }
        /// <summary>
        /// Nullable bool: null differs from false, so a check like == true treats null as not set.
        /// </summary>
        public Nullable<bool> isConcorreAFido { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
