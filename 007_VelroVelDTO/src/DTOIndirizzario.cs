/*
 * Describes an address entry with street, postal code, municipality, province, an optional zone
 * id, a short coordinate string and a pair of optional house-number bounds. Every string allows
 * null and only checks its maximum length.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    public class DTOIndirizzario
   {
        public Int32 Id { get; set; }
        
        [StringLength(255, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Indirizzo { get; set; }
        
        /// <summary>
        /// Cap accepts at most 10 characters. Provincia below accepts 20 and Coordinata accepts 15.
        /// </summary>
        [StringLength(10, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Cap { get; set; }
        
        [StringLength(255, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Comune { get; set; }
        
        [StringLength(20, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Provincia { get; set; }
        
        public Int32? IdZona { get; set; }
        
        [StringLength(15, MinimumLength = 0, ErrorMessage="{0} -> Lunghezza massima {1}")]
        public string Coordinata { get; set; }
        
        /// <summary>
        /// CivicoDal and CivicoAl are independent nullable ints. Either can be set without the
        /// other, and no order between them is checked.
        /// </summary>
        public Int32? CivicoDal { get; set; }
        
        public Int32? CivicoAl { get; set; }
        }
    }
