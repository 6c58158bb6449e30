/*
 * Links a custom field id to a text value for one deal, all as strings.
 */
namespace VelroVel.DTO {
    public class DTODealField {
        public DTODealField() {
        }
        public string customFieldId {get; set; }

        public string fieldValue { get; set; }
        public string dealId { get; set; }

        // non servono per l'update...
        public string fieldCurrency { get; set; }
    }
}
