/*
 * Asks every client of a group for its production-centre load and stores the answers, or posts one
 * order to a single client of the group, using asynchronous HTTP calls. SendMultipleCallAsync
 * starts one RestSharpBaseServiceAsync call per reachable client without awaiting each one, awaits
 * them all together, and then FillDTORestClientResponseWrapper matches each finished task back to
 * its wrapper through the task id. SendSingleCallAsync looks up one client and awaits its call.
 * The constructor must run first, since it prepares the shared logger, the sender code and the
 * services the methods use.
 */
using VelroVel.DTO;
using VelroVel.DTO.DTO.EInvoice;
using VelroVel.DTO.CentriProduzione;
using VelroVel.DTO.RestClient;
using VelroVel.ORM;
using VelroVel.Service.CentriProduzione;
using VelroVel.Service.RestClient.Base;
using VelroVel.LogNet;
using RestSharp;
using RestSharp.Serializers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VelroVel.Service.RestClient
{
    public class RestClientInvioComandaServiceAsync : BaseDALService
    {
        #region External
        private ClientService _clientService { get; }
        private readonly CaricoCDPService _caricoCDPService;
        private readonly ComandaService _comandaService;
        #endregion

        #region Private

        /// <summary>
        /// The current store's id from IdMagazzinoCorrente as a string, sent as the sender code on
        /// every call and used by RestSharpBaseServiceAsync as clientId when it asks for a token.
        /// </summary>
        private string _clientCode { get; set; }
        #endregion Private
        public RestClientInvioComandaServiceAsync(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            // The global logger is created only when still null, so every instance shares
            // whichever logger was set first.
            if (GlobalSettings.Log == null)
            {
                GlobalSettings.Log = new Logger(@"C:\Vendor\RestClientLog\RestClient.log", true);
            }

            _clientCode = this.OptionManagerService.IdMagazzinoCorrente.OptionValue.ToString();
            _clientService = new ClientService(optionManagerIdentifier);
            _comandaService = new ComandaService(optionManagerIdentifier);
            _caricoCDPService = new CaricoCDPService(optionManagerIdentifier);
        }

        public async Task<DTORestClientResponse> GetAllImpegnoFornoByGroupAsync(Guid clientGroupId)
        {
            RestRequest restRequest = new RestRequest("/api/GetCaricoCDP", Method.GET)
            {
                RequestFormat = DataFormat.Json,
                Timeout = OptionManagerService.InvioComande_TimeoutChiamate.OptionValue
            };

            // Exceptions for an empty group id (-63) or a group with no clients (-62) come out of
            // this await and are not caught here.
            List<DTORestClientResponseWrapper<List<DTOCaricoCDP>>> dtoRestClientMultipleResponses = await this.SendMultipleCallAsync<List<DTOCaricoCDP>>(restRequest, clientGroupId);

            foreach (DTORestClientResponseWrapper<List<DTOCaricoCDP>> restClientResponse in dtoRestClientMultipleResponses)
            {
                // Failed wrappers are only logged; every other wrapper's Data goes to
                // InsertDataFromDTO, even when its remote result_code reports an error, because
                // only IsEsito is checked.
                if (restClientResponse.DTORestClientResponse != null && !restClientResponse.DTORestClientResponse.IsEsito)
                {
                    GlobalSettings.Log.Error(string.Format("La chiamata {0} ha dato il seguente errore {1}.", string.Format("{0} al client {1} con ip {2}", "/api/GetCaricoCDP", restClientResponse.DTOClient.ClientCode ?? "[empty]", restClientResponse.DTOClient.ClientIpAddress ?? "[empty]"), string.Format("{0} - {1}", restClientResponse.DTORestClientResponse.ErrorNumber, restClientResponse.DTORestClientResponse.ErrorMessage)));
                }
                else if (!_caricoCDPService.InsertDataFromDTO(restClientResponse.Data))
                {
                    GlobalSettings.Log.Error($"Righe non trovate per idNegozio: {(restClientResponse.DTOClient.ClientCode ?? "[non valido]")}");
                }
            }

            // IsEsito is true whenever the group lookup succeeded; individual client failures
            // appear only in the log.
            return new DTORestClientResponse { IsEsito = true };
        }

        /// <summary>
        /// Missing arguments and a failed order lookup are thrown as FwkException (-66, -63, -93);
        /// failures of the remote call are returned as IsEsito false instead.
        /// </summary>
        public async Task<DTORestClientResponse> InviaComandaAsync(string destinationClientCode, int idComanda, Guid clientGroupId)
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
                // Any exception while loading the order or adding it as the body becomes code -93,
                // and the original exception is dropped.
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
                // The awaited DTOApiResponse is ignored, so success means only that no exception
                // was raised; lookup errors such as -67 and HTTP errors such as -58 or -60 reach
                // the catch below.
                await this.SendSingleCallAsync<int?>(restRequest, clientGroupId, destinationClientCode);
            }
            catch(Exception exception)
            {
                GlobalSettings.Log.Error(exception);
                return new DTORestClientResponse { IsEsito = false, ErrorMessage = exception.Message, ErrorNumber = CommonServices.GetErrorNumberFromString(exception.Message) };
            }

            return new DTORestClientResponse { IsEsito = true };
        }

        /// <summary>
        /// Copies the outcome of each task into the wrapper whose TaskId equals the task's Id, so
        /// the pairing does not depend on list positions. Wrappers for clients skipped because of
        /// IP or port have no task and keep their -64 or -65 response. It is called only after
        /// Task.WhenAll has finished, so every task is complete and reading Result does not wait.
        /// </summary>
        private static void FillDTORestClientResponseWrapper<T>(IEnumerable<Task<DTOApiResponse<T>>> parallelTasks, List<DTORestClientResponseWrapper<T>> dtoRestClientResponseWrappers)
            where T : class
        {
            foreach (var parallelTask in parallelTasks)
            {
                DTORestClientResponseWrapper<T> dtoRestClientResponseWrapper = dtoRestClientResponseWrappers
                    .FirstOrDefault(x => x.TaskId == parallelTask.Id);

                // Exception is checked before Result because reading Result on a faulted task
                // would throw. The faulted task holds an AggregateException whose InnerException
                // carries the error from ExecuteTaskAsync; that message becomes both ErrorMessage
                // and the source of ErrorNumber.
                if (parallelTask.Exception != null)
                {
                    dtoRestClientResponseWrapper.Data = null;
                    dtoRestClientResponseWrapper.DTORestClientResponse = new DTORestClientResponse { IsEsito = false, ErrorMessage = parallelTask?.Exception?.InnerException?.Message, ErrorNumber = CommonServices.GetErrorNumberFromString(parallelTask?.Exception?.InnerException?.Message) };
                }
                else
                {
                    // IsEsito is true whenever the HTTP exchange succeeded; a remote error is
                    // carried only in error_message and result_code.
                    dtoRestClientResponseWrapper.Data = parallelTask.Result.data;
                    dtoRestClientResponseWrapper.DTORestClientResponse = new DTORestClientResponse { IsEsito = true, ErrorMessage = parallelTask.Result.error_message, ErrorNumber = parallelTask.Result.result_code };
                }
            }
        }

        /// <summary>
        /// Resolves one destination client and awaits the call to it. IP and port are not checked
        /// here, and every failure is thrown rather than wrapped.
        /// </summary>
        private async Task<DTOApiResponse<T>> SendSingleCallAsync<T>(RestRequest restRequest, Guid clientGroupId, string destinationClientCode)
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

            DTOClient dtoClient = _clientService.GetClient(clientGroupId, destinationClientCode);
            if (dtoClient == null)
            {
                GlobalSettings.Log.Error(string.Format("Il client con client code {0} e group id {1} non è stato trovato nel db locale. Verificare la correttezza dei dati oppure non si è autorizzati a comunicare con il suddetto client o gruppo.", destinationClientCode, clientGroupId));
                throw new FwkException(string.Format("Il client con client code {0} e group id {1} non è stato trovato nel db locale. Verificare la correttezza dei dati oppure non si è autorizzati a comunicare con il suddetto client o gruppo.", destinationClientCode, clientGroupId), -67);
            }

            dtoRestClientResponseWrapper.DTOClient = dtoClient;
            // false selects the per-destination token storage in RestSharpBaseServiceAsync: the
            // token is read from and written to the Client row whose ClientCode equals
            // destinationClientCode.
            RestSharpBaseServiceAsync restSharpBaseService = new RestSharpBaseServiceAsync(OptionManagerIdentifier, string.Format("http://{0}:{1}", dtoClient.ClientIpAddress, dtoClient.ClientPort), _clientCode.ToString(), destinationClientCode, false);
            // Exceptions from ExecuteTaskAsync, for example -58 for a failed call or -60 for a
            // failed token request, pass straight through to InviaComandaAsync.
            return await restSharpBaseService.ExecuteTaskAsync<DTOApiResponse<T>>(restRequest);
        }

        /// <summary>
        /// Calls every reachable client of the group at the same time and returns one wrapper per
        /// client, in the order GetClientsOnMyGroup gave them. Only the group-level checks throw;
        /// per-client failures end up inside the wrappers.
        /// </summary>
        private async Task<List<DTORestClientResponseWrapper<T>>> SendMultipleCallAsync<T>(RestRequest restRequest, Guid clientGroupId) 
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

            // This list is not aligned by index with dtoRestClientMultipleResponses, because
            // skipped clients add a wrapper but no task; TaskId links the two.
            List<Task<DTOApiResponse<T>>> parallelTasks = new List<Task<DTOApiResponse<T>>>();

            foreach (DTOClient dtoClient in dtoClients)
            {
                DTORestClientResponseWrapper<T> dtoRestClientResponseWrapper = new DTORestClientResponseWrapper<T> { DTOClient = dtoClient };

                // Clients with no IP or with a null or negative port get a failed wrapper (-64 or
                // -65) and no call; a port of 0 passes.
                if (string.IsNullOrEmpty(dtoClient.ClientIpAddress))
                {
                    GlobalSettings.Log.Error(string.Format("L'indirizzo ip del client con id {0} non è valido", dtoClient.Id));
                    dtoRestClientResponseWrapper.DTORestClientResponse = new DTORestClientResponse { IsEsito = false, ErrorMessage = string.Format("L'indirizzo ip del client con id {0} non è valido", dtoClient.Id), ErrorNumber = -64 };
                    dtoRestClientMultipleResponses.Add(dtoRestClientResponseWrapper);
                    continue;
                }
                else if(dtoClient.ClientPort == null || dtoClient.ClientPort < 0)
                {
                    GlobalSettings.Log.Error(string.Format("La porta del client con id {0} non è valido", dtoClient.Id));
                    dtoRestClientResponseWrapper.DTORestClientResponse = new DTORestClientResponse { IsEsito = false, ErrorMessage = string.Format("La porta del client con id {0} non è valido", dtoClient.Id), ErrorNumber = -65 };
                    dtoRestClientMultipleResponses.Add(dtoRestClientResponseWrapper);
                    continue;
                }

                RestSharpBaseServiceAsync restSharpBaseService = new RestSharpBaseServiceAsync(OptionManagerIdentifier, string.Format("http://{0}:{1}", dtoClient.ClientIpAddress, dtoClient.ClientPort), _clientCode.ToString(), dtoClient.ClientCode, false);
                // ExecuteTaskAsync is not awaited here, so each call starts and the loop moves on,
                // letting the requests to all clients overlap. Every task uses the same
                // restRequest object and sets its Authorization header.
                Task<DTOApiResponse<T>> restSharpBaseServiceTask = restSharpBaseService.ExecuteTaskAsync<DTOApiResponse<T>>(restRequest);
                // The Id of the task just started is stored so FillDTORestClientResponseWrapper
                // can find this wrapper again.
                dtoRestClientResponseWrapper.TaskId = restSharpBaseServiceTask.Id;
                parallelTasks.Add(restSharpBaseServiceTask);
                dtoRestClientMultipleResponses.Add(dtoRestClientResponseWrapper);
            }

            // Task.WhenAll completes only after every task has finished, and awaiting it throws if
            // any task faulted. The catch therefore fills the wrappers the same way, checking each
            // task on its own. Example: with two tasks where one gets 401 twice and throws -58,
            // the await throws, the catch runs, one wrapper gets the data and the other the -58
            // message. With no tasks at all, WhenAll completes at once and nothing is filled.
            var systemTasks = Task.WhenAll(parallelTasks);
            try
            {
                await systemTasks;
                FillDTORestClientResponseWrapper(parallelTasks, dtoRestClientMultipleResponses);
            }
            catch (Exception)
            {
                FillDTORestClientResponseWrapper(parallelTasks, dtoRestClientMultipleResponses);
            }

            return dtoRestClientMultipleResponses;
        }
    }
}
