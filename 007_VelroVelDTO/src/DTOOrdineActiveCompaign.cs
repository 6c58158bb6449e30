/*
 * Bundles one deal with its contact list and its stage list; all three start null.
 */
using System.Collections.Generic;

namespace VelroVel.DTO {
    public class DTOOrdineActiveCompaign {
        public DTOOrdineActiveCompaign() {
        }

        public List<DTOContact> contacts { get; set; }
        public DTODeal deal { get; set; }
        public List<DTODealStage> dealStages { get; set; }
    }
}
