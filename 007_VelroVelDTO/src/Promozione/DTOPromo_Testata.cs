/*
 * Heads a promotion: an ID key, a description, a priority and three optional behaviour flags, plus
 * its characteristics and groups. Each group carries an idTestata and its own detail rows, giving
 * a three-level tree of header, groups and details.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace VelroVel.DTO.Promozione
{
    public class DTOPromo_Testata
    {

        /// <summary>
        /// Both collections start empty, so a new header can be filled without null checks, though
        /// a setter can still replace either one with null.
        /// </summary>
        public DTOPromo_Testata()
        {
            this.PromoCaratteristiche = new List<DTOPromo_Caratteristica>();
            this.PromoGruppi = new List<DTOPromo_Gruppo>();
        }


        [Key]
        public int ID { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> Priorita { get; set; }
        public Nullable<bool> ApplicaSenzaConferma { get; set; }
        public Nullable<bool> ApplicaSuRigheMenu { get; set; }
        public Nullable<bool> BloccaPromoPrioritaInferiore { get; set; }

        public ICollection<DTOPromo_Caratteristica> PromoCaratteristiche { get; set; }
        public ICollection<DTOPromo_Gruppo> PromoGruppi { get; set; }
    }
}
