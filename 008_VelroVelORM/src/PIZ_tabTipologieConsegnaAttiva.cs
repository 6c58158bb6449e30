namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class PIZ_tabTipologieConsegnaAttiva
    {
        [Key]
        public int id { get; set; }
        public int idTipologiaConsegna { get; set; }
        public int idMagazzino { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string GiorniAttivi { get; set; }
        public Nullable<System.DateTime> OraInizio { get; set; }
        public Nullable<int> DurataAttivazione { get; set; }
    }
}
