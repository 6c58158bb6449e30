/*
 * Holds one fidelity card: its code, an optional model id, an optional active flag and an optional
 * activation and deactivation date.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOFidelityCard
    {
        public DTOFidelityCard()
        {
        }

        public int Id { get; set; }

        /// <summary>
        /// Allows an empty code; longer than 30 characters fails data-annotation validation.
        /// </summary>
        [StringLength(30, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]

        public string CodiceTessera { get; set; }
        public Nullable<int> IdModelloTessera { get; set; }
        public Nullable<Boolean> IsAttiva { get; set; }
        public Nullable<DateTime> AttivaDal { get; set; }
        public Nullable<DateTime> DisattivaDal { get; set; }
    }
}
