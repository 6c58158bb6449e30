namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class tabTestateLotto
    {
        [Key]
        public int ID { get; set; }
        public string CodiceLotto { get; set; }
        public System.DateTime DataCreazione { get; set; }
        public bool Attivo { get; set; }
        public Nullable<int> IdTestataMagazzino { get; set; }
        public Nullable<int> IdModalitaProduzione { get; set; }
        public bool IsPesateCompletate { get; set; }
    }
}
