/*
 * Product family record: name, VAT rate and code, unit, display flags, sort and colour values, and
 * audit fields. Creation and update are each split into nullable date and time properties. String
 * caps are checked by DataAnnotations.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOFamiglia
    {
        public int IdFamiglia { get; set; }
        /// <summary>
        /// The caps differ per field: NomeFamiglia and CodiceIva allow 100 characters, UM 50 and
        /// Codice only 20. A 21-character Codice fails with "Codice -&gt; Lunghezza massima 20".
        /// </summary>
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NomeFamiglia { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }
        /// <summary>
        /// Date and time come as separate DateTime? properties, and nothing here keeps each pair
        /// consistent.
        /// </summary>
        public DateTime? DataCreaz { get; set; }
        public DateTime? OraCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        public DateTime? OraAgg { get; set; }
        public double? AliquotaIva { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIva { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UM { get; set; }
        public bool? VisibilePCassa { get; set; }
        public bool? InsVelocePCassa { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        public bool? IsNonStampare { get; set; }
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Codice { get; set; }
        public int? IdOrdinamento { get; set; }
        /// <summary>
        /// ColoreSfondo and ColoreTesto are plain int? values with no range check.
        /// </summary>
        public int? ColoreSfondo { get; set; }
        public int? ColoreTesto { get; set; }
        /// <summary>
        /// Coeff_Conv_Permuta, like AliquotaIva, is a double? with no range attribute.
        /// </summary>
        public double? Coeff_Conv_Permuta { get; set; }
        public string DescrizioneGenerica { get; set; }
        public int? DescriptionID { get; set; }
    }
}
