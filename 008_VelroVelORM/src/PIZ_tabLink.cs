namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class PIZ_tabLink
    {
        [Key]
        public int id { get; set; }
        public Nullable<int> tipoAnagrafica { get; set; }
        public Nullable<int> idAnagrafica { get; set; }
        public Nullable<int> tipoLink { get; set; }
        public string link { get; set; }
        public string ambitiUtilizzo { get; set; }
    }
}
