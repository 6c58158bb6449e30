/*
 * Variant group record: a level, a code and a description each capped at 100 characters, audit
 * fields, and optional references by id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOGruppoVariante
    {
        public int Id { get; set; }
        /// <summary>
        /// Livello has no range attribute, so any int or null is accepted.
        /// </summary>
        public int? Livello { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Sigla { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public int? IdRaggruppamentoStampa { get; set; }
        public int? DescriptionID { get; set; }
    }
}
