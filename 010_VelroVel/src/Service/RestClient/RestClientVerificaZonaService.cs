/*
 * Asks an external REST endpoint whether an address falls in a delivery zone. It reduces the JSON
 * reply to a found flag with a zone id, or to an error code with a message. Transport failures
 * give -58, a nonzero status in the body gives -100, and no usable zone gives -200. Each failure
 * is also written to the shared logger, which the constructor creates on first use.
 */
using System;
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using VelroVel.LogNet;
using VelroVel.ORM;
using VelroVel.Service.RestClient.Base;
using VelroVel.Service.RestClient.VerificaZona;
using Newtonsoft.Json;
using RestSharp;

namespace VelroVel.Service.RestClient {
    public class RestClientVerificaZonaService : BaseDALService {
        public RestClientVerificaZonaService(OptionManagerIdentifier optionManagerIdentifier) : base(
            optionManagerIdentifier) {
            // The logger is shared across instances and created only when no other code has set
            // it.
            if (GlobalSettings.Log == null) {
                GlobalSettings.Log = new Logger(@"C:\Sample\RestClientLog\RestClient.log", true);
            }
        }


        public DTORestClientVerificaZonaResponse VerificaZona(string Url, string Token,  string Indirizzo) {
            // The request timeout comes from an option, while the client below sets its own fixed
            // 3000 ms timeout.
            var request = new RestRequest(Url, Method.GET) {RequestFormat = DataFormat.Json, Timeout = OptionManagerService.InvioComande_TimeoutChiamate.OptionValue};

            request.AddOrUpdateParameter("address", Indirizzo, ParameterType.QueryString);
            // The address goes as a query parameter alongside a fixed idType of 2.
            request.AddOrUpdateParameter("idType", 2, ParameterType.QueryString);
            request.AddHeader("Token", Token);

            request.AddHeader("Content-Type", @"application/x-www-form-urlencoded");

            var client = new RestSharp.RestClient(Url);
            client.AddHandler("application/json", NewtonsoftJsonSerializer.Default);
            client.Timeout = 3000;
            var response = client.Execute(request);

            // Covers both network errors and non-success HTTP status. The message falls back to
            // the response body when RestSharp gives no error message.
            if (!response.IsSuccessful) {
                GlobalSettings.Log.Error(String.Format("La chiamata {0} ha dato il seguente errore {1}.",
                    client.BuildUri(request),
                    response.StatusDescription + @" " + (response.ErrorMessage ?? response.Content)));

                return new DTORestClientVerificaZonaResponse() {
                    IsTrovato = false,
                    ErrorMessage =
                        String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request),
                            response.StatusDescription + @" " + (response.ErrorMessage ?? response.Content)),
                    ErrorNumber = -58
                };
            } else {
                var obj = JsonConvert.DeserializeObject<VerificaZonaObj>(response.Content);
                    // A nonzero status in the body is an application-level failure, even on HTTP
                    // success.
                    if (obj.status != 0) {
                    GlobalSettings.Log.Error(obj.message);
                    return new DTORestClientVerificaZonaResponse() {
                        IsTrovato = false,
                        ErrorMessage = obj.message,
                        ErrorNumber = -100
                    };
                } else {

                    // Only the first store entry is ever examined, because every branch inside
                    // returns. Example: with matchedZone 0 and deliveryZones holding ids 7 and 9,
                    // the result is found with zone 7. With matchedZone 0 and no zones, the result
                    // is -200.
                    foreach (var list in obj.data.list)
                    {
                        if (list.matchedZone>0)
                        {
                            return new DTORestClientVerificaZonaResponse()
                            {
                                IsTrovato = true,
                                idZona = list.matchedZone
                            };
                        }

                        if (list.deliveryZones.Count>0)
                        {
                            foreach (var deliveryZone in list.deliveryZones)
                            {

                                return new DTORestClientVerificaZonaResponse()
                                {
                                    IsTrovato = true,
                                    idZona = deliveryZone.id
                                };
                            }
                        }
                        else
                        {
                            return new DTORestClientVerificaZonaResponse()
                            {
                                IsTrovato = false,
                                ErrorMessage = "Nessuna zona trovata",
                                ErrorNumber = -200
                            };
                        }
                        
                    }
                    
                    // Reached only when the list is empty.
                    return new DTORestClientVerificaZonaResponse()
                    {
                        IsTrovato = false,
                        ErrorMessage = "Nessuna zona trovata",
                        ErrorNumber = -200
                    };
                    

                }
            }
        }
        
        
        
    }
}
