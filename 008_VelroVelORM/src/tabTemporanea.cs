/*
 * Pairs an int id with a Descrizione string and nothing more.
 */
namespace VelroVel.ORM
{
    public class tabTemporanea
    {
        public int id { get; set; }
        public string Descrizione { get; set; }
    }
}
