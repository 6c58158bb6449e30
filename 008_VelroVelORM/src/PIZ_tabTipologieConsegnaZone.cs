namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class PIZ_tabTipologieConsegnaZone
    {
        [Key]
        public int id { get; set; }
        public int idTipologiaConsegna { get; set; }
        public int idZona { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<decimal> OrdineMinimo { get; set; }
        public Nullable<decimal> SpeseConsegna { get; set; }
        public Nullable<decimal> SpeseConsegnaMax { get; set; }
        public Nullable<decimal> ImportoAnnulloSpese { get; set; }
        public Nullable<int> ApplicaEntroMinuti { get; set; }
    }
}
