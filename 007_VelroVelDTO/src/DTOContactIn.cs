namespace VelroVel.DTO
{
    /// <summary>
    /// Un contatto da creare o aggiornare su ActiveCampaign.
    /// </summary>
    public class DTOContactIn
    {
        public string email { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
        public string phone { get; set; }
    }
}
