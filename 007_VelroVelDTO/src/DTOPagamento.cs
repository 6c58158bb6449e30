/*
 * Describes a payment method by its name, type ids, ordering fields, currency with a rate, and two
 * flags.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOPagamento
    {
        public int IdPagamento { get; set; }

        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TipoPagamento { get; set; }
        public DateTime? DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public int? IdTipoPagamento { get; set; }
        public int? IdCDC { get; set; }
        public int? IdOrdinamento { get; set; }

        /// <summary>
        /// Valuta is capped at 20 characters, and Cambio is nullable, so code that converts with it
        /// must handle a missing rate.
        /// </summary>
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Valuta { get; set; }
        public double? Cambio { get; set; }
        public int? IdTipoPagamentoBackoffice { get; set; }
        public bool Mutuabile { get; set; }
        public int? OrdineStampa { get; set; }
        public int? DescriptionID { get; set; }
        public bool ConsideraInChiusura { get; set; }
    }
}
