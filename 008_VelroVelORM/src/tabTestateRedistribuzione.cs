namespace VelroVel.ORM
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class tabTestateRedistribuzione
    {
        public tabTestateRedistribuzione()
        {
            this.tabDettaglioRedistribuzione = new HashSet<tabDettaglioRedistribuzione>();
        }

        [Key]
        public int id { get; set; }
        public Guid Sessione { get; set; }
        public int idArticolo { get; set; }
        public int idVariante1 { get; set; }
        public int idVariante2 { get; set; }
        public int idVariante3 { get; set; }
        public int idMagazzinoAnalisi { get; set; }
        public decimal MagazzinoAnalisi_Giacenza { get; set; }
        public Nullable<decimal> MagazzinoAnalisi_Disponibile { get; set; }

        public virtual ICollection<tabDettaglioRedistribuzione> tabDettaglioRedistribuzione { get; set; }
    }
}
