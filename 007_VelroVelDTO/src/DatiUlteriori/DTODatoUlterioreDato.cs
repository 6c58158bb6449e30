/*
 * One stored value of a user-defined extra field: it refers to a record through IdRiferimento, to
 * a table type through IdTipoTabella and to its definition through IdDefinizioneDatoUlteriore. The
 * value sits in one of several typed slots for text, memo, boolean, date, integer and float, each
 * nullable except the strings.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;

namespace VelroVel.DTO.DatiUlteriori
{
    public class DTODatoUlterioreDato
    {
        /// <summary>
        /// [Required] on a non-nullable int always passes, since 0 is a value; on the
        /// Nullable&lt;int&gt; ids below it rejects null.
        /// </summary>
        [Required]
        public int Id { get; set; }
        [Required]
        public Nullable<int> IdRiferimento { get; set; }
        [Required]
        public Nullable<int> IdTipoTabella { get; set; }
        [Required]
        public Nullable<int> IdDefinizioneDatoUlteriore { get; set; }
        /// <summary>
        /// ValoreText is capped at 255 characters and ValoreMemo at 3000; both may be empty.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ValoreText { get; set; }
        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ValoreMemo { get; set; }
        public Nullable<bool> ValoreBoolean { get; set; }
        public Nullable<System.DateTime> ValoreDate { get; set; }
        public Nullable<int> ValoreLong { get; set; }
        public Nullable<double> ValoreFloat { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        public Nullable<int> DescriptionID { get; set; }

        public Nullable<int> Description2ID { get; set; }

        public string ImageURI { get; set; }
    }
}
