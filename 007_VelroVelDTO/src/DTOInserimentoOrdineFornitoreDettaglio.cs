/*
 * One line of a new supplier order: barcode of at most 30 characters, description, net price,
 * quantity and four discounts.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO {
    public class DTOInserimentoOrdineFornitoreDettaglio {
            [StringLength(30, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
            public string Barcode { get; set; }
            public string Descrizione { get; set; }
            /// <summary>
            /// Required cannot fail on a double, because it always holds a value, so a price or
            /// quantity of 0 passes.
            /// </summary>
            [Required]
            public double PrezzoImponibile { get; set; }
            [Required]
            public double Quantita { get; set; }
            public double Sconto1 { get; set; }
            public double Sconto2 { get; set; }
            public double Sconto3 { get; set; }
            public double Sconto4 { get; set; }
        }
    }
