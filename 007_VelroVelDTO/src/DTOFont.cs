/*
 * Describes a font by a name of up to 255 characters, an optional size, and bold, italic and
 * underline flags; the category DTOs create one in their constructors.
 */
using System.ComponentModel.DataAnnotations;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOFont
    {
        public DTOFont()
        {

        }
        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Name { get; set; }
        public int? Size { get; set; }
        public bool Bold { get; set; }
        public bool Italic { get; set; }
        public bool Underline { get; set; }
    }
}
