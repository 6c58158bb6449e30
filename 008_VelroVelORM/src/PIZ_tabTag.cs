namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class PIZ_tabTag
    {
        [Key]
        public int id { get; set; }
        public string Descrizione { get; set; }
        public Nullable<int> Colore { get; set; }
        public byte[] FileIcona { get; set; }
    }
}
