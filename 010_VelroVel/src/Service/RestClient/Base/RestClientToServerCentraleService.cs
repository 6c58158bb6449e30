/*
 * Announces this client to the central server with a hello POST and copies the client, group and
 * association lists it returns into local storage. Each call reads the server address, local port
 * and request timeout from options. The request goes through RestSharpBaseServiceAsync with the
 * central-server flag set. The three lists in the reply go to ClientService, ClientGroupService
 * and ClientAssociationService, in that order. A reply with a non-zero result code or an error
 * message yields false, and exceptions, including the one for a missing address, reach the caller
 * unchanged.
 */
using VelroVel.DTO;
using VelroVel.DTO.DTO.EInvoice;
using VelroVel.DTO.RestClient;
using VelroVel.ORM;
using RestSharp;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace VelroVel.Service.RestClient.Base
{
    public class RestClientToServerCentraleService : BaseDALService
    {
        /// <summary>
        /// Creates a fresh OptionManagerService on every access, so each option read below goes
        /// through a new instance.
        /// </summary>
        OptionManagerService _optionManagerService { get { return new OptionManagerService(OptionManagerIdentifier); } }

        public RestClientToServerCentraleService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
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
                // This check runs before any request is built, so an empty address aborts with
                // code _61 and no local data is touched.
                if (string.IsNullOrEmpty(baseUrl))
                    throw new FwkException("Impossibile recuperare l'indirizzo del servre centrale [tabImpostazioni - InvioComande_IndirizzoServerCentrale]", FwkExceptionCode._61);

                RestSharpBaseServiceAsync restServiceAsync = new RestSharpBaseServiceAsync(OptionManagerIdentifier,
                                                                                                   baseUrl, 
                                                                                                   clientCode, 
                                                                                                   string.Empty, 
                                                                                                   true);

                RestRequest restRequest = new RestRequest("/api/ClientHello", Method.POST);
                restRequest.RequestFormat = DataFormat.Json;
                restRequest.Timeout = _optionManagerService.InvioComande_TimeoutChiamate.OptionValue;
                // The configured local app-server port travels in the body alongside the client
                // code and group id, with fixed app name and version values.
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
                // The ?. chain passes null whenever the response, its data or the list is missing.
                // Each list is applied before the result code is checked, so the data in a reply
                // with a non-zero result_code is still stored.
                clientSvc.AddOrUpdateOrRemoveClients(resp?.data?.DTOClients?.ToList());

                ClientGroupService clientGroupSvc = new ClientGroupService(OptionManagerIdentifier);
                clientGroupSvc.RemoveAndInsertAll(resp?.data?.DTOClientGroups?.ToList());

                ClientAssociationService clientAssociationSvc = new ClientAssociationService(OptionManagerIdentifier);
                clientAssociationSvc.RemoveAndInsertAll(resp?.data?.DTOClientAssociations?.ToList());

                // True only for a non-null reply with result_code 0 and no error message; for
                // example, result_code 0 with error_message "x" gives false.
                retVal = (resp != null && resp.result_code == 0 && string.IsNullOrEmpty(resp.error_message));
            }
            catch (Exception ex)
            {
                // Rethrows unchanged and keeps the original stack trace, so callers see the raw
                // exception, not a wrapped one.
                throw;
            }
            return retVal;
        }
    }
}
