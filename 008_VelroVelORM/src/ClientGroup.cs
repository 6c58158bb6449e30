namespace VelroVel.ORM
{
    using System;

    public class ClientGroup
    {
        public Guid Id { get; set; }
        public string GroupName { get; set; }
    }
}
