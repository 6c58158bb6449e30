/*
 * Inputs for computing an amount: quantity, gross or net price, four discounts, VAT code and price
 * list. By default the calculation flag starts from the gross price and ScontoRicarico is Sconto.
 */
using VelroVel.DTO.Enums;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.DTO
{
    public class DTOImporto
    {
        public decimal Quantita { get; set; }
        public decimal? PrezzoLordo { get; set; }
        public decimal? PrezzoImponibile { get; set; }
        /// <summary>
        /// The discounts are non-nullable decimals, so unset ones read as 0.
        /// </summary>
        public decimal Sconto1 { get; set; }
        public decimal Sconto2 { get; set; }
        public decimal Sconto3 { get; set; }
        public decimal Sconto4 { get; set; }
        public string CodiceIva { get; set; }
        public int? IdListino { get; set; }

        public bool IsCalcolaPartendoDaPrezzoLordo { get; set; } = true;
        public EnumeratoriDTO.ScontoRicarico ScontoRicarico { get; set; } = EnumeratoriDTO.ScontoRicarico.Sconto;
    }
}
