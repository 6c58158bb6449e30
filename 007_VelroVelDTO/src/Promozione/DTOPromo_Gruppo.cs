/*
 * Holds a promotion group tied to a header by idTestata, with a description, priority, type and
 * applicability flag, and owns its detail rows. The constructor creates an empty PromoDettagli
 * list, so callers can add rows without a null check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Promozione
{
    public class DTOPromo_Gruppo
    {
        public DTOPromo_Gruppo()
        {
            this.PromoDettagli = new List<DTOPromo_Dettaglio>();
        }

        [Key]
        public int ID { get; set; }
        public int idTestata { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public Nullable<int> Priorita { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<int> idTipoPromo { get; set; }
        public bool isApplicabile { get; set; }

        /// <summary>
        /// The property is virtual, so a derived type may override it, and it is typed as
        /// ICollection, so any collection implementation can be assigned.
        /// </summary>
        public virtual ICollection<DTOPromo_Dettaglio> PromoDettagli { get; set; }
    }
}
