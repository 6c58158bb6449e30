/*
 * Runs authenticated JSON calls against one remote base URL, getting and keeping a bearer token
 * along the way. ExecuteTaskAsync reads the stored token through GetTokenDB. When none is stored,
 * it fetches one through GetTokenRemoto and GetDTOTokenTaskAsync and saves it with SetTokenDB,
 * then sends the request; a 401 answer triggers one token refresh and one retry. The
 * _isToServerCentrale flag chooses where tokens are kept: in the InvioComande_TokenServerCentrale
 * option, or in the Client row whose ClientCode is the destination code. Each instance is bound to
 * the single base URL given to its public constructor.
 */
using VelroVel.DTO;
using VelroVel.ORM;
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Authenticators;
using System;
using System.Data.Entity;
using VelroVel.Service.RestClient.Base;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace VelroVel.Service.RestClient
{
    public class RestSharpBaseServiceAsync : BaseDALService
    {
        #region External parameters
        private string _apiRoot { get; set; }
        /// <summary>
        /// Sender code, sent as clientId in the token request.
        /// </summary>
        private string _clientCode { get; set; }
        /// <summary>
        /// Set to "1.0" by the public constructor; sent as appVersion in the token request and
        /// stored as AppVersion on Client rows.
        /// </summary>
        private string _clientVersion  { get; set; }
        private string _clientCodeDestination { get; set; }
        /// <summary>
        /// Chooses the token store used by GetTokenDB and SetTokenDB.
        /// </summary>
        private bool _isToServerCentrale { get; set; }
        private RestSharp.RestClient _restClient { get; }
        #endregion
        public RestSharpBaseServiceAsync(OptionManagerIdentifier optionManagerIdentifier, string apiRoot, string clientCode, string clientCodeDestination, bool isToServerCentrale)
                : base(optionManagerIdentifier)
        {
            _apiRoot = apiRoot;
            _clientCode = clientCode;
            _clientVersion = "1.0";
            _clientCodeDestination = clientCodeDestination;
            _isToServerCentrale = isToServerCentrale;
            _restClient = new RestSharp.RestClient(_apiRoot);
            // Registers the Newtonsoft serializer for JSON responses; ExecuteTaskAsync still
            // deserializes the raw Content itself with JsonConvert.
            _restClient.AddHandler("application/json", NewtonsoftJsonSerializer.Default);
        }

        /// <summary>
        /// Sets only the base class; all the connection fields, including _restClient, stay unset.
        /// </summary>
        protected RestSharpBaseServiceAsync(OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {}

        public async Task<T> ExecuteTaskAsync<T>(RestRequest restRequest) where T : new()
        {
            // A fresh OptionManagerService is used to read and write the token options for this
            // call.
            OptionManagerService optionManagerService = new OptionManagerService(OptionManagerIdentifier);

            if (restRequest == null)
            {
                throw new FwkException("Il parametro RestRequest non può essere null.", -59);
            }

            // The token lookup, any remote fetch and the request below all run in that order; a
            // failed token fetch throws -60 before the request is sent.
            string token = string.Empty;
            
            //Verificare se esiste il token sul client database, se sì utilizzalo, altrimenti invia prima una richiesta di autenticazione.
            token = await GetTokenDB(optionManagerService);

            //Se non esiste nel DB, allora effettua la chiamata per ottenerlo.
            if (string.IsNullOrEmpty(token))
            {
                // The token endpoint is reached through the same RestClient, so it lives under the
                // same base URL as the API call.
                token = await GetTokenRemoto();
                await SetTokenDB(optionManagerService, token);
            }

            //Aggiungi il token alla richiesta.
            restRequest.AddOrUpdateParameter("Authorization", string.Format(string.Format("Bearer {0}", token)), ParameterType.HttpHeader);
            // A transport failure also leaves IsSuccessful false, so it skips the retry unless the
            // status is Unauthorized and reaches the -58 check.
            IRestResponse response = await _restClient.ExecuteTaskAsync(restRequest);

            //Se il token non è più valido, ne richiede uno nuovo e ripete la chiamata.
            if (!response.IsSuccessful && response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Only one refresh and retry happen; a second 401 falls through to the failure
                // check below.
                token = await GetTokenRemoto();
                await SetTokenDB(optionManagerService, token);

                //Aggiornamento parametro.
                restRequest.AddOrUpdateParameter("Authorization", string.Format(string.Format("Bearer {0}", token)), ParameterType.HttpHeader);
                // AddOrUpdateParameter replaced the earlier Authorization header, so the retry
                // carries only the new token.
                response = await _restClient.ExecuteTaskAsync(restRequest);
            }

            if (!response.IsSuccessful)
            {
                // The -58 message holds the full request URI, the status description and
                // ErrorMessage, or the response body when ErrorMessage is null.
                throw new FwkException(string.Format("La chiamata {0} ha dato il seguente errore {1}.", this._restClient.BuildUri(restRequest), string.Format("{0} {1}", response.StatusDescription, response.ErrorMessage ?? response.Content)), -58);
            }

            //Se tutto è andato bene...deserializza il json restituendo il tipo T.
            return JsonConvert.DeserializeObject<T>(response.Content);
        }

        /// <summary>
        /// Saves the token either in the central-server option or as an insert-or-update on the
        /// Client row for the destination code.
        /// </summary>
        private async Task SetTokenDB(OptionManagerService optionManagerService, string token)
        {
            if (_isToServerCentrale)
            {
                // The option is written twice, once for the current store's identifier and once
                // with a null OptionEntitySaveLevel; what each write affects is decided by
                // SetDbValue.
                optionManagerService.InvioComande_TokenServerCentrale.SetDbValue(token, new OptionManagerIdentifier { IdMagazzino = this.OptionManagerService.IdMagazzinoCorrente.OptionValue });
                optionManagerService.InvioComande_TokenServerCentrale.SetDbValue(token, (OptionEntitySaveLevel)null);
            }
            else
            {
                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    // The row is matched on ClientCode alone, with no group filter; the first
                    // match is used.
                    Client client = await context.Client.FirstOrDefaultAsync(x => x.ClientCode == _clientCodeDestination);
                    if (client != null)
                    {
                        client.Token = token;
                        // An existing row gets UpdClientTime; a new row below gets AddClientTime
                        // and a new Guid as Id.
                        client.UpdClientTime = DateTime.Now;
                        client.AppName = "VelroVelRestClient";
                        client.AppVersion = _clientVersion;
                        await context.SaveChangesAsync();
                    }
                    else
                    {
                        Client client2 = new Client
                        {
                            Id = Guid.NewGuid(),
                            ClientCode = _clientCodeDestination,
                            Token = token,
                            AddClientTime = DateTime.Now,
                            AppName = "VelroVelRestClient",
                            AppVersion = _clientVersion,
                        };

                        context.Client.Add(client2);
                        await context.SaveChangesAsync();
                    }
                }
            }
        }

        /// <summary>
        /// Returns string.Empty when no row matches; a row whose Token is null also yields a value
        /// that the caller's IsNullOrEmpty treats as missing.
        /// </summary>
        private async Task<string> GetTokenDB(OptionManagerService optionManagerService)
        {
            string token = string.Empty;

            if (_isToServerCentrale)
            {
                token = optionManagerService.InvioComande_TokenServerCentrale.OptionValue;
            }
            else
            {
                using (VelroVelModelContext context = GetVelroVelModelContext())
                {
                    Client client = await context.Client.FirstOrDefaultAsync(x => x.ClientCode == _clientCodeDestination);
                    if (client != null)
                    {
                        token = client.Token;
                    }
                }
            }

            return token;
        }

        /// <summary>
        /// Reduces the token response to its access_token, throwing -60 when the response is null
        /// or the token is empty.
        /// </summary>
        public async Task<string> GetTokenRemoto()
        {
            DTOToken dtoToken = await GetDTOTokenTaskAsync();

            if (dtoToken == null)
            {
                throw new FwkException(string.Format("Non sono riuscito a recuperare il token: la chiamata {0} ha dato il seguente errore {1}.", string.Empty, string.Empty), -60);
            }

            if (string.IsNullOrEmpty(dtoToken.access_token))
            {
                throw new FwkException(string.Format("Non sono riuscito a recuperare il token: la chiamata {0} ha dato il seguente errore {1}.", string.Empty, string.Empty), -60);
            }

            return dtoToken.access_token;
        }

        public async Task<DTOToken> GetDTOTokenTaskAsync()
        {
            // "token" is resolved against the base URL given to the constructor.
            RestRequest requestToken = new RestRequest("token", Method.POST)
            {
                Timeout = OptionManagerService.InvioComande_TimeoutChiamate.OptionValue,
                RequestFormat = DataFormat.Json
            };

            // The request is sent as form fields: a password grant plus clientId set to
            // _clientCode, and the appName and appVersion that SetTokenDB also stores.
            requestToken.AddHeader("Content-Type", "application/x-www-form-urlencoded");
            requestToken.AddParameter("grant_type", "password");
            requestToken.AddParameter("username", "<USERNAME>");
            requestToken.AddParameter("password", "<PASSWORD>");
            requestToken.AddParameter("clientId", _clientCode);
            requestToken.AddParameter("appName", "VelroVelRestClient");
            requestToken.AddParameter("appVersion", _clientVersion);

            IRestResponse response = await _restClient.ExecuteTaskAsync(requestToken);

            if (!response.IsSuccessful)
            {
                // A non-success answer throws -60 with the token URI and status, so GetTokenRemoto
                // never sees that response.
                throw new FwkException(string.Format("Non sono riuscito a recuperare il token: la chiamata {0} ha dato il seguente errore {1}.", _restClient.BuildUri(requestToken), string.Format("{0} {1}", response.StatusDescription, response.ErrorMessage ?? response.Content)), -60);
            }

            // The body is read as a DTOToken; GetTokenRemoto checks its access_token.
            return JsonConvert.DeserializeObject<DTOToken>(response.Content);
        }
    }
}
