/*
 * Ties a menu id to a DTOGruppoCategoria, which the constructor creates so it starts non-null, and
 * a quantity.
 */
namespace VelroVel.DTO
{
    public class DTOMenuRegole
    {
        public DTOMenuRegole()
        {
            GruppoCategoria = new DTOGruppoCategoria();
        }

        public int IdMenu { get; set; }

        public DTOGruppoCategoria GruppoCategoria { get; set; }

        public double Quantita { get; set; }

    }
}
