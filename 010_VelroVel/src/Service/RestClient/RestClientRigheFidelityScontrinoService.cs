/*
 * Calls external HTTP endpoints with RestSharp. One method posts a document descriptor as JSON and
 * returns the receipt text lines from the reply; the other sends a GET and reports only whether
 * the call succeeded. Both turn failures into an empty array or false, and log unsuccessful
 * responses through the shared GlobalSettings.Log, which the constructor creates when nothing else
 * has set it.
 */
using VelroVel.DTO;
using VelroVel.DTO.RestClient;
using VelroVel.ORM;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.Linq;
namespace VelroVel.Service.RestClient
{
    public class RestClientRigheFidelityScontrinoService : BaseDALService
    {
        public RestClientRigheFidelityScontrinoService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            // The logger is process-wide, so it is created here only when it is still null; a
            // logger that already exists, and its file, are kept.
            if (GlobalSettings.Log == null)
            {
                GlobalSettings.Log = new VelroVel.LogNet.Logger(@"C:\SELVARIO\RestClientLog\2RestClient.log", true);
            }
        }

        /// <summary>
        /// Chiamo verso un endpoint esterno
        /// Richiede le righe dello scontrino relative al documento trasmesso
        /// </summary>
        public string[] RichiediRigheDoc(string Url, DTOInfoRigheDocumento doc)
        {
            var request = new RestRequest(Url, Method.POST)
            {
                RequestFormat = DataFormat.Json,
                //Oggetto doc convertito automaticamente in json e messo nel body della richiesta
                Timeout= OptionManagerService.InvioComande_TimeoutChiamate.OptionValue
        };

            // The doc object is serialized to JSON and sent as the POST body.
            request.AddJsonBody(doc);
            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            var restClient = new RestSharp.RestClient(Url);

            // The client gets a fixed 3000 ms timeout, alongside the per-request timeout taken
            // from the option value.
            restClient.Timeout = 3000;

            try
            {
                var result = restClient.Execute(request); 
                // On an unsuccessful response the log line holds the full built URI, the status
                // description and the error message, or the response body when the error message
                // is null.
                if (!result.IsSuccessful)
                {
                    GlobalSettings.Log.Error(string.Format("La chiamata {0} ha dato il seguente errore {1}.", restClient.BuildUri(request), result.StatusDescription + " " + (result.ErrorMessage ?? result.Content)));
                    return new string[] { };
                }
                // The reply must carry data.texts; if either is missing, the exception goes to the
                // catch below and an empty array is returned.
                DTORigheDocWebApp objJson = JsonConvert.DeserializeObject<DTORigheDocWebApp>(result.Content);
                return objJson.data.texts.ToArray();
            }
            catch (Exception e)
            {
                // Exceptions are not logged here, and the caller gets the same empty array as for
                // a failed status.
                return new string[] { };
            }
        }

        /// <summary>
        /// Chiamo verso un endpoint esterno
        /// </summary>
        /// <param name="indirizzo">Stringa che rappresenta l'endpoint da chiamare - contiene tutto il percorso dagli IP al metodo da chiamare - esempio : 192.168.1.1/webapi/verificazona</param>
        public bool HelloCallTask(string indirizzo)
        {
            var request = new RestRequest(indirizzo, Method.GET)
            {
                RequestFormat = DataFormat.Json,
                Timeout = OptionManagerService.InvioComande_TimeoutChiamate.OptionValue
    };

            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            var restClient = new RestSharp.RestClient(indirizzo);

            restClient.Timeout = 3000;

            try
            {
                // Only success or failure matters; the response body is not read.
                var result = restClient.Execute(request);
                if (!result.IsSuccessful)
                {
                    GlobalSettings.Log.Error(string.Format("La chiamata {0} ha dato il seguente errore {1}.", restClient.BuildUri(request), result.StatusDescription + " " + (result.ErrorMessage ?? result.Content)));
                    return false;
                }
                return true;
            }
            catch (Exception e)
            {
                return false;
            }

        }
    }
}
