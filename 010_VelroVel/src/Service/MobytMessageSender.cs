/*
 * Sends single SMS messages through the REST API rooted at BASEURL, using a username, password and
 * sender alias read from the option manager. SpedizioneSingola first normalises the phone number
 * to the +39 international form. It then logs in through Autenticazione to get a user key and a
 * session key, builds a SendSMS body and posts it with SpedisciSMS, and finally turns the SmsSent
 * reply into an EsitoInvioSms. Each HTTP call uses its own WebClient and sets the process-wide
 * security protocol to TLS 1.2. SendSMS and SmsSent are the JSON shapes of the request and the
 * reply, with field names written exactly as serialized.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.LogNet;
using VelroVel.ORM;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace VelroVel.Service
{
    public class MobytMessageSender : BaseDALService
    {
        /// <summary>
        /// Options source read on every send for the credentials and the sender alias.
        /// </summary>
        private OptionManagerService _optionManagerService { get; }
        public MobytMessageSender(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
        }

        /// <summary>
        /// Root of the REST API. The login, sms and alias paths are appended to it.
        /// </summary>
        static string BASEURL = "https://app.esendex.it/API/v1.0/REST/";
        /// <summary>
        /// Values sent in message_type. GetMessageType chooses one of them from the message
        /// priority.
        /// </summary>
        static string MESSAGE_HIGH_QUALITY = "N";
        static string MESSAGE_MEDIUM_QUALITY = "L";
        static string MESSAGE_LOW_QUALITY = "LL";
        public EsitoInvioSms SpedizioneSingola(String messaggio, PrioritaMessaggioSms priorita, string numeroCellulare)
        {

            // Keeps only digits and '+', so "+39 333-123 4567" becomes "+393331234567".
            string numeroCellulareOnlyDigit = Regex.Replace(numeroCellulare, @"[^0-9+]", "");
            //verifuca le varie combinazioni numeriche
            if (numeroCellulareOnlyDigit.StartsWith("39"))
            {
                // A leading 39 followed by 9 or 10 more digits is taken as the country code and
                // gets a '+'. For example, the 12-character "393331234567" becomes
                // "+393331234567". Other lengths that start with 39 stay as they are and get "+39"
                // prepended below.
                if (numeroCellulareOnlyDigit.Length.Equals(11) || numeroCellulareOnlyDigit.Length.Equals(12))
                {
                    numeroCellulareOnlyDigit = "+" + numeroCellulareOnlyDigit;
                }
            }
            // A number with neither +39 nor 0039 in front is treated as national, so "3331234567"
            // becomes "+393331234567".
            if (!numeroCellulareOnlyDigit.StartsWith("+39") && !numeroCellulareOnlyDigit.StartsWith("0039"))
                numeroCellulareOnlyDigit = "+39" + numeroCellulareOnlyDigit;

            // Credentials are read fresh on every call, and every send performs its own login
            // before posting.
            var username = _optionManagerService.MobytUsername.OptionValue;
            var password = _optionManagerService.MobytPassword.OptionValue;
            string[] auth;
            try
            {
                // Any login failure, including the FwkException raised by Autenticazione, is
                // rethrown as a plain Exception that keeps only the message text.
                auth = Autenticazione(username,password);
            } catch(Exception ex) {
                throw new Exception("Errore in fase di autenticazione: " + ex.Message);
            }

            // There is a single recipient. scheduled_delivery_time stays null and returnCredits
            // stays false, and both are serialized with those values.
            SendSMS sendSMS = new SendSMS()
            {
                message = messaggio,
                message_type = GetMessageType(priorita),
                recipient = new string[1] { numeroCellulareOnlyDigit },
                sender = _optionManagerService.MobytSenderAlias.OptionValue

            };
            // The sender alias is cut to 11 characters, the usual limit for alphanumeric SMS
            // senders; a 14-character alias keeps its first 11.
            if (sendSMS.sender.Length > 11)
            {
                sendSMS.sender = sendSMS.sender.Substring(0, 11);
            }
            // SpedisciSMS does not throw on an HTTP error. It returns an SmsSent whose result
            // holds the status code and the response body.
            var esito = SpedisciSMS(auth, sendSMS);

            // Only a result of exactly "OK" counts as success. Otherwise Esito carries the raw
            // result text, which can be the HTTP error text from SpedisciSMS; in that case OrderId
            // stays null.
            return new EsitoInvioSms()
            {
                IsOK = esito.result.Equals("OK"),
                OrderId = esito.order_id,
                Esito = esito.result.Equals("OK") ? "Inviato" : esito.result

            };

        }
        internal void CreateAliasOnTime()
        {
            using (WebClient webClient = new WebClient())
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                webClient.Encoding = Encoding.UTF8;
                try
                {

                    var username = _optionManagerService.MobytUsername.OptionValue;
                    var password = _optionManagerService.MobytPassword.OptionValue;
                    string[] auth;
                    try
                    {
                        auth = Autenticazione(username, password);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception("Errore in fase di autenticazione: " + ex.Message);
                    }

                    try
                    {
                        //MA PRIMA VERIFICA CHE NON ESISTA GIà L'ALIAS....
                        webClient.Encoding = Encoding.UTF8;
                        webClient.Headers.Set(HttpRequestHeader.ContentType, "application/json");
                        webClient.Headers.Add("user_key", auth[0]);
                        webClient.Headers.Add("Session_key", auth[1]);
                        var resultGetalias = webClient.DownloadString(BASEURL + "alias/80389");
                        var jobject = JsonConvert.DeserializeObject<dynamic>(resultGetalias);
                    }
                    catch (WebException aliasEx)
                    {
                        var statuscode = ((HttpWebResponse)aliasEx.Response).StatusCode;
                        var message = new StreamReader(aliasEx.Response.GetResponseStream()).ReadToEnd();
                        Console.WriteLine("Error!, http code: " + statuscode + ", body message: ");
                        Console.WriteLine(message);
                    }

                    //CREO QUI L'ALIAS DA USARE NELLE COMUNICAZIONI...
                    webClient.Headers.Set(HttpRequestHeader.ContentType, "application/json");
                    webClient.Headers.Add("user_key", auth[0]);
                    webClient.Headers.Add("Session_key", auth[1]);
                    var _jsonalias =

                       "{" +
                            "    \"alias\": {" +
                            "        \"alias\": \"AliasDemo\", " +
                            "        \"company-name\": \"Demo Company SRL\", " +
                            "        \"contact-name\": \"Mario\", " +
                            "        \"contact-surname\": \"Rossi\", " +
                            "        \"cod-fiscale\": \"00000000000\", " +
                            "        \"vat-number\": \"00000000000\", " +
                            "        \"contact-address\": \"address\", " +
                            "        \"contact-city\": \"city\", " +
                            "        \"contact-pcode\": \"pcode\", " +
                            "        \"contact-type\": \"WEB\", " +
                            "        \"contact-info\": \"www.www.it\"" +
                            "    }" +
                       "}";



                    var retData = JsonConvert.DeserializeObject<dynamic>(webClient.UploadString(BASEURL + "alias", "POST", _jsonalias));
                    Console.WriteLine(retData);
                }
                catch (WebException ex)
                {
                    var statuscode = ((HttpWebResponse)ex.Response).StatusCode;
                    var message = new StreamReader(ex.Response.GetResponseStream()).ReadToEnd();
                    Console.WriteLine("Error!, http code: " + statuscode + ", body message: ");
                    Console.WriteLine(message);
                }
            }

        }
        /// <summary>
        /// Bassa, Media and Alta map to the low, medium and high constants. Any other value falls
        /// back to the medium constant.
        /// </summary>
        private string GetMessageType(PrioritaMessaggioSms priorita)
        {
            switch (priorita)
            {
                case PrioritaMessaggioSms.Bassa:
                    return MESSAGE_LOW_QUALITY;
                case PrioritaMessaggioSms.Media:
                    return MESSAGE_MEDIUM_QUALITY;
                case PrioritaMessaggioSms.Alta:
                    return MESSAGE_HIGH_QUALITY;
                default:
                    return MESSAGE_MEDIUM_QUALITY;
            }
        }

        /// <summary>
        /// Logs in with HTTP Basic authentication, sending the base64 of "username:password" in
        /// UTF-8, on the login path. It splits the reply body on ';', and callers use element 0 as
        /// user_key and element 1 as Session_key. An HTTP error is rethrown as FwkException with
        /// the status code and the response body.
        /// </summary>
        internal string[] Autenticazione(string username, string password)
        {
            using (WebClient webClient = new WebClient())
            {
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                webClient.Encoding = Encoding.UTF8;
                try
                {
                    string credentials = Convert.ToBase64String(
                        Encoding.GetEncoding("UTF-8").GetBytes(username + ":" + password));
                    webClient.Headers.Add("Authorization", "Basic " + credentials);
                    return webClient.DownloadString(BASEURL + "login").Split(';');
                }
                catch (WebException ex)
                {
                    var statuscode = ((HttpWebResponse)ex.Response).StatusCode;
                    var message = new StreamReader(ex.Response.GetResponseStream()).ReadToEnd();
                    throw new FwkException("Error!, http code: " + statuscode + ", body message: " + message);
                }
            }
        }
        /// <summary>
        /// Posts sendSMS as JSON to the sms path with the two session headers, and deserializes the
        /// reply into SmsSent. A WebException becomes an SmsSent with only result filled in. Any
        /// other exception, such as a JSON failure, becomes an FwkException.
        /// </summary>
        internal SmsSent SpedisciSMS(string[] auth,SendSMS sendSMS)
        {
            using (WebClient webClient = new WebClient())
            {
                try
                {
                    
                    // ServicePointManager.SecurityProtocol applies to the whole process, not just
                    // this WebClient. It is set before the request is made.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    webClient.Encoding = Encoding.UTF8;
                    webClient.Headers.Set(HttpRequestHeader.ContentType, "application/json");
                    webClient.Headers.Add("user_key", auth[0]);
                    webClient.Headers.Add("Session_key", auth[1]);

                    string data = JsonConvert.SerializeObject(sendSMS);

                    var jresult = webClient.UploadString(BASEURL + "sms", "POST", data);
                    return JsonConvert.DeserializeObject<SmsSent>(jresult);
                }
                catch (WebException ex)
                {
                    var statuscode = ((HttpWebResponse)ex.Response).StatusCode;
                    var message = new StreamReader(ex.Response.GetResponseStream()).ReadToEnd();
                    return new SmsSent()
                    {
                        result = "Web Error! Http code: " + statuscode + ", body message: " + message
                    };
                    
                }
                catch (Exception ex)
                {
                    throw new FwkException($"Exception error!{ex.Message}, {ex.InnerException}");
                }
            }
        }

    }
    /// <summary>
    /// Request body for the sms call; Newtonsoft.Json writes the public fields under these exact
    /// names.
    /// </summary>
    class SendSMS
    {
        public string message;
        public string message_type;
        public string sender;
        public DateTime? scheduled_delivery_time;
        public string[] recipient;
        public bool returnCredits;
    }
    /// <summary>
    /// Reply of the sms call. SpedizioneSingola compares result with "OK" and reads order_id.
    /// </summary>
    class SmsSent
    {
        public string result;
        public string order_id;
        public int total_sent;
        public int remaining_credits;
    }
    /// <summary>
    /// Outcome returned to callers. Esito is "Inviato" on success and the raw result text
    /// otherwise.
    /// </summary>
    public class EsitoInvioSms
    {
        public bool IsOK { get; set; }
        public string OrderId { get; set; }
        public string Esito { get; set; }

    }
}
