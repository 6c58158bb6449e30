namespace VelroVel.DTO
{
    /// <summary>
    /// Risposta JSON dell'endpoint "token" (grant password) dei servizi REST.
    /// </summary>
    public class DTOToken
    {
        public string access_token { get; set; }
    }
}
