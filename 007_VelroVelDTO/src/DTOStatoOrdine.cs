/*
 * Describes an order status with a description, timestamps, the last user and a nullable system
 * flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;

namespace VelroVel.DTO
{   
    public class DTOStatoOrdine
    {
        public int Id { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        public DateTime? DataCreaz { get; set; }

        public DateTime? DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        /// <summary>
        /// IsSistema is nullable, so it can be true, false or unset.
        /// </summary>
        public bool? IsSistema { get; set; }
    }
}
