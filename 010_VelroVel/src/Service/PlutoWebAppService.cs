/*
 * Sends a push notification to one customer through the Pluto web-app API. SpedizioneSingola reads
 * the token from options and stops when it is missing. It then fills a SendNotify, using a default
 * title when none is given. InviaNotificaPush posts it as JSON with the token in a Token header
 * and deserializes the reply into EsitoNotifica.
 */
using VelroVel.DTO;
using VelroVel.LogNet;
using VelroVel.ORM;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace VelroVel.Service
{
    public class PlutoWebAppService : BaseDALService
    {
        private OptionManagerService _optionManagerService { get; }
        public PlutoWebAppService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
        }

        public EsitoNotifica SpedizioneSingola(int ExternalCustomerId, string titolo, string messaggio)
        {
            
            var plutoToken = _optionManagerService.PlutoWebAppToken.OptionValue;
            // A null or empty token throws FwkException before any request is made.
            if (string.IsNullOrEmpty(plutoToken))
            {
                throw new FwkException("Il token per i servizi Pluto non è valido. Impossibile inviare le notifiche.");
            }
            var _notify = new SendNotify()
            {
                customerId = ExternalCustomerId,
                title = titolo,
                message = messaggio

            };
            // A null or empty title is replaced with "Notifica"; the message is sent exactly as
            // given.
            if (string.IsNullOrEmpty(titolo))
            {
                _notify.title = "Notifica";
            }
            return InviaNotificaPush(plutoToken, _notify);
        }

        /// <summary>
        /// No WebException handling here, so HTTP and network errors propagate to the caller of
        /// SpedizioneSingola.
        /// </summary>
        private EsitoNotifica InviaNotificaPush(string plutoToken, SendNotify notify) {
            using (WebClient webClient = new WebClient())
            {
                // The TLS 1.2 setting is process-wide, like the one in the SMS sender.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                webClient.Encoding = Encoding.UTF8;
                webClient.Headers.Set(HttpRequestHeader.ContentType, "application/json");
                webClient.Headers.Add("Token", plutoToken);
                string data = JsonConvert.SerializeObject(notify);
                string baseUrl = "https://service.web-app.it/pluto-server/public/api/out/";
                string result =  webClient.UploadString($"{baseUrl}push-notifications", "POST", data);
                return JsonConvert.DeserializeObject<EsitoNotifica>(result);
            }
        }
    }

    internal class SendNotify
    {
        public int customerId { get; set; }
        public string title { get; set; }
        public string message { get; set; }
    }
    /// <summary>
    /// Reply shape: status and message as the server sends them, with data kept as an untyped
    /// object.
    /// </summary>
    public class EsitoNotifica
    {
        public int status { get; set; }
        public Object data { get; set; }
        public string message { get; set; }
    }
}
