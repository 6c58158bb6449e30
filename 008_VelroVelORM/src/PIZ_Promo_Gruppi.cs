/*
 * Data holder that sits under one PIZ_Promo_Testate and owns collections of PIZ_Promo_Dettagli and
 * PIZ_Promo_Applicazioni. Each of those types keeps its own PIZ_Promo_Gruppi reference.
 */
namespace VelroVel.ORM
{
    using System;
    using System.Collections.Generic;
    
    public  class PIZ_Promo_Gruppi
    {
        public PIZ_Promo_Gruppi()
        {
            // Both collections start empty rather than null; membership is by reference, since
            // neither element type overrides Equals.
            this.PIZ_Promo_Applicazioni = new HashSet<PIZ_Promo_Applicazioni>();
            this.PIZ_Promo_Dettagli = new HashSet<PIZ_Promo_Dettagli>();
        }
    
        public int ID { get; set; }
        public int idTestata { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// Nullable, so an unset Priorita is null, not zero; PIZ_Promo_Testate and
        /// PIZ_Promo_Caratteristiche carry their own separate Priorita.
        /// </summary>
        public Nullable<int> Priorita { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> idTipoPromo { get; set; }
    
        public virtual ICollection<PIZ_Promo_Applicazioni> PIZ_Promo_Applicazioni { get; set; }
        public virtual ICollection<PIZ_Promo_Dettagli> PIZ_Promo_Dettagli { get; set; }
        public virtual PIZ_Promo_Testate PIZ_Promo_Testate { get; set; }
    }
}
