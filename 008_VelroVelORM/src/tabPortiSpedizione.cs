/*
 * Plain lookup record with an int ID, a DESCRIZIONE string, a CodicePorto string and last-update
 * fields.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabPortiSpedizione
    {
        public int ID { get; set; }
        public string DESCRIZIONE { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string CodicePorto { get; set; }
    }
}
