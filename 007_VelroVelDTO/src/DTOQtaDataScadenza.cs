/*
 * Pairs an optional quantity with an optional expiry date.
 */
using System;

namespace VelroVel.DTO {
    public class DTOQtaDataScadenza {
        public decimal? Quantita { get; set; }
        public DateTime? DataScadenza { get; set; }


    }
}
