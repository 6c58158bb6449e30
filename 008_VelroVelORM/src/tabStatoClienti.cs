/*
 * Plain lookup row with an int id, a Descrizione string and creation and update fields.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabStatoClienti
    {
        public int id { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
