/*
 * Describes a lookup entry with an id, a short description, a code, and the last update time and
 * user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    public class DTOAspettoBene
   {
        public Int32 Id { get; set; }
        
        /// <summary>
        /// Descrizione allows at most 50 characters, tighter than the 255 on UtenteUltimoAccesso.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        
        public DateTime? DataAgg { get; set; }
        
        [StringLength(255, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        
        /// <summary>
        /// CodiceAspettoBeni has no length attribute, so validation sets no limit on it.
        /// </summary>
        public string CodiceAspettoBeni { get; set; }
        }
}
