/*
 * Wraps a typed payload together with the task id, the client it came from and the call outcome.
 */
namespace VelroVel.DTO.RestClient
{
    public class DTORestClientResponseWrapper<T>
    {


        public int TaskId { get; set; }
        public DTOClient DTOClient { get; set; }

        public DTORestClientResponse DTORestClientResponse { get; set; }

        public T Data { get; set; } = default(T);



        /// <summary>
        /// Formats as "ip:port ClientCode: code -&gt; payload" on success, or as "... -&gt; ERRORE:
        /// message" otherwise. It needs DTORestClientResponse and DTOClient set, and on success a
        /// non-null Data, or it throws NullReferenceException. A null ClientPort prints as empty
        /// text.
        /// </summary>
        public override string ToString()
        {
            if (this.DTORestClientResponse.IsEsito)
            {
                return string.Format("{0}:{1} ClientCode: {2} -> {3}",
               this.DTOClient.ClientIpAddress, this.DTOClient.ClientPort, this.DTOClient.ClientCode, this.Data.ToString());
            }

            return string.Format("{0}:{1} ClientCode: {2} -> ERRORE: {3}",
              this.DTOClient.ClientIpAddress, this.DTOClient.ClientPort, this.DTOClient.ClientCode, this.DTORestClientResponse.ErrorMessage);
        }



    }
}
