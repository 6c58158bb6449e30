/*
 * Describes a dining room with its price list, image path, cover rule, warehouse and area ids,
 * service percentage and the tables it contains.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOSala
    {
        public DTOSala()
        {
            // Tavoli starts empty, so tables can be added directly.
            Tavoli = new List<DTOTavolo>();
        }

        public int Id { get; set; }

        [StringLength(20, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        public EnumeratoriDTO.EnumGruppoPrezzi IdListino { get; set; }

        /// <summary>
        /// MinimumLength = 0 lets an empty path pass validation, unlike the description.
        /// </summary>
        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PathImmagine { get; set; }

        public bool IsCopertiObbligatori { get; set; }

        public int IdMagazzino { get; set; }
        
        public double PercentualeServizio { get; set; }

        public int IdAreaCompetenza { get; set; }

        public ICollection<DTOTavolo> Tavoli { get; set; }
    }
}
