/*
 * Pairs a gift category id with a decimal gift quantity.
 */
namespace VelroVel.DTO
{
    public class DTOOmaggioAScelta
    {
        public int IdCategoriaOmaggio { get; set; }
        public decimal QtaOmaggio { get; set; }
    }
}
