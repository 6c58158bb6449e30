/*
 * Identifies an order detail row by its order id and row id, both marked Required.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOKeyOrdineClienteFornitoreDettaglio
    {
        [Required]
        public int IdOrdine { get; set; }
        [Required]
        public int IdRiga { get; set; }
    }
}
