/*
 * Keys a product by an article id plus three variant ids, the same four fields that DTOProdotto's
 * default comparer matches on.
 */
namespace VelroVel.DTO
{
    public class DTOChiaveArticoloVarianti
    {
        public int IdArticolo { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
    }
}
