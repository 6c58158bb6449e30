/*
 * Criteria for finding a purchase price rule by supplier, article, fidelity flag, quantity and
 * optional date range; it carries no validation attributes.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOInputGetRegolaPrezzoAcquisto
    {
        public int? IdFornitore { get; set; }
        public int? IdArticolo { get; set; }
        public bool IsApplyFidelity { get; set; }
        public decimal Quantity { get; set; }
        public DateTime? DataInizio { get; set; }
        public DateTime? DataFine { get; set; }
    }
}
