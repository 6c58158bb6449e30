/*
 * Pairs one contact record with its custom field values; the empty constructor leaves both null.
 */
using System.Collections.Generic;

namespace VelroVel.DTO {
    public class DTOContattoActiveCompaign {
        public DTOContattoActiveCompaign() {
        }

        public List<DTOFieldValue> fieldValues { get; set; }
        public DTOContact contact { get; set; }
    }
}
