/*
 * Sends this client's hello POST to the central server and mirrors the client, group and
 * association lists from the reply into local storage. The server address, local port and timeout
 * are read from options on each call, and the request runs through RestSharpBaseServiceAsync as a
 * central-server call. The reply's lists are then handed to ClientService, ClientGroupService and
 * ClientAssociationService in that order. A missing address or any failing step raises an
 * exception. An answered call with a non-zero result code or an error message returns false.
 */
using VelroVel.DTO;
using VelroVel.DTO.DTO.EInvoice;
using VelroVel.DTO.RestClient;
using VelroVel.ORM;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace VelroVel.Service.RestClient.Base
{
    public class RestClientToServerCentraleServiceAsync : BaseDALService
    {
        /// <summary>
        /// Each access builds a new OptionManagerService, so every option read in the method uses a
        /// separate instance.
        /// </summary>
        OptionManagerService _optionManagerService { get { return new OptionManagerService(OptionManagerIdentifier); } }

        public RestClientToServerCentraleServiceAsync(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
        }

        /// <summary>
        /// Si invia il proprio costumerId e GruppoId per qualsiasi problematica il servere centrale sarà in grado di intervenire 
        /// </summary>
        /// <returns></returns>
        async public Task<bool> HelloCallTaskAsync(string clientCode, Guid clientGroupId)
        {
            bool retVal = false;
            try
            {
                string baseUrl = _optionManagerService.InvioComande_IndirizzoServerCentrale.OptionValue;
                int clientPort = _optionManagerService.InvioComande_PortaAppServerLocale.OptionValue;
                // Validated first, so an empty address throws code _61 before any request is sent
                // or any local list is changed.
                if (string.IsNullOrEmpty(baseUrl))
                    throw new FwkException("Impossibile recuperare l'indirizzo del servre centrale [tabImpostazioni - InvioComande_IndirizzoServerCentrale]", FwkExceptionCode._61);

                RestSharpBaseServiceAsync restServiceAsync = new RestSharpBaseServiceAsync(OptionManagerIdentifier,
                                                                                           baseUrl,
                                                                                           clientCode, 
                                                                                           string.Empty, 
                                                                                           true);

                RestSharp.RestRequest restRequest = new RestSharp.RestRequest("/api/ClientHello", RestSharp.Method.POST);
                restRequest.RequestFormat = RestSharp.DataFormat.Json;
                restRequest.Timeout = _optionManagerService.InvioComande_TimeoutChiamate.OptionValue;
                // Besides the client code and group id, the body carries the configured local
                // app-server port and fixed app name and version strings.
                restRequest.AddBody(new DTOHello()
                {
                    ClientCode = clientCode,
                    ClientGroupId = clientGroupId,
                    AppName = "VelroVelRestClient",
                    AppVersion = "1.0",
                    ClientPort = clientPort
                });

                DTOApiResponse<DTOResponseHello> resp = await restServiceAsync.ExecuteTaskAsync<DTOApiResponse<DTOResponseHello>>(restRequest);

                ClientService clientSvc = new ClientService(OptionManagerIdentifier);
                // A missing response, data object or list turns into null through the ?. chain.
                // The lists are stored before the result check, so a reply with a non-zero
                // result_code still updates local data.
                clientSvc.AddOrUpdateOrRemoveClients(resp?.data?.DTOClients?.ToList());

                ClientGroupService clientGroupSvc = new ClientGroupService(OptionManagerIdentifier);
                clientGroupSvc.RemoveAndInsertAll(resp?.data?.DTOClientGroups?.ToList());

                ClientAssociationService clientAssociationSvc = new ClientAssociationService(OptionManagerIdentifier);
                clientAssociationSvc.RemoveAndInsertAll(resp?.data?.DTOClientAssociations?.ToList());

                // Success needs all three conditions: a reply, result_code 0, and an error_message
                // that is null or empty.
                retVal = (resp != null && resp.result_code == 0 && string.IsNullOrEmpty(resp.error_message));
            }
            catch (Exception ex)
            {
                // A bare throw keeps the original exception and its stack trace intact for the
                // caller, here the timer handler.
                throw;
            }
            return retVal;
        }
    }
}
