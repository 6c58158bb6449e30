/*
 * Plain id-and-description pair for a category group, with no logic.
 */
namespace VelroVel.DTO
{
    public class DTOGruppoCategoria
    {
        public DTOGruppoCategoria()
        {
        }
        public int Id { get; set; }
        public string Descrizione { get; set; }
    }
}
