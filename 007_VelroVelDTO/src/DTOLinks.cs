using System.Collections.Generic;

namespace VelroVel.DTO
{
    /// <summary>
    /// I link di una risorsa ActiveCampaign: nome della relazione -> URL.
    /// </summary>
    public class DTOLinks : Dictionary<string, string>
    {
    }
}
