namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class PIZ_tabOrigini
    {
        [Key]
        public int idOrigine { get; set; }
        public string Descrizione { get; set; }
        public Nullable<bool> isModificabile { get; set; }
        public Nullable<bool> isCliente { get; set; }
        public Nullable<bool> isComanda { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
