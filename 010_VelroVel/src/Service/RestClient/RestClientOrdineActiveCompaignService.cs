/*
 * Posts an order (deal) to a remote JSON API with an Api-Token header and reports the result in a
 * response object rather than by exception. The error codes match the contact call: -58
 * unsuccessful HTTP call, -100 deal returned with an empty id, -200 reply without a deal, -300 any
 * exception. Success sets only okOrdine; no deal id is passed back.
 */
using System;
using RestSharp;
using VelroVel.ORM;
using System.Net;
using VelroVel.LogNet;
using VelroVel.DTO;
using System.Data.Entity;

namespace VelroVel.Service.RestClient
{
    public class RestClientOrdineActiveCompaignService : BaseDALService
    {
        public RestClientOrdineActiveCompaignService(DTO.OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            if (GlobalSettings.Log == null)
            {
                // Created only when no other code has set the shared logger, so the first service
                // constructed picks the log file.
                GlobalSettings.Log = new Logger(@"C:\SELVARIO\RestClientLog\2RestClient.log", true);
            }
        }

        public DTORestClientOrdineActiveCompaignResponse OrdineActiveCompaign(string Url, string Token, DTOOrdineActiveCompaign ordine)
        {
            //Inizializzazione della richiesta
            var request = new RestRequest(Url, Method.POST);
            request.RequestFormat = DataFormat.Json;

            //Nuovo timeout
            request.Timeout = this.OptionManagerService.InvioComande_TimeoutChiamate.OptionValue;

            // The same DTO type is used for the outgoing body and for parsing the reply.
            request.AddJsonBody(ordine);

            request.AddHeader("Api-Token", Token);

            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            //Ribadisco il TSL 1.2 altrimenti le chiamate vanno in timeout
            System.Net.ServicePointManager.SecurityProtocol =  SecurityProtocolType.Tls12;
            var client = new RestSharp.RestClient(Url);

            client.AddHandler("application/json", Base.NewtonsoftJsonSerializer.Default);

            // This fixed 3000 ms client timeout is set alongside the option-driven request timeout
            // above.
            client.Timeout = 3000;

           try
            {
                IRestResponse response = client.Execute(request);

                // The logged text and ErrorMessage are built from the same URI, status and
                // error-or-body string.
                if (!response.IsSuccessful)
                {
                    GlobalSettings.Log.Error(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)));
                    return new DTORestClientOrdineActiveCompaignResponse()
                    {
                        okOrdine = false,
                        ErrorMessage = String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)),
                        ErrorNumber = -58
                    };
                }

                //Richiede la deserializzazione
                DTOOrdineActiveCompaign resultOrdine = Newtonsoft.Json.JsonConvert.DeserializeObject<DTOOrdineActiveCompaign>(response.Content);

                // If the body is empty, deserialization yields null and this line throws, which
                // the catch reports as -300.
                if (resultOrdine.deal != null)
                {
                    // A null id is not equal to the empty string, so it falls to the else branch
                    // and counts as success.
                    if (resultOrdine.deal.id == "")
                    {
                        GlobalSettings.Log.Error("Ordine non inserito: " + resultOrdine.deal.title);
                        return new DTORestClientOrdineActiveCompaignResponse()
                        {
                            okOrdine = false,
                            ErrorMessage = "Ordine non inserito: " + resultOrdine.deal.title,
                            ErrorNumber = -100
                        };
                    }
                    else
                    {

                        return new DTORestClientOrdineActiveCompaignResponse()
                        {
                            okOrdine = true
                           
                        };

                    }



                }
                else
                {
                    return new DTORestClientOrdineActiveCompaignResponse()
                    {
                        okOrdine = false,
                        ErrorMessage = "Nessun ordine inserito",
                        ErrorNumber = -200
                    };

                }


            }
            catch (Exception e)
            {
                // The exception is neither logged nor rethrown; only its message reaches the
                // caller.
                return new DTORestClientOrdineActiveCompaignResponse()
                {
                    okOrdine = false,
                    ErrorMessage = e.Message,
                    ErrorNumber = -300
                };

            }

        }

    }
}
