/*
 * Generic response envelope: version, numeric result code, error message and a typed data payload.
 */
namespace VelroVel.DTO.DTO.EInvoice
{
    public class DTOApiResponse<T>
    {
        public string version { get; set; }
        public int result_code { get; set; }
        public string error_message { get; set; }
        public T data { get; set; }
    }
}
