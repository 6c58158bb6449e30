/*
 * Request payload in which the four [Required] nullable ids must be non-null to pass
 * DataAnnotations validation. IdUtente, IdBanca and IdBollettario may be left null.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOEvasioneOrdineClienteFattura 
    {
        public int? IdUtente { get; set; }
        [Required]
        public int? IdCausale { get; set; }
        [Required]
        public int? IdMagazzino { get; set; }
        [Required]
        public int? IdCliente { get; set; }
        [Required]
        public int? IdTipoPagamento { get; set; }
        public int? IdBanca { get; set; }
        public int? IdBollettario { get; set; }
    }
}
