/*
 * Holds three integer variant ids as settable properties.
 */
namespace VelroVel.Service
{
    public class Variante
    {
        public int IdVariante1 { get; set; }
        public int IdVariante2 { get; set; }
        public int IdVariante3 { get; set; }
    }
}
