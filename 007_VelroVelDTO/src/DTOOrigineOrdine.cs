/*
 * Describes one order origin with editability and usage flags and timestamps.
 */
namespace VelroVel.DTO
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class DTOOrigineOrdine
    {
        public DTOOrigineOrdine()
        {
        }

        public int Id { get; set; }
        /// <summary>
        /// Validation fails above 50 characters, and null passes. A 51-character value gives
        /// "Origine -&gt; Lunghezza massima 50", because {0} is the field name and {1} is the
        /// maximum.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Origine { get; set; }
        public Nullable<bool> IsModificabile { get; set; }
        public Nullable<bool> IsCliente { get; set; }
        public Nullable<bool> IsComanda { get; set; }
        public Nullable<DateTime> DataCreaz { get; set; }
        public Nullable<DateTime> DataAgg { get; set; }


    }
}
