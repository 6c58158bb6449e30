/*
 * Posts a contact to a remote JSON API with an Api-Token header and turns every outcome into a
 * response object instead of throwing. Failures carry a negative ErrorNumber: -58 for an
 * unsuccessful HTTP call, -100 for a contact returned with an empty id, -200 for a reply with no
 * contact, and -300 for any exception, including deserialization errors.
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
    public class RestClientContattoActiveCompaignService : BaseDALService
    {
        public RestClientContattoActiveCompaignService(DTO.OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            // The logger is shared process-wide through GlobalSettings; it is created here only
            // when nothing has set it yet, so the first service constructed decides the log file.
            if (GlobalSettings.Log == null)
            {
                GlobalSettings.Log = new Logger(@"C:\SELVARIO\RestClientLog\2RestClient.log", true);
            }
        }

        public DTORestClientContattoActiveCompaignResponse ContattoActiveCompaign(string Url, string Token, DTOContattoActiveCompaignIn contatto)
        {
            //Inizializzazione della richiesta
            var request = new RestRequest(Url, Method.POST);
            request.RequestFormat = DataFormat.Json;

            //Nuovo timeout
            request.Timeout = this.OptionManagerService.InvioComande_TimeoutChiamate.OptionValue;

            request.AddJsonBody(contatto);


            request.AddHeader("Api-Token", Token);

            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");

            //Ribadisco il TSL 1.2 altrimenti le chiamate vanno in timeout
            System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var client = new RestSharp.RestClient(Url);

            client.AddHandler("application/json", Base.NewtonsoftJsonSerializer.Default);

            // Two timeouts are set: the request carries the one from the options, the client this
            // fixed 3000 ms.
            client.Timeout = 3000;

            try
            {
                IRestResponse response = client.Execute(request);

                // Both the logged text and ErrorMessage are built from the URI, the status
                // description and either the transport error or, when that is null, the response
                // body.
                if (!response.IsSuccessful)
                {
                    GlobalSettings.Log.Error(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)));
                    return new DTORestClientContattoActiveCompaignResponse()
                    {
                        okContatto = false,
                        ErrorMessage = String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)),
                        ErrorNumber = -58
                    };
                }

                //Richiede la deserializzazione
                DTOContattoActiveCompaign resultContatto = Newtonsoft.Json.JsonConvert.DeserializeObject<DTOContattoActiveCompaign>(response.Content);

                // An empty Content deserializes to null, so this line throws and the catch turns
                // it into -300.
                if (resultContatto.contact != null)
                {
                    // Only an exact empty string counts as not found; a null id falls to the else
                    // branch and yields okContatto true with a null contattoId.
                    if (resultContatto.contact.id == "")
                    {
                        GlobalSettings.Log.Error("Contatto non trovato: " + resultContatto.contact.firstName + " " + resultContatto.contact.lastName);
                        return new DTORestClientContattoActiveCompaignResponse()
                        {
                            okContatto = false,
                            ErrorMessage = "Contatto non trovato: " + resultContatto.contact.firstName + " " + resultContatto.contact.lastName,
                            ErrorNumber = -100
                        };
                    }
                    else
                    {

                        return new DTORestClientContattoActiveCompaignResponse()
                        {
                            okContatto = true,
                            contattoId = resultContatto.contact.id

                        };

                    }



                }
                else
                {
                    return new DTORestClientContattoActiveCompaignResponse()
                    {
                        okContatto = false,
                        ErrorMessage = "Nessun contatto trovata",
                        ErrorNumber = -200
                    };

                }


            }
            catch (Exception e)
            {
                // The exception is neither logged nor rethrown; only e.Message reaches the caller.
                return new DTORestClientContattoActiveCompaignResponse()
                {
                    okContatto = false,
                    ErrorMessage = e.Message,
                    ErrorNumber = -300
                };

            }

        }

    }
}
