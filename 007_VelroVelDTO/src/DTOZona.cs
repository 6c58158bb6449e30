/*
 * Describes a zone with a name, an optional warehouse id, a background colour string and optional
 * weight, delivery cost and maximum amounts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    public class DTOZona
   {
        public Int32 Id { get; set; }
        
        [StringLength(200, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Zona { get; set; }
        
        public Int32? IdMagazzino { get; set; }
        
        /// <summary>
        /// ColoreSfondo accepts at most 7 characters. Null passes.
        /// </summary>
        [StringLength(7, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string ColoreSfondo { get; set; }
        
        public decimal? Peso { get; set; }

        public decimal? SpeseConsegna { get; set; }

        public decimal? Massimale { get; set; }
        }
}
