/*
 * Pairs a DTOContactIn contact with its custom field values; the constructor leaves both
 * properties null.
 */
using System.Collections.Generic;

namespace VelroVel.DTO {
    public class DTOContattoActiveCompaignIn {
        public DTOContattoActiveCompaignIn() {
        }

        public List<DTOFieldValue> fieldValues { get; set; }
        public DTOContactIn contact { get; set; }
    }
}
