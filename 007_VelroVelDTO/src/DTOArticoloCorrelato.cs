/*
 * Links one article id to another, both nullable, with an optional sort position and the last
 * update time and user.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    public class DTOArticoloCorrelato
   {
        public Int32 Id { get; set; }
        
        public Int32? IdArticolo { get; set; }
        
        public Int32? IdArticoloCorrelato { get; set; }
        
        public Int32? Ordinamento { get; set; }
        
        public DateTime? DataAgg { get; set; }
        
        /// <summary>
        /// MinimumLength = 0 sets no lower bound and null passes, so only strings longer than 255
        /// characters fail.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        }
}
