/*
 * Plain record for one Web API client entry: a Guid key, token strings, a revoked flag, optional
 * issue, expiry and change timestamps, and app, user and cassa details.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class WebApiConnectedClients
    {
        public System.Guid Id { get; set; }
        public string ClientId { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// Not nullable, so a new instance starts unrevoked (false).
        /// </summary>
        public bool IsRevoked { get; set; }
        public string TokenUsername { get; set; }
        public Nullable<System.DateTime> TokenIssuedTime { get; set; }
        public Nullable<System.DateTime> TokenExpireTime { get; set; }
        public Nullable<System.DateTime> AddClientTime { get; set; }
        public Nullable<System.DateTime> UpdClientTime { get; set; }
        public string appName { get; set; }
        public string appVersion { get; set; }
        public Nullable<int> IdUtente { get; set; }
        public string ShortToken { get; set; }
        public Nullable<int> idCassa { get; set; }
    }
}
