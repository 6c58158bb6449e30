/*
 * Describes an area record with an id, a description, and creation and update timestamps.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    public class DTOAreaCompetenza
   {
        public DTOAreaCompetenza() { }

        public int Id { get; set; }

        /// <summary>
        /// MinimumLength = 1 makes an empty string fail, while null passes. The message formats as
        /// "Descrizione -&gt; Lunghezza massima 4000".
        /// </summary>
        [StringLength(4000, MinimumLength = 1, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }
    }
}
