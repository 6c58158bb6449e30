namespace VelroVel.DTO
{
    /// <summary>
    /// Un contatto come lo restituisce ActiveCampaign.
    /// </summary>
    public class DTOContact
    {
        public string id { get; set; }
        public string firstName { get; set; }
        public string lastName { get; set; }
    }
}
