/*
 * Describes one payment method: its name, type links, an IdCDC link, ordering values, currency
 * with exchange rate, and two flags. Boolean and Int32? are the same types as bool and int?, so
 * Mutuabile and ConsideraInChiusura are non-nullable and default to false.
 */
using System;
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO.Annotations;

namespace VelroVel.DTO
{
    public class DTOPagamento
    {
        public int IdPagamento { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string TipoPagamento { get; set; }

        public DateTime? DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string UtenteUltimoAccesso { get; set; }

        public int? IdTipoPagamento { get; set; }

        public int? IdCDC { get; set; }

        public int? IdOrdinamento { get; set; }

        [StringLength(20, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Valuta { get; set; }

        public double? Cambio { get; set; }

        public int? IdTipoPagamentoBackoffice { get; set; }

        public Boolean Mutuabile { get; set; }

        public int? OrdineStampa { get; set; }

        public Int32? DescriptionID { get; set; }

        public Boolean ConsideraInChiusura { get; set; }
    }
}
