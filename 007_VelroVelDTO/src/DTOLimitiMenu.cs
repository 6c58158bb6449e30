/*
 * Holds per-turn and per-order maximum counts for one category within a menu, stored as doubles.
 */
namespace VelroVel.DTO
{
    public class DTOLimitiMenu 
    {
        public int IdMenu { get; set; }
        public int idCategoria { get; set; }

        public double NumMaxPietStessaCategoriaPerTurno { get; set; }
        public double NumMaxPietStessaCategoriaPerOrdine { get; set; }
    }
}
