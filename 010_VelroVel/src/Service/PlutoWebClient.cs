/*
 * Sends GET or POST requests with a JSON body and a token header to a fixed base address, then
 * unwraps the data field of the JSON envelope into the caller's type. Both internal entry points
 * go through one private method, and HTTP failures come back as plain exceptions with fixed or
 * copied messages.
 */
using System;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace VelroVel.Service
{
    internal class PlutoWebClient
    {
        private string BaseUrl => "https://coupons.example/pluto-server/public/api/out";
        /// <summary>
        /// GET passes an empty body, which the shared method ignores because isPost is false.
        /// </summary>
        internal T PlutoWebGetRequest<T>(string url, string plutoToken)
        {
            return PlutoWebRequest<T>(url, false, plutoToken, "");
        }

        internal T PlutoWebPostRequest<T>(string url, string plutoToken, string jsonBody)
        {
            return PlutoWebRequest<T>(url, true, plutoToken, jsonBody);
        }

        private T PlutoWebRequest<T>(string url, bool isPost, string plutoToken, string jsonBody)
        {
            // The token is checked before any client is created, so a null or empty token fails
            // without a network call.
            if (string.IsNullOrEmpty(plutoToken))
            {
                throw new Exception("Il token per i servizi Pluto non è valido. Verificare la validità del token.");
            }
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers.Set(HttpRequestHeader.ContentType, "application/json");
                client.Headers.Add("Token", plutoToken);
                // url is relative to the base; a url of "list" becomes the base followed by
                // "/list".
                var reqUrl = BaseUrl + "/" + url;
                string resp = "";
                try
                {
                    if (isPost)
                    {
                        resp = client.UploadString(reqUrl, "POST", jsonBody);
                    }
                    else
                    {
                        resp = client.DownloadString(reqUrl);
                    }
                    // Only data is returned from the envelope; status and message are read from
                    // the JSON and then dropped.
                    return JsonConvert.DeserializeObject<WebAppResponse<T>>(resp).data;
                }
                catch (WebException e)
                {
                    // Only protocol errors carrying a response get specific texts, for 404 and
                    // 400. Every other status or transport failure is rethrown as a plain
                    // Exception with the original message, so callers cannot catch WebException
                    // from here.
                    if (e.Status == WebExceptionStatus.ProtocolError)
                    {
                        if (e.Response != null)
                        {
                            HttpWebResponse response = (HttpWebResponse)e.Response;
                            if (response.StatusCode == HttpStatusCode.NotFound)
                            {
                                throw new Exception("Richiesta non valida");
                            }
                            if (response.StatusCode == HttpStatusCode.BadRequest)
                            {
                                throw new Exception("Dato non valido o non esistente.");
                            }
                        }
                    }
                    throw new Exception(e.Message);
                }
            }
        }
    }
}
