/*
 * Plain record that points an image path and preview file name at an article and three variant
 * ids; every id is a non-nullable int, so unset ids are 0.
 */
namespace VelroVel.ORM
{
    public partial class tabImmaginiProdotti
    {
        public int idImmagine { get; set; }
        public int idArticolo { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
        public string percorsoImmagine { get; set; }
        public string nomeFileAnteprima { get; set; }
    }
}
