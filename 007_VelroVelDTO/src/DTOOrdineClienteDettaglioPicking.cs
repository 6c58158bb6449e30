/*
 * Carries one picking row for an order line: its key IdRiga, the order and row ids, a barcode and
 * the quantity picked, an int Stato code, and the starting barcode and quantity.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOOrdineClienteDettaglioPicking
    {
        public DTOOrdineClienteDettaglioPicking()
        {
        }

        [System.ComponentModel.DataAnnotations.Key]
        public int IdRiga { get; set; }

        public int IdRigaOrdine { get; set; }

        public int IdOrdine { get; set; }

        /// <summary>
        /// Both barcode fields allow 1 to 255 characters, so an empty string fails validation while
        /// null passes.
        /// </summary>
        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Barcode { get; set; }

        public decimal QtaPicking { get; set; }

        public int Stato { get; set; }

        [System.ComponentModel.DataAnnotations.StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string BarcodeDiPartenza { get; set; }

        public decimal QtaDaEvadereDiPartenza { get; set; }

        public DateTime? DataCreaz { get; set; }

        public DateTime? DataAgg { get; set; }
    }
}
