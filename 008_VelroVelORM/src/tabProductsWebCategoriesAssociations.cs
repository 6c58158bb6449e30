/*
 * Maps a link between an article and a web category, with a main flag; all four fields are
 * non-nullable.
 */
namespace VelroVel.ORM
{
    /// <summary>
    /// Classe dell'entità: tabProductsWebCategoriesAssociations
    /// </summary>
    public partial class tabProductsWebCategoriesAssociations
    {
        public int idAssociation { get; set; }
        public int idArticolo { get; set; }
        public int idRecursiveCategory { get; set; }
        public bool main { get; set; }
    }
}
