/*
 * Sends HTTP requests from the current store to other clients of a client group and folds their
 * answers into local data. GetAllImpegnoFornoByGroup asks every client in the group for its
 * production-centre load list through SendMultipleCall and saves each successful list with
 * CaricoCDPService. InviaComanda loads one order by id with ComandaService and posts it to a
 * single destination client through SendSingleCall. Both helpers look up clients through
 * ClientService, build a per-client base URL from the stored IP address and port, and hand the
 * call to RestSharpBaseService with the current store's code as sender. The constructor must run
 * first, since it prepares the shared logger, the sender code and every service the methods use.
 */
using VelroVel.DTO;
using VelroVel.DTO.DTO.EInvoice;
using VelroVel.DTO.CentriProduzione;
using VelroVel.DTO.RestClient;
using VelroVel.ORM;
using VelroVel.LogNet;
using System;
using System.Collections.Generic;
using RestSharp;
using RestSharp.Serializers;
using VelroVel.Service.RestClient.Base;
using System.Linq;
using VelroVel.Service.CentriProduzione;

namespace VelroVel.Service.RestClient
{
    public class RestClientInvioComandaService : BaseDALService
    {
        #region External
        private ClientService _clientService { get; }
        private readonly CaricoCDPService _caricoCDPService;
        private readonly ComandaService _comandaService;
        #endregion External
        #region Private

        /// <summary>
        /// The current store's id from IdMagazzinoCorrente, turned into a string; it is passed as
        /// the sender code to every RestSharpBaseService created here.
        /// </summary>
        private string _clientCode { get; set; }
        #endregion Private
        public RestClientInvioComandaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            // The logger is global and is created only when nothing has set it yet, so a logger
            // configured elsewhere is kept and every instance of this class writes to the same
            // one.
            if (GlobalSettings.Log == null)
            {
                GlobalSettings.Log = new Logger(@"C:\Vendor\RestClientLog\RestClient.log", true);
            }

            _clientCode = this.OptionManagerService.IdMagazzinoCorrente.OptionValue.ToString();
            _clientService = new ClientService(optionManagerIdentifier);
            _comandaService = new ComandaService(optionManagerIdentifier);
            _caricoCDPService = new CaricoCDPService(optionManagerIdentifier);
        }

        public DTORestClientResponse GetAllImpegnoFornoByGroup(Guid clientGroupId)
        {
            // One GET request object is built once and reused for every client in the group; its
            // timeout comes from the InvioComande_TimeoutChiamate option.
            RestRequest restRequest = new RestRequest("/api/GetCaricoCDP", Method.GET)
            {
                RequestFormat = DataFormat.Json,
                Timeout = OptionManagerService.InvioComande_TimeoutChiamate.OptionValue
            };

            // SendMultipleCall throws for an empty group id or for a group with no clients; those
            // exceptions are not caught here and reach the caller.
            List<DTORestClientResponseWrapper<List<DTOCaricoCDP>>> dtoRestClientMultipleResponses = this.SendMultipleCall<List<DTOCaricoCDP>>(restRequest, clientGroupId);

            foreach (DTORestClientResponseWrapper<List<DTOCaricoCDP>> restClientResponse in dtoRestClientMultipleResponses)
            {
                // Wrappers marked failed (missing IP, bad port, or a call that threw) are only
                // logged; all others have their Data passed to the insert. Only the IsEsito flag
                // is checked, so a wrapper whose remote result_code reports an error still counts
                // as success.
                if (restClientResponse.DTORestClientResponse != null && !restClientResponse.DTORestClientResponse.IsEsito)
                {
                    GlobalSettings.Log.Error(string.Format("La chiamata {0} ha dato il seguente errore {1}.", string.Format("{0} al client {1} con ip {2}", "/api/GetCaricoCDP", restClientResponse.DTOClient.ClientCode ?? "[empty]", restClientResponse.DTOClient.ClientIpAddress ?? "[empty]"), string.Format("{0} - {1}", restClientResponse.DTORestClientResponse.ErrorNumber, restClientResponse.DTORestClientResponse.ErrorMessage)));
                }
                else if (!_caricoCDPService.InsertDataFromDTO(restClientResponse.Data))
                {
                    // A false result from InsertDataFromDTO is logged for that client and does not
                    // stop the loop over the remaining clients.
                    GlobalSettings.Log.Error($"Righe non trovate per idNegozio: {(restClientResponse.DTOClient.ClientCode ?? "[non valido]")}");
                }
            }

            // The result is IsEsito true whenever the group lookup succeeded, however many
            // individual clients failed; per-client failures show up only in the log.
            return new DTORestClientResponse { IsEsito = true };
        }

        /// <summary>
        /// Missing arguments and a failed order lookup are thrown as FwkException (-66, -63, -93),
        /// while a failure of the remote call itself is returned as IsEsito false, so callers must
        /// handle both paths.
        /// </summary>
        public DTORestClientResponse InviaComanda(string destinationClientCode, int idComanda, Guid clientGroupId)
        {
            if (string.IsNullOrEmpty(destinationClientCode))
            {
                GlobalSettings.Log.Error($"Valorizzare il clienCode");
                throw new FwkException("Valorizzare il clienCode", -66);
            }

            if (clientGroupId == Guid.Empty)
            {
                GlobalSettings.Log.Error($"Valorizzare il clientGroupId");
                throw new FwkException("Valorizzare il clientGroupId", -63);
            }

            RestRequest restRequest = new RestRequest("/api/TrasferimentoComanda", Method.POST)
            {
                RequestFormat = DataFormat.Json,
                Timeout = OptionManagerService.InvioComande_TimeoutChiamate.OptionValue,
                JsonSerializer = NewtonsoftJsonSerializer.Default
            };

            try
            {
                // Any exception from loading the order or adding it as the body is replaced by
                // code -93; the original exception is neither logged nor kept.
                DTOComanda dtoComanda = _comandaService.GetById(idComanda);
                restRequest.AddBody(dtoComanda);
            }
            catch (Exception)
            {
                GlobalSettings.Log.Error($"Errore recupero comanda per invio ad altro negozio.");
                throw new FwkException("Errore recupero comanda per invio ad altro negozio.", -93);
            }

            try
            {
                // The returned DTOApiResponse is discarded: success here means only that
                // SendSingleCall did not throw. Errors raised inside it, such as -67 for an
                // unknown destination, land in the catch below.
                this.SendSingleCall<int?>(restRequest, clientGroupId, destinationClientCode);
            }
            catch (Exception exception)
            {
                GlobalSettings.Log.Error(exception);
                // ErrorNumber is recovered from the exception text by
                // CommonServices.GetErrorNumberFromString rather than read from the exception
                // object.
                return new DTORestClientResponse { IsEsito = false, ErrorMessage = exception.Message, ErrorNumber = CommonServices.GetErrorNumberFromString(exception.Message) };
            }

            return new DTORestClientResponse { IsEsito = true };
        }

        /// <summary>
        /// Resolves one destination client in the group and runs the request against it, returning
        /// the deserialized API envelope. Unlike SendMultipleCall, it does not check IP or port
        /// before building the URL, and every failure is thrown to the caller instead of being
        /// wrapped.
        /// </summary>
        private DTOApiResponse<T> SendSingleCall<T>(RestRequest restRequest, Guid clientGroupId, string destinationClientCode)
        {
            DTORestClientResponseWrapper<T> dtoRestClientResponseWrapper = new DTORestClientResponseWrapper<T>();

            if (string.IsNullOrEmpty(destinationClientCode))
            {
                GlobalSettings.Log.Error("Valorizzare il clienCode");
                throw new FwkException("Valorizzare il clienCode", -66);
            }

            if (clientGroupId == Guid.Empty)
            {
                GlobalSettings.Log.Error("Valorizzare il clientGroupId");
                throw new FwkException("Valorizzare il clientGroupId", -63);
            }

            // GetClient matches on both group id and client code; a null result means that pair is
            // not stored locally, reported as -67.
            DTOClient dtoClient = _clientService.GetClient(clientGroupId, destinationClientCode);
            if(dtoClient == null)
            {
                GlobalSettings.Log.Error(string.Format("Il client con client code {0} e group id {1} non è stato trovato nel db locale. Verificare la correttezza dei dati oppure non si è autorizzati a comunicare con il suddetto client o gruppo.", destinationClientCode, clientGroupId));
                throw new FwkException(string.Format("Il client con client code {0} e group id {1} non è stato trovato nel db locale. Verificare la correttezza dei dati oppure non si è autorizzati a comunicare con il suddetto client o gruppo.", destinationClientCode, clientGroupId), -67);
            }

            dtoRestClientResponseWrapper.DTOClient = dtoClient;
            RestSharpBaseService restSharpBaseService = new RestSharpBaseService(OptionManagerIdentifier, string.Format("http://{0}:{1}", dtoClient.ClientIpAddress, dtoClient.ClientPort), _clientCode.ToString(), destinationClientCode, false);
            return restSharpBaseService.Execute<DTOApiResponse<T>>(restRequest);
        }

        /// <summary>
        /// Calls every client in the group one after another and returns one wrapper per client, in
        /// the order GetClientsOnMyGroup gave them, so a failure on one client never skips the
        /// others. Only the two group-level checks throw.
        /// </summary>
        private List<DTORestClientResponseWrapper<T>> SendMultipleCall<T>(RestRequest restRequest, Guid clientGroupId) 
                                                                        where T : class
        {
            //Da ritornare all'utenza.
            List<DTORestClientResponseWrapper<T>> dtoRestClientMultipleResponses = new List<DTORestClientResponseWrapper<T>>();

            if (clientGroupId == Guid.Empty)
            {
                GlobalSettings.Log.Error("Valorizzare il clientGroupId");
                throw new FwkException("Valorizzare il clientGroupId", -63);
            }

            List<DTOClient> dtoClients = _clientService.GetClientsOnMyGroup(clientGroupId);
            if(dtoClients == null || !dtoClients.Any())
            {
                GlobalSettings.Log.Error(string.Format("Nessun client trovato per il clientGroupId {0}. Verificare la correttezza dei dati oppure non si è autorizzati a comunicare con il suddetto gruppo.", clientGroupId.ToString()));
                throw new FwkException(string.Format("Nessun client trovato per il clientGroupId {0}. Verificare la correttezza dei dati oppure non si è autorizzati a comunicare con il suddetto gruppo.", clientGroupId.ToString()), -62);
            }

            foreach (DTOClient dtoClient in dtoClients)
            {
                DTORestClientResponseWrapper<T> dtoRestClientResponseWrapper = new DTORestClientResponseWrapper<T> { DTOClient = dtoClient };

                // Clients with no IP, or with a null or negative port, are not called; they get a
                // failed wrapper with code -64 or -65 and still appear in the result. A port of 0
                // passes this check.
                if (string.IsNullOrEmpty(dtoClient.ClientIpAddress))
                {
                    GlobalSettings.Log.Error(string.Format("L'indirizzo ip del client con id {0} non è valido", dtoClient.Id));
                    dtoRestClientResponseWrapper.DTORestClientResponse = new DTORestClientResponse { IsEsito = false, ErrorMessage = string.Format("L'indirizzo ip del client con id {0} non è valido", dtoClient.Id), ErrorNumber = -64 };
                    dtoRestClientMultipleResponses.Add(dtoRestClientResponseWrapper);
                    continue;
                }
                else if (dtoClient.ClientPort == null || dtoClient.ClientPort < 0)
                {
                    GlobalSettings.Log.Error(string.Format("La porta del client con id {0} non è valido", dtoClient.Id));
                    dtoRestClientResponseWrapper.DTORestClientResponse = new DTORestClientResponse { IsEsito = false, ErrorMessage = string.Format("La porta del client con id {0} non è valido", dtoClient.Id), ErrorNumber = -65 };
                    dtoRestClientMultipleResponses.Add(dtoRestClientResponseWrapper);
                    continue;
                }

                // A new RestSharpBaseService is created per client because the base URL and
                // destination code differ for each one.
                RestSharpBaseService restSharpBaseService = new RestSharpBaseService(OptionManagerIdentifier, string.Format("http://{0}:{1}", dtoClient.ClientIpAddress, dtoClient.ClientPort), _clientCode.ToString(), dtoClient.ClientCode, false);

                try
                {
                    // If the call throws, or if result is null and reading result.data fails, the
                    // catch records the message and sets Data to null. Example: with three clients
                    // where the second has no IP, the list holds three wrappers: an outcome for
                    // the first and third, and -64 for the second.
                    DTOApiResponse<T> result = restSharpBaseService.Execute<DTOApiResponse<T>>(restRequest);
                    dtoRestClientResponseWrapper.Data = result.data;
                    dtoRestClientResponseWrapper.DTORestClientResponse = new DTORestClientResponse { IsEsito = true, ErrorMessage = result.error_message, ErrorNumber = result.result_code };
                }
                catch (Exception exception)
                {
                    dtoRestClientResponseWrapper.Data = null;
                    dtoRestClientResponseWrapper.DTORestClientResponse = new DTORestClientResponse { IsEsito = false, ErrorMessage = exception.Message, ErrorNumber = CommonServices.GetErrorNumberFromString(exception.Message) };
                }
                
                dtoRestClientMultipleResponses.Add(dtoRestClientResponseWrapper);
            }
            return dtoRestClientMultipleResponses;
        }
    }
}
