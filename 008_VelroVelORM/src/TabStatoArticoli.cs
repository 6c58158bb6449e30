/*
 * Plain record with an id, a description, a required isOFAbilitato flag and a ColoreHex string
 * whose format nothing here checks.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabStatoArticoli
    {
        public int IdStatoArticolo { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string DescrizioneStato { get; set; }
        public bool isOFAbilitato { get; set; }
        public string ColoreHex { get; set; }
    }
}
