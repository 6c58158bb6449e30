/*
 * Holds filter values for searching parcels by customer identifier, processed flag and date range.
 * Every field can be left null, and the identifier allows up to 255 characters.
 */
using System;
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO.Annotations;

namespace VelroVel.DTO
{
    public class DTOSearchCollo
    {
        [StringLength(255, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string IdentificativoCliente { get; set; }
            
        public bool? IsElaborato { get; set; }

        public DateTime? DataInizio { get; set; }

        public DateTime? DataFine { get; set; }
    }
}
