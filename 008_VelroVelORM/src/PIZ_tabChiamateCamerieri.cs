namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class PIZ_tabChiamateCamerieri
    {
        [Key]
        public int id { get; set; }
        public int idUtente { get; set; }
        public string titolo { get; set; }
        public string descrizione { get; set; }
        public bool isLetta { get; set; }
        public int origineChiamata { get; set; }
        public Nullable<System.DateTime> dataCreaz { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public Nullable<System.DateTime> dataOraScadenza { get; set; }
    }
}
