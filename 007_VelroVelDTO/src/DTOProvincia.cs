/*
 * Describes a province row with an id, a code of at most 4 characters, a description of at most
 * 40, and a state code.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    public class DTOProvincia
   {
        public Int32 Id { get; set; }
        
        [StringLength(4, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Codice { get; set; }
        
        [StringLength(40, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        
        /// <summary>
        /// CodiceStato is a nullable double rather than an int like the ids.
        /// </summary>
        public double? CodiceStato { get; set; }
        }
}
