/*
 * Reports a contact call's outcome as a success flag, the contact id, and an error number and
 * message.
 */
namespace VelroVel.DTO {
    public class DTORestClientContattoActiveCompaignResponse {
        public DTORestClientContattoActiveCompaignResponse() {
        }

        public bool okContatto { get; set; }
        public string contattoId { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }

    }
}
