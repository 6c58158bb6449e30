/*
 * Plain record pairing a Guid short token with a token string and a non-nullable insertion time.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class WebApiIssuedShortToken
    {
        public System.Guid ShortToken { get; set; }
        public string Token { get; set; }
        public System.DateTime DataIns { get; set; }
    }
}
