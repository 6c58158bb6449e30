/*
 * Counter row per AnnoProgressivo and Causale. Numero is nullable, so an unset counter reads as
 * null, not 0.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabProgressivi
    {
        public int AnnoProgressivo { get; set; }
        public string Causale { get; set; }
        public Nullable<int> Numero { get; set; }
        public string Prefisso { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
