/*
 * Plain record with an int IdProduttore, name and code strings, and a string Locked field.
 * Creation and update are each split across two DateTime? properties, and the class has no logic.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabProduttori
    {
        public int IdProduttore { get; set; }
        public string Produttore { get; set; }
        public string CodiceProduttore { get; set; }
        public string Locked { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
