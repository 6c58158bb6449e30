namespace VelroVel.ORM
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class PIZ_tabTipologieConsegna
    {
        public PIZ_tabTipologieConsegna()
        {
            this.PIZ_tabTipologieConsegnaAttiva = new HashSet<PIZ_tabTipologieConsegnaAttiva>();
        }

        [Key]
        public int id { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<bool> IsNoApplicaPromo { get; set; }
        public Nullable<int> ColoreLista { get; set; }
        public Nullable<int> ModalitaInserimento { get; set; }

        public virtual ICollection<PIZ_tabTipologieConsegnaAttiva> PIZ_tabTipologieConsegnaAttiva { get; set; }
    }
}
