/*
 * Executes authenticated JSON requests against one API root, obtaining and storing a bearer token.
 * Execute reads a stored token and fetches one from the token endpoint only when none is stored.
 * It then sends the request with an Authorization header and, on a 401, refreshes the token and
 * retries exactly once before deserializing the body. The central-server flag decides where the
 * token is kept: in the InvioComande_TokenServerCentrale option, or on the Client row whose
 * ClientCode equals the destination code. An unsuccessful call or token fetch ends in an
 * FwkException.
 */
using RestSharp;
using System;
using System.Linq;
using System.Net;
using VelroVel.DTO;
using VelroVel.ORM;
using VelroVel.Service.RestClient.Base;

namespace VelroVel.Service.RestClient
{
    public class RestSharpBaseService : BaseDALService
    {
        string _apiRoot { get; set; }
        string _clientCode { get; set; }
        string _clientVersion { get; set; }
        string _clientCodeDestination { get; set; }
        bool _isToServerCentrale { get; set; }
        /// <summary>
        /// Built once per instance on the API root, and shared by token requests and API calls, so
        /// relative paths such as "token" resolve against that root.
        /// </summary>
        private RestSharp.RestClient _restClient {get;} 

        public RestSharpBaseService(OptionManagerIdentifier optionManagerIdentifier, 
                                    string apiRoot,
                                    string clientCode, 
                                    string clientCodeDestination, 
                                    bool isToServerCentrale) : base(optionManagerIdentifier)
        {
            _apiRoot = apiRoot;
            _clientCode = clientCode;
            _clientVersion = "1.0"; // rendere dinamico a piacimento
            _clientCodeDestination = clientCodeDestination;
            _isToServerCentrale = isToServerCentrale;
            _restClient = new RestSharp.RestClient(_apiRoot);
            // Registered so that RestSharp's typed deserialization of application/json uses the
            // Newtonsoft settings, while Execute itself deserializes with JsonConvert defaults.
            _restClient.AddHandler("application/json", NewtonsoftJsonSerializer.Default);
        }

        /// <summary>
        /// Only the option identifier is set here; _restClient and the other settings stay unset.
        /// </summary>
        protected RestSharpBaseService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {

        }

        public T Execute<T>(RestRequest restRequest) where T : new()
        {
            OptionManagerService svc = new OptionManagerService(OptionManagerIdentifier);

            if (restRequest == null)
                throw new FwkException("Il parametro RestRequest non può essere null.", FwkExceptionCode._59);

            string Token = string.Empty;
            Token = GetTokenDB(svc);

            // L'indirizzo e la porta sono contenute all'interno del dato _apiroot
            if (string.IsNullOrEmpty(Token)) // controllo se nel dbLocale, oppure come secondo parametro degli optionVersion, c'è il token altrimenti lo recupero
            {
                // Reached when the stored token is null or empty, for example a Client row that
                // has no token. The fetched token is saved before it is used.
                Token = GetTokenRemoto();
                SetTokenDB(svc, Token);
            }
            
            // AddOrUpdateParameter replaces any existing header, so the retry below sends one
            // Authorization value, not two.
            restRequest.AddOrUpdateParameter("Authorization", string.Format(string.Format("Bearer {0}", Token)), 
                                            ParameterType.HttpHeader);

            IRestResponse restResponse = _restClient.Execute(restRequest);

            // Only an HTTP 401 triggers the single refresh-and-retry. For example, an expired
            // stored token gives 401, a new token is fetched and saved, and the second call's
            // outcome decides the result. A second 401 or any other failure falls through to the
            // throw.
            if (restResponse.IsSuccessful == false
                &&
                restResponse.StatusCode == HttpStatusCode.Unauthorized)
            {
                Token = GetTokenRemoto();
                SetTokenDB(svc, Token);
                restRequest.AddOrUpdateParameter("Authorization", string.Format(string.Format("Bearer {0}", Token)),
                                                ParameterType.HttpHeader);
                restResponse = _restClient.Execute(restRequest);
            }
                        
            // The message carries the full URI and the status description, plus the error message
            // or, when there is none, the body.
            if (!restResponse.IsSuccessful)
                throw new FwkException(string.Format("La chiamata {0} ha dato il seguente errore {1}.",
                                                           _restClient.BuildUri(restRequest), 
                                                           string.Format("{0} {1}", restResponse.StatusDescription, restResponse.ErrorMessage??restResponse.Content)), FwkExceptionCode._58);

            return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(restResponse.Content);
        }

        private void SetTokenDB(OptionManagerService optionManagerService, string token)
        {
            // For the central server the token is written twice: once under an identifier for the
            // current warehouse, and again with a null save level.
            if (_isToServerCentrale)
            {
                optionManagerService.InvioComande_TokenServerCentrale.SetDbValue(token, new OptionManagerIdentifier() { IdMagazzino = OptionManagerService.IdMagazzinoCorrente.OptionValue });

                optionManagerService.InvioComande_TokenServerCentrale.SetDbValue(token, (OptionEntitySaveLevel)null);
                return;
            }

            using (VelroVelModelContext ctxDB = GetVelroVelModelContext())
            {
                // The row is looked up by destination code, and if codes are duplicated only the
                // first match is updated.
                Client client = ctxDB.Client.FirstOrDefault(x => x.ClientCode == _clientCodeDestination);

                if(client != null) // aggiorno il dato in db
                {
                    client.Token = token;
                    client.UpdClientTime = DateTime.Now;
                    client.AppName = "VelroVelRestClient";
                    client.AppVersion = _clientVersion;
                    ctxDB.SaveChanges();
                    return;
                }
                // aggiungo un record in db
                Client newClient = new Client() { Id = Guid.NewGuid(), ClientCode = _clientCodeDestination, Token = token, AddClientTime = DateTime.Now, AppName = "VelroVelRestClient", AppVersion = _clientVersion };
                // With no row yet, a new Client with a fresh Guid and AddClientTime is inserted,
                // so the next GetTokenDB finds it.
                ctxDB.Client.Add(newClient);
                ctxDB.SaveChanges();
            }
        }

        private string GetTokenDB(OptionManagerService optionManagerService)
        {
            // verifico se per il client esiste già un token
            string token = string.Empty;
            // Uses the same store that SetTokenDB chose, so a token written there is read back
            // here; with no matching row the result stays an empty string.
            if (_isToServerCentrale)
            {
                token = optionManagerService.InvioComande_TokenServerCentrale.OptionValue;
            }
            else // si presuppone sia dal punto cassa al server locale
            {
                using (VelroVelModelContext ctxDB = GetVelroVelModelContext())
                {
                    Client client = ctxDB.Client.FirstOrDefault(x => x.ClientCode == _clientCodeDestination);

                    if (client != null)
                        token = client.Token;
                }
            }
            return token;
        }

        public string GetTokenRemoto()
        {
            DTOToken token = GetDTOTokenTask();

            // A missing reply and an empty access_token both end in code _60, and the message's
            // two placeholders are filled with empty strings.
            if (token == null)
                throw new FwkException(string.Format("Non sono riuscito a recuperare il token: la chiamata {0} ha dato il seguente errore {1}.",
                                                                string.Empty,
                                                                string.Empty), FwkExceptionCode._60);

            if (string.IsNullOrEmpty(token.access_token))
                throw new FwkException(string.Format("Non sono riuscito a recuperare il token: la chiamata {0} ha dato il seguente errore {1}.",
                                                                string.Empty,
                                                                string.Empty), FwkExceptionCode._60);
            return token.access_token;
        }

        public DTOToken GetDTOTokenTask()
        {
            // POSTs to "token" under the API root using the OAuth2 password grant. RestSharp sends
            // the parameters as form fields, matching the form-urlencoded Content-Type, with
            // clientId, appName and appVersion added.
            RestRequest request = new RestRequest("token", Method.POST);
            request.Timeout = OptionManagerService.InvioComande_TimeoutChiamate.OptionValue;
            request.RequestFormat = DataFormat.Json;

            request.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            request.AddParameter("grant_type", "password"); // obbligatorio definire che l'autenticazione come basata sul prop/pass
            request.AddParameter("username", "service.user@mail.example"); 
            request.AddParameter("password", "<PASSWORD>");

            // clientId carries this instance's own client code, not the destination code used for
            // the local Client row.
            request.AddParameter("clientId", _clientCode); // in qualche modo, per il salvataggio nel DBLocale io TOKEN, devo identificare con chi faccio autenticazione
            request.AddParameter("appName",  "VelroVelRestClient");
            request.AddParameter("appVersion", _clientVersion);

            IRestResponse restToken = _restClient.Execute(request);

            // A failed token call throws here, with the URI and status, before GetTokenRemoto's
            // own null and empty checks run.
            if (!restToken.IsSuccessful)
                throw new FwkException(string.Format("Non sono riuscito a recuperare il token: la chiamata {0} ha dato il seguente errore {1}.",
                                                                _restClient.BuildUri(request),
                                                                string.Format("{0} {1}",restToken.StatusDescription, restToken.ErrorMessage??restToken.Content)), FwkExceptionCode._60);

            return Newtonsoft.Json.JsonConvert.DeserializeObject<DTOToken>(restToken.Content);
        }
    }
}
