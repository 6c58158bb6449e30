/*
 * Flat record keyed by IdFamiglia and IdSottoFamiglia, with length-checked text fields and
 * nullable creation and update stamps.
 */
using VelroVel.DTO;
using Newtonsoft.Json;
using System;

namespace VelroVel.DTO
{
    public class DTOSottofamiglia
    {
        /// <summary>
        /// Column Order 0 and 1 fix the order of IdFamiglia and IdSottoFamiglia for schema mapping.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 0)]
        public int IdFamiglia { get; set; }
        [System.ComponentModel.DataAnnotations.Schema.Column(Order = 1)]
        public int IdSottoFamiglia { get; set; }
        /// <summary>
        /// MinimumLength 1 rejects an empty string, while null passes because StringLength treats
        /// null as valid; in the message {0} is the field name and {1} the maximum.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NomeSottoFamiglia { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }
        /// <summary>
        /// Date and time are kept in separate nullable fields, DataCreaz with OraCreaz and DataAgg
        /// with OraAgg.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        [System.ComponentModel.DataAnnotations.StringLength(4, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Tipo_Permuta { get; set; }
    }
}
