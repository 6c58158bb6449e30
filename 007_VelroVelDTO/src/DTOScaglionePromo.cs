/*
 * One promotion tier: a starting quantity with its price and discount, all as decimal.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOScaglionePromo
    {
        public decimal QuantitaDA { get; set; }
        public decimal Prezzo { get; set; }
        public decimal Sconto { get; set; }
    }
}
