namespace VelroVel.ORM
{
    using System;

    public class Client
    {
        public Guid Id { get; set; }
        public string ClientCode { get; set; }
        public string Token { get; set; }
        public Nullable<System.DateTime> AddClientTime { get; set; }
        public Nullable<System.DateTime> UpdClientTime { get; set; }
        public string AppName { get; set; }
        public string AppVersion { get; set; }
        public Nullable<Guid> ClientGroupsId { get; set; }
        public string ClientIpAddress { get; set; }
        public Nullable<int> ClientPort { get; set; }
    }
}
