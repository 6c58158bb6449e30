using System;

namespace VelroVel.DTO
{
    public class DTOWebApiClient
    {
        /// <summary>
        /// Id client da essere inviato dalle attrezzature/webapp che utilizzano le web api
        /// Per il momento deve essere impostato obbligatoriamente almeno nell'app config sotto a <appSettings> aggiungendo la chiave <add key="RequestFrom_clientId" value="MyWebApiClient" />
        /// </summary>
        public String clientId { get; set; }
        /// <summary>
        /// Nome Applicazione che chiama le web api
        /// </summary>
        public String AppName { get; set; }
        /// <summary>
        /// Versione Applicazione che chiama le web api
        /// </summary>
        public String AppVersion { get; set; }
    }
}
