namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class tabDettaglioRedistribuzione
    {
        [Key]
        public int id { get; set; }
        public int idTestata { get; set; }
        public int idMagazzinoDestinazione { get; set; }
        public int Priorita { get; set; }
        public decimal Giacenza { get; set; }
        public Nullable<decimal> Disponibile { get; set; }
        public decimal QuantitaTeorica { get; set; }
        public decimal ScortaMinima { get; set; }
        public decimal ScortaMassima { get; set; }
        public decimal PercentualeRedistribuzione { get; set; }
        public decimal QuantitaRedistribuzione { get; set; }
    }
}
