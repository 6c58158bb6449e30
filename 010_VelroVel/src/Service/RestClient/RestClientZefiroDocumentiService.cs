/*
 * Talks to a remote fidelity-card API over REST and mirrors the cards it returns into the local
 * database. A caller first gets a bearer token from GetToken, then passes it to Bootstrap and to
 * the card calls. Those calls query a card's balance and prizes, confirm a receipt transaction, or
 * refresh a card by code. The balance and refresh calls both end in AggiornaTesseraDaZefiroADB,
 * which inserts or updates the local card row. Bootstrap returns its errors as text; the other
 * public methods report failure by throwing, mostly FwkException with code -999.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using VelroVel.ORM;
using VelroVel.Service.RestClient.Base;
using System.Net;
using VelroVel.LogNet;
using VelroVel.DTO.Zefiro.Fidelity;
using VelroVel.DTO.Zefiro.Base;
using VelroVel.DTO.Zefiro;
using VelroVel.DTO;
using System.Data.Entity;
using VelroVel.Service.Tessera;

namespace VelroVel.Service.RestClient
{
    public class RestClientZefiroDocumentiService : BaseDALService
    {
        /// <summary>
        /// Kept so the private update can build a TesseraService with the same option scope as this
        /// service.
        /// </summary>
        private DTO.OptionManagerIdentifier _optionManagerIdentifier;

        public RestClientZefiroDocumentiService(DTO.OptionManagerIdentifier optionManagerIdentifier)
            : base(optionManagerIdentifier)
        {
            _optionManagerIdentifier = optionManagerIdentifier;
             // The log path is fixed; the logger is created only if no other code has set the
             // shared one.
             if (GlobalSettings.Log == null)
            {
                GlobalSettings.Log = new Logger(@"C:\SELVARIO\RestClientLog\2RestClient.log", true);
            }
                // The protocol is set on ServicePointManager, which affects later connections
                // across the process, so the methods below do not set it again.
                System.Net.ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        /// <summary>
        /// Requests a password-grant token from baseUrl + "/token" and returns only its
        /// access_token, which every other method here takes as its bearer token.
        /// </summary>
        public String GetToken(String baseUrl, String userName, String password, String clientId, String appName, String appVersion, String grantType)
        {
            // Blank appName, appVersion or grantType fall back to defaults, so only the URL,
            // credentials and client id must be supplied.
            if (String.IsNullOrEmpty(appName))
            {
                appName = "VelroVelCloud";
            }
            if (String.IsNullOrEmpty(appVersion))
            {
                appVersion = "1.0";
            }
            if (String.IsNullOrEmpty(grantType))
            {
                grantType = "password";
            }

            var client = new RestSharp.RestClient(baseUrl + "/token");
            var request = new RestRequest(Method.POST);
            request.AddHeader("content-type", "application/x-www-form-urlencoded");
            // The form body is built by plain concatenation in a fixed order, e.g.
            // grant_type=password&username=...&appName=VelroVelCloud&AppVersion=1.0.
            request.AddParameter("application/x-www-form-urlencoded", "grant_type=" + grantType + "&username=" + userName + "&password=" + password + "&clientIdentifier=" + clientId + "&appName=" + appName + "&AppVersion=" + appVersion, ParameterType.RequestBody);

            client.Timeout = 3000;

            try
            {
                IRestResponse response = client.Execute(request);

                if (!response.IsSuccessful)
                {
                    GlobalSettings.Log.Error(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)));

                    throw new FwkException(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)), -999);
                }

                // A transport error message still counts as failure even when the status check
                // passed.
                if (!String.IsNullOrEmpty(response.ErrorMessage))
                {
                    throw new FwkException(response.ErrorMessage, -999);
                }

                DTOToken token = Newtonsoft.Json.JsonConvert.DeserializeObject<DTOToken>(response.Content);

                // A body that deserializes to null makes this throw NullReferenceException, which
                // propagates through the catch.
                return token.access_token;
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Posts the company, an optional language and an optional permission group to
        /// /api/bootstrap and reports the outcome as text. An empty string means HTTP 200; anything
        /// else is the error message. Request exceptions come back as their message instead of
        /// being thrown.
        /// </summary>
        public String Bootstrap(String baseUrl, String validToken, int AziendaIngressoId, String LinguaTagIETF, int GruppoAbilitativoId)
        {
            var client = new RestSharp.RestClient(baseUrl + "/api/bootstrap");
            var request = new RestRequest(Method.POST);
            request.AddHeader("content-type", "application/json");
            request.AddHeader("Authorization", "Bearer " + validToken);

            // The JSON is written by hand: with AziendaIngressoId 5, no language and group 3, the
            // body is {, then \n\t"AziendaIngressoId": 5, then ,\n\t"GruppoAbilitativoId": 3\n,
            // then }.
            string body = "{";
            body += "\n\t\"AziendaIngressoId\": " + AziendaIngressoId.ToString();
            if (!String.IsNullOrEmpty(LinguaTagIETF))
            {
                // The tag is inserted as is, so it must contain no quote characters to keep the
                // body valid JSON.
                body += ",\n\t\"LinguaTagIETF\": \"" + LinguaTagIETF + "\"";
            }
            // A group id of zero or below is left out of the body entirely.
            if (GruppoAbilitativoId>0)
            {
                body += ",\n\t\"GruppoAbilitativoId\": " + GruppoAbilitativoId.ToString() + "\n";
            }
            body += "}";

            request.AddParameter("application/json", body, ParameterType.RequestBody);

            // Unlike the other calls, this one puts a 15000 ms timeout on the request rather than
            // on the client.
            request.Timeout = 15000;

            try
            {
                IRestResponse response = client.Execute(request);
                // Only 200 counts as success; any other status, including other 2xx codes, returns
                // the error text.
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    return "";
                } else
                {
                    GlobalSettings.Log.Error(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)));
                    return String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content));
                }
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }

        /// <summary>
        /// Asks the balance endpoint which prizes the card can redeem for the given receipt lines.
        /// It refreshes the local card from the card data in the reply and returns the prize
        /// article ids as a comma-separated string.
        /// </summary>
        public String GetListaPremiByIdCloudProdottoCS(String baseUrl, String validToken, String codiceTessera, int valutaIdCloud, List<DocumentoDettaglioSaldoFidelityDtoSave> dettagli, int msTimeoutRequest = 5000)
        {
            SaldoFidelityConScontrinoInputDto tInput = new SaldoFidelityConScontrinoInputDto();
            tInput.CodiceTesseraFidelity = codiceTessera;
            if (tInput.ScontrinoDtoSave == null)
            {
                tInput.ScontrinoDtoSave = new DocumentoSaldoFidelityDtoSave();
            }
            DocumentoSaldoFidelityDtoSave tScontrino = tInput.ScontrinoDtoSave;
            tScontrino.ValutaId = valutaIdCloud;
            if (tScontrino.DocumentoDettagliDtoSave == null)
            {
                tScontrino.DocumentoDettagliDtoSave = new List<DocumentoDettaglioSaldoFidelityDtoSave>();
            }
            // The list just created is replaced by the result of JSonClone on the caller's lines.
            tScontrino.DocumentoDettagliDtoSave = VelroVel.DTO.CloneExtensions.JSonClone(dettagli);


            var client = new RestSharp.RestClient(baseUrl + "/api/Fidelities/SaldoTessera/Scontrino");
            var request = new RestRequest(Method.GET);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", "Bearer " + validToken);

            // The whole input is sent as JSON in a "data" header of the GET request, not in a
            // body.
            request.AddHeader("data", Newtonsoft.Json.JsonConvert.SerializeObject(tInput));


            client.Timeout = msTimeoutRequest;

            try
            {
                IRestResponse response = client.Execute(request);

                if (!response.IsSuccessful)
                {
                    GlobalSettings.Log.Error(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)));

                    throw new FwkException(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)), -999);
                }

                if (!String.IsNullOrEmpty(response.ErrorMessage))
                {
                    throw new FwkException(response.ErrorMessage, -999);
                }

                //Richiede la deserializzazione
                SaldoFidelityScontrinoResponse bResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<SaldoFidelityScontrinoResponse>(response.Content);
                // If the reply or its data is null, this throws NullReferenceException, which
                // escapes through the catch.
                FidelityDto tessera = bResponse.data.FidelityDto;

                // The local card is updated before the prize list is built, so a failure in the
                // database step means no prizes are returned.
                AggiornaTesseraDaZefiroADB(tessera);

                String premi = "";
                foreach (var tPremio in bResponse.data.PremiDto)
                {
                    // A prize whose article id is null contributes -1; for ids 12, null and 7 the
                    // loop builds "12,-1,7,".
                    premi += (tPremio.ArticoloPremioDto.Id ?? -1).ToString() + ",";
                }
                // Strips the trailing comma, giving "12,-1,7"; with no prizes the result stays an
                // empty string.
                if (premi.Length>0)
                {
                    premi = premi.Substring(0, premi.Length - 1);
                }


                return premi;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Confirms a receipt transaction for a card, sending the receipt guid, its lines and the
        /// prize article ids being redeemed. It returns true on success and otherwise throws. A
        /// reply with any ids in PremiNonRiscossiIds is also treated as an error with code -999.
        /// </summary>
        public Boolean ConfermaTransazioneScontrino(String baseZefiroUrl, String sToken, String codiceTessera, String guidScontrino, int valutaIdCloud, List<DocumentoDettaglioSaldoFidelityDtoSave> listaDett, List<int> ArticoliPremioId, int msTimeoutRequest = 5000)
        {
            ConfermaTransazioneFidelityConScontrinoDtoSave FidInput = new ConfermaTransazioneFidelityConScontrinoDtoSave
            {
                GuidDocumento = guidScontrino,
                CodiceTesseraFidelity = codiceTessera,
                ArticoliPremioIds = VelroVel.DTO.CloneExtensions.JSonClone(ArticoliPremioId)
            };

            if (FidInput.ScontrinoDtoSave == null)
            {
                FidInput.ScontrinoDtoSave = new DocumentoSaldoFidelityDtoSave();
            }
            DocumentoSaldoFidelityDtoSave tScontrino = FidInput.ScontrinoDtoSave;
            tScontrino.ValutaId = valutaIdCloud;
            if (tScontrino.DocumentoDettagliDtoSave == null)
            {
                tScontrino.DocumentoDettagliDtoSave = new List<DocumentoDettaglioSaldoFidelityDtoSave>();
            }
            // As in the balance call, the detail list ends up as JSonClone of listaDett, replacing
            // the one made after the null check.
            tScontrino.DocumentoDettagliDtoSave = VelroVel.DTO.CloneExtensions.JSonClone(listaDett);


            var client = new RestSharp.RestClient(baseZefiroUrl + "/api/Fidelities/ConfermaTransazione/Scontrino");
            //Nuovo timeout
            client.Timeout = msTimeoutRequest;

            var request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", "Bearer " + sToken);
            request.AddParameter("application/json", Newtonsoft.Json.JsonConvert.SerializeObject(FidInput), ParameterType.RequestBody);

            try
            {
                IRestResponse response = client.Execute(request);

                if (!response.IsSuccessful)
                {
                    GlobalSettings.Log.Error(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)));

                    throw new FwkException(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)), -999);
                }

                if (!String.IsNullOrEmpty(response.ErrorMessage))
                {
                    throw new FwkException(response.ErrorMessage, -999);
                }


                ConfermaTransazioneFidelityOutputObjectDtoResponse aConfermaTransazioneFidelityOutputObjectDtoResponse = Newtonsoft.Json.JsonConvert.DeserializeObject<ConfermaTransazioneFidelityOutputObjectDtoResponse>(response.Content);

                // A null or empty PremiNonRiscossiIds is success; any entry is logged and aborts
                // with -999 and a message asking to remove the prize.
                if (aConfermaTransazioneFidelityOutputObjectDtoResponse.data.PremiNonRiscossiIds!=null && aConfermaTransazioneFidelityOutputObjectDtoResponse.data.PremiNonRiscossiIds.Count>0)
                {
                    String error = "Attenzione: il premio fidelity è già stato riscosso.Rimuovere il premio.";
                    GlobalSettings.Log.Error(error);
                    throw new FwkException("Attenzione: il premio fidelity è già stato riscosso. Rimuovere il premio.", -999);
                }

                return true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Fetches a card by code from the cards endpoint and inserts or updates it in the local
        /// database. Returns true when the local row id is positive. A code that matches no card
        /// raises a plain Exception rather than FwkException.
        /// </summary>
        public Boolean UpdateFidelityFromZefiro(String baseUrl, String validToken, String codiceTessera, int msTimeoutRequest=5000)
        {
            // The filter is URL-encoded by hand: for code ABC the query becomes
            // ?%24filter=Codice%20EqualTo%20('ABC'), i.e. $filter=Codice EqualTo ('ABC'), and the
            // code itself is inserted as given.
            String filter = "?%24filter=Codice%20EqualTo%20('" + codiceTessera + "')";
            var client = new RestSharp.RestClient(baseUrl + "/api/Fidelities" + filter);

            var request = new RestRequest(Method.GET);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", "Bearer " + validToken);

            client.Timeout = msTimeoutRequest;

            try
            {
                IRestResponse response = client.Execute(request);

                if (!response.IsSuccessful)
                {
                    GlobalSettings.Log.Error(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)));

                    throw new FwkException(String.Format("La chiamata {0} ha dato il seguente errore {1}.", client.BuildUri(request), response.StatusDescription + " " + (response.ErrorMessage ?? response.Content)), -999);
                }

                if (!String.IsNullOrEmpty(response.ErrorMessage))
                {
                    throw new FwkException(response.ErrorMessage, -999);
                }

                //Richiede la deserializzazione
                QueryResultDtoOfFidelityDto aQueryResultDtoOfFidelityDto = Newtonsoft.Json.JsonConvert.DeserializeObject<QueryResultDtoOfFidelityDto>(response.Content);
                // Only the first card is used if several come back.
                var tessera = aQueryResultDtoOfFidelityDto.data.Items.FirstOrDefault();

                if (tessera==null )
                {
                    throw new Exception("La tessera con codice "+ codiceTessera +" non esiste. Procedura interrotta.");
                }
                else
                {
                    // AggiornaTesseraDaZefiroADB returns the local ID from the insert or update,
                    // so true means a row id above zero.
                    return (AggiornaTesseraDaZefiroADB(tessera) > 0);
                }
                    

            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Writes one remote card into tabFidelity_Tessere through TesseraService, matching an
        /// existing row by cloud id or by code, and returns the local row id. The owning customer
        /// is found by comparing the card's SoggettoId with tabClienti.IdCloud.
        /// </summary>
        private int AggiornaTesseraDaZefiroADB(FidelityDto zefiroFidelity)
        {
            using (VelroVelModelContext ctx = this.GetVelroVelModelContext())
            {
                TesseraService service = new TesseraService(_optionManagerIdentifier);

                 // Stays -1 when the card has no subject or no local customer has that cloud id.
                 int Codice_ClienteClou = -1;

                // SoggettoId is nullable; a null value compares false here, so the customer lookup
                // is skipped.
                if (zefiroFidelity.SoggettoId>0)
                {
                    var qCliente = ctx.tabClienti.Where(x => x.IdCloud == zefiroFidelity.SoggettoId.Value).FirstOrDefault();

                    if (qCliente!= null)
                    {
                        Codice_ClienteClou = qCliente.IdCLiente;
                    }
                }

                // A row matches on either key, so a card whose code exists locally is updated
                // rather than duplicated; with several matches only the first is touched.
                var q = ctx.tabFidelity_Tessere.Where(x => x.IdCloud == zefiroFidelity.Id || x.CodiceTessera == zefiroFidelity.Codice).FirstOrDefault();

                // With no match a new row is inserted. Otherwise the update takes each date from
                // the remote card, then the stored row, then the insert defaults, and copies
                // IsAttiva from the remote card.
                if (q == null)
                {
                    //La aggiungo

                    int  ModelloTesseraId = -1; //non dobbiamo dare questa informazione al tablet
                    // The new key comes from ctx.GetNewId on the ID column and is passed
                    // explicitly to Insert.
                    int newId = ctx.GetNewId("dbo", "tabFidelity_Tessere", "ID");

                    // New rows are always active; missing activation and deactivation dates
                    // default to now and EntityHelpers.MaximumDate.
                    service.Insert(new DTOTessera
                    {
                        Id = newId,
                        AttivaDal = zefiroFidelity.DataAttivazione ?? DateTime.Now,
                        CodiceTessera = zefiroFidelity.Codice,
                        DataAgg = DateTime.Now,
                        DataCreaz = DateTime.Now,
                        DisattivaDal = zefiroFidelity.DataDisattivazione ?? EntityHelpers.MaximumDate,
                        IdCliente = Codice_ClienteClou,
                        IsAttiva = true,
                        IdModelloTessera = ModelloTesseraId
                    });

                    return newId;
                }
                else
                {
                    //La aggiono senza aggiornare il punto
                    service.Update(new DTOTessera
                    {
                        Id = q.ID,
                        AttivaDal = zefiroFidelity.DataAttivazione ?? q.DataAttivazione ?? DateTime.Now,
                        CodiceTessera = zefiroFidelity.Codice,
                        DataAgg = DateTime.Now,
                        DisattivaDal = zefiroFidelity.DataDisattivazione ?? q.DataDisattivazione ?? EntityHelpers.MaximumDate,
                        IsAttiva = zefiroFidelity.IsAttiva,
                        IdCliente = Codice_ClienteClou
                    });

                    // The existing row's ID is returned, which UpdateFidelityFromZefiro tests for
                    // being above zero.
                    return q.ID;
                }

            }
        }
    }
}
