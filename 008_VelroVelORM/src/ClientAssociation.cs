namespace VelroVel.ORM
{
    using System;

    public class ClientAssociation
    {
        public Guid Id { get; set; }
        public Guid ClientId { get; set; }
        public Guid ClientIdAssociated { get; set; }
    }
}
