namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;

    public class tabArticoli_Lingue
    {
        [Key]
        [Column(Order = 0)]
        public int idArticolo { get; set; }
        [Key]
        [Column(Order = 1)]
        public int idLingua { get; set; }
        public string Descrizione { get; set; }
        public string SchedaTecnica { get; set; }
        public string DescrizioneCassa { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
