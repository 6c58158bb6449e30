using System;

namespace VelroVel.DTO.RestClient
{
    public class DTOClientAssociation
    {
        public Guid Id { get; set; }
        public Guid ClientId { get; set; }
        public Guid ClientIdAssociated { get; set; }
    }
}
