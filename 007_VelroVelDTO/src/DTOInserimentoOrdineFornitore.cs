/*
 * Carries a new supplier order: book, supplier and destination warehouse ids, an optional payment
 * id, a note and its lines. The constructor creates the line collection empty.
 */
namespace VelroVel.DTO {
    using static VelroVel.DTO.EnumeratoriDTO;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class DTOInserimentoOrdineFornitore {
            public DTOInserimentoOrdineFornitore()
            {
                DTOInserimentoOrdineFornitoreDettagli = new List<DTOInserimentoOrdineFornitoreDettaglio>();
            }

            /// <summary>
            /// Required never fails on a plain int, because it always holds a value, so 0 passes
            /// validation here and in the next two fields.
            /// </summary>
            [Required]
            public int IdBollettario { get; set; }
            [Required]
            public int IdFornitore { get; set; }
            [Required]
            public int IdMagazzinoDestinazione { get; set; }
            public int? IdPagamento { get; set; }
            public string Note { get; set; }
            public ICollection<DTOInserimentoOrdineFornitoreDettaglio> DTOInserimentoOrdineFornitoreDettagli { get; set; }
        }
    
}
