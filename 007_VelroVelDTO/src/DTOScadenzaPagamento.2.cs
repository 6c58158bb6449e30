/*
 * Represents one payment due date of a document. It records which header and payment it belongs
 * to, when it falls due, the amount due, whether it is settled, how much was paid, and
 * card-terminal authorisation data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO.Annotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.DTO
{
    public class DTOScadenzaPagamento
    {
        [Required]
        public int Id { get; set; }

        public int IdTestata { get; set; }

        public int IdPagamento { get; set; }

        public DateTime DataPagamento { get; set; }

        /// <summary>
        /// Column(TypeName="money") maps the due amount to the database money type; ImportoPagato
        /// is a nullable double, so comparing paid with due mixes decimal and double.
        /// </summary>
        [Column(TypeName="money")]
        public decimal ImportoPagamento { get; set; }

        public bool SaldatoPagamento { get; set; }

        [StringLength(1000, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string RifPagamento { get; set; }

        public int? RifRiba { get; set; }

        public double? ImportoPagato { get; set; }

        public DateTime? DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string UtenteUltimoAccesso { get; set; }

        public int? IdPrimaNota { get; set; }

        public bool? IsCliente { get; set; }

        public bool? IsFornitore { get; set; }

        public int? IdTipologiaPagamento { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Ingenico_AuthCode { get; set; }

        public string Ingenico_Ticket { get; set; }

        public int? Ingenico_CardType { get; set; }
    }
}
