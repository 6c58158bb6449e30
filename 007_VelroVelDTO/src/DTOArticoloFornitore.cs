/*
 * Describes an article-supplier pairing identified by article, supplier and the supplier's own
 * article code. It adds a default flag, split creation and update timestamps, a description, the
 * last user, and optional delivery time and quantity limits.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    public class DTOArticoloFornitore
   {
        /// <summary>
        /// Key with Column(Order) marks a three-part composite key ordered IdArticolo, IdFornitore,
        /// CodiceArticoloFornitore. Tools that read these attributes, such as Entity Framework, use
        /// Order to sequence the key columns.
        /// </summary>
        [Key, Column(Order = 0)]
        public Int32 IdArticolo { get; set; }
        
        [Key, Column(Order = 1)]
        public Int32 IdFornitore { get; set; }
        
        [Key, Column(Order = 2)]
        [StringLength(255, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string CodiceArticoloFornitore { get; set; }
        
        public Boolean Predefinito { get; set; }
        
        /// <summary>
        /// Creation and update are each split into a date field and a separate time field, all
        /// nullable.
        /// </summary>
        public DateTime? DataCreaz { get; set; }
        
        public DateTime? OraCreaz { get; set; }
        
        public DateTime? DataAgg { get; set; }
        
        public DateTime? OraAgg { get; set; }
        
        [StringLength(3000, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        
        [StringLength(255, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        public Int32? TempoMedioConsegna { get; set; }

        public decimal? QtaMaxEvadibileUnicoOF { get; set; }
        }
}
