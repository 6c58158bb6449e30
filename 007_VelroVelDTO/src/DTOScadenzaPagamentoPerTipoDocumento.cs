/*
 * Holds one payment due entry tied to a document header id, with totals, document and profile
 * types, a reference, and auth code, ticket and card type fields.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOScadenzaPagamentoPerTipoDocumento
    {
        /// <summary>
        /// Required on a nullable int makes DataAnnotations validation fail when the value is null,
        /// while any number, including 0, passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public int? IdTipoPagamento { get; set; }
        public DateTime? DataDecorrenzaPagamento { get; set; }
        public double? TotaleImponibile { get; set; }
        public double? TotaleIva { get; set; }
        public double? TotaleImporto { get; set; }
        public EnumeratoriDTO.EnumTipoDocumentoScadenze TipoDocumentoScadenze { get; set; }
        public int IdTestata { get; set; }
        public EnumeratoriDTO.EnumTipoProfilo TipoProfilo { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Riferimento { get; set; }
        public string Ingenico_AuthCode { get; set; }
        public string Ingenico_Ticket { get; set; }
        public int? Ingenico_CardType { get; set; }
    }
}
