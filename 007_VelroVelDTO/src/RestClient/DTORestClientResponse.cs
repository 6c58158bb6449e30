/*
 * Outcome of a REST client call: a success flag, an error number and an error message.
 */
namespace VelroVel.DTO.RestClient
{
    public class DTORestClientResponse
    {

        public bool IsEsito { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }
    }


}
