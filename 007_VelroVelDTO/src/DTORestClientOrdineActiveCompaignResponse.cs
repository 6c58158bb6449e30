/*
 * Reports an order call's outcome as a success flag and an error number and message.
 */
namespace VelroVel.DTO {
    public class DTORestClientOrdineActiveCompaignResponse {
        public DTORestClientOrdineActiveCompaignResponse() {
        }

        public bool okOrdine { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }

    }
}
