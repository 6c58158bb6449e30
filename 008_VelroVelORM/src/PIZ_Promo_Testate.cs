/*
 * Holds five collections of the other promo classes: Applicazioni, Caratteristiche, Dettagli,
 * Gruppi and FasceOrarie. Each of those classes carries a PIZ_Promo_Testate reference back to this
 * type. The constructor gives every collection an empty HashSet, so a new instance can take
 * children without null checks. This class does not keep the back references in step when items
 * are added.
 */
namespace VelroVel.ORM
{
    using System;
    using System.Collections.Generic;
    
    public  class PIZ_Promo_Testate
    {
        public PIZ_Promo_Testate()
        {
            this.PIZ_Promo_Applicazioni = new HashSet<PIZ_Promo_Applicazioni>();
            this.PIZ_Promo_Caratteristiche = new HashSet<PIZ_Promo_Caratteristiche>();
            this.PIZ_Promo_Dettagli = new HashSet<PIZ_Promo_Dettagli>();
            this.PIZ_Promo_Gruppi = new HashSet<PIZ_Promo_Gruppi>();
            // The FasceOrarie set is separate from the one inside each PIZ_Promo_Caratteristiche,
            // so the same slot may appear in both sets or in only one.
            this.PIZ_Promo_FasceOrarie = new HashSet<PIZ_Promo_FasceOrarie>();
        }
    
        public int ID { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> Priorita { get; set; }
    
        public virtual ICollection<PIZ_Promo_Applicazioni> PIZ_Promo_Applicazioni { get; set; }
        public virtual ICollection<PIZ_Promo_Caratteristiche> PIZ_Promo_Caratteristiche { get; set; }
        public virtual ICollection<PIZ_Promo_Dettagli> PIZ_Promo_Dettagli { get; set; }
        public virtual ICollection<PIZ_Promo_Gruppi> PIZ_Promo_Gruppi { get; set; }
        /// <summary>
        /// All five collections are settable and virtual, so a caller or a derived type can replace
        /// them.
        /// </summary>
        public virtual ICollection<PIZ_Promo_FasceOrarie> PIZ_Promo_FasceOrarie { get; set; }
    }
}
