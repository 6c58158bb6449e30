/*
 * Time slot per tipoConsegna and day, with a start DateTime and a length in minutes. Only the
 * audit dates are nullable.
 */
namespace VelroVel.ORM
{
    using System;
    
    public  class PIZ_tabFasceAttivazioneAppWeb
    {
        public int id { get; set; }
        public int tipoConsegna { get; set; }
        public int Giorno { get; set; }
        public System.DateTime OraInizio { get; set; }
        public int DurataMinuti { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
