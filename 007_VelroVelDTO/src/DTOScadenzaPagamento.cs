/*
 * Records one payment due date of a document header. It holds the amount, whether the date is
 * settled, what has been paid, links to other records, and three fields for an authorisation code,
 * a ticket and a card type.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.DTO
{
    public class DTOScadenzaPagamento
    {
        [Required] public int Id { get; set; }
        public int IdTestata { get; set; }
        public int IdPagamento { get; set; }
        public DateTime DataPagamento { get; set; }

        /// <summary>
        /// The money type maps this decimal to a SQL Server money column, while ImportoPagato below
        /// is a double, so comparing the two needs a conversion.
        /// </summary>
        [Column(TypeName = "money")] public decimal ImportoPagamento { get; set; }
        public bool SaldatoPagamento { get; set; }

        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RifPagamento { get; set; }

        public int? RifRiba { get; set; }
        public double? ImportoPagato { get; set; }
        public DateTime? DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        public int? IdPrimaNota { get; set; }
        /// <summary>
        /// IsCliente and IsFornitore are nullable and independent, and nothing here stops both
        /// being true or both being null.
        /// </summary>
        public bool? IsCliente { get; set; }
        public bool? IsFornitore { get; set; }
        public int? IdTipologiaPagamento { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Ingenico_AuthCode { get; set; }

        public string Ingenico_Ticket { get; set; }
        public int? Ingenico_CardType { get; set; }
    }
}
