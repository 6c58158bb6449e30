/*
 * Association row linking an article id to a web category id, with a Main flag.
 */
namespace VelroVel.DTO
{
    public class DTOCategoriaWebArticolo
    {
        public int IdAssociation { get; set; }
        public int IdArticolo { get; set; }
        public int IdRecursiveCategory { get; set; }
        public bool Main { get; set; }
    }
}
