/*
 * Manages currencies in tabValute and their exchange rates in tabValute_Cambi through the base
 * service, mapping rows to DTOValuta and back. Reading a currency also loads every rate in which
 * it is either side. Insert and Update each write the currency and the rates carried in the DTO
 * with a single SaveChanges. AggiornaCambiValute requests rates for pairs of currencies from a web
 * service whose URL and key come from the options, and stores them through Update.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Linq;
using VelroVel.DTO;
using VelroVel.ORM;
using RestSharp;
using Newtonsoft.Json;

namespace VelroVel.Service
{
    public class ValutaService : BaseService<DTOValuta, tabValute, GenericContext>, IValutaService
    {
        /// <summary>
        /// Holds the options that supply the rate service URL and API key.
        /// </summary>
        OptionManagerService _optionManagerService;

        public ValutaService(OptionManagerIdentifier optionManagerIdentifier) : base(optionManagerIdentifier)
        {
            _optionManagerService = new OptionManagerService(optionManagerIdentifier);
        }

        #region Public Method

        public override void FillDBfromDTO(DTOValuta source, tabValute destination)
        {
            destination.idValuta = source.IdValuta;
            destination.Valuta = source.Valuta;
            destination.CodiceISO = source.CodiceIso;
            destination.Descrizione = source.Descrizione;
            destination.Arrotondamento = (double?)source.Arrotondamento;
            destination.DataAgg = source.DataAgg;
        }

        public override bool FillDTOfromDB(tabValute source, DTOValuta destination)
        {
            destination.IdValuta = source.idValuta;
            destination.Valuta = source.Valuta;
            destination.CodiceIso = source.CodiceISO;
            destination.Descrizione = source.Descrizione;
            // A null Arrotondamento reads as 0, so the DTO never holds null here.
            destination.Arrotondamento = (decimal)(source.Arrotondamento ?? 0);
            destination.DataAgg = source.DataAgg;

            // Each call opens its own context, so mapping a list costs one rate query per
            // currency.
            using (VelroVelModelContext context = GetVelroVelModelContext())
            {
                //Recupero eventuali cambi.
                foreach (var cambio in context.tabValute_Cambi.Where(x => x.ValutaIniziale == source.Valuta || x.ValutaFinale == source.Valuta).OrderBy(x => x.DataValidoDal))
                {
                    // Rates are appended in DataValidoDal order; the DTO's Cambi list must already
                    // exist.
                    destination.Cambi.Add(new DTOValutaCambio()
                    {
                        ValutaIniziale = cambio.ValutaIniziale,
                        ValutaFinale = cambio.ValutaFinale,
                        Cambio = cambio.Cambio,
                        ValidoDal = cambio.DataValidoDal,
                        DataAgg = cambio.DataAgg,
                        DataCreaz = cambio.DataCreaz,
                        IdCloud = cambio.IdCloud
                    });
                }
            }

            return true;
        }

        public List<DTOValuta> GetAll()
        {
            return GetByCondition(null);
        }

        public DTOValuta GetById(int id)
        {
            return GetByCondition(x => x.idValuta == id).FirstOrDefault();
        }

        public int? Insert(DTOValuta dtoEntity)
        {
            int? key = null;

            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                tabValute newValuta = new tabValute();
                context.tabValute.Add(newValuta);
                // The id comes from context.GetNewId and is written back to the DTO before
                // FillDBfromDTO, so both the row and the caller see the new key.
                key = context.GetNewId("dbo", "tabValute", "IdValuta");
                dtoEntity.IdValuta = key.Value;

                FillDBfromDTO(dtoEntity, newValuta);

                // Every rate in the DTO is added as a new row and saved together with the currency
                // by the single SaveChanges.
                foreach (var c in dtoEntity.Cambi)
                {
                    tabValute_Cambi cambio = new tabValute_Cambi()
                    {
                        Cambio = c.Cambio,
                        DataAgg = c.DataAgg,
                        DataCreaz = c.DataCreaz,
                        DataValidoDal = c.ValidoDal,
                        ValutaFinale = c.ValutaFinale,
                        ValutaIniziale = c.ValutaIniziale
                    };
                    context.tabValute_Cambi.Add(cambio);
                }
                context.SaveChanges();
            }

            return key;
        }

        public void Update(DTOValuta dtoEntity)
        {
            AnnotationValidation(dtoEntity);

            using (var context = GetVelroVelModelContext())
            {
                // A fresh entity is filled from the DTO, and AddOrUpdate decides between insert
                // and update by key, so the DTO must carry the right IdValuta.
                tabValute valuta = new tabValute();
                FillDBfromDTO(dtoEntity, valuta);
                context.tabValute.AddOrUpdate(valuta);

                foreach (var c in dtoEntity.Cambi)
                {
                    tabValute_Cambi cambio = new tabValute_Cambi()
                    {
                        Cambio = c.Cambio,
                        DataAgg = c.DataAgg,
                        DataCreaz = c.DataCreaz,
                        DataValidoDal = c.ValidoDal,
                        ValutaFinale = c.ValutaFinale,
                        ValutaIniziale = c.ValutaIniziale,
                        IdCloud = c.IdCloud
                    };
                    // Rates are upserted too; rates present in the database but absent from the
                    // DTO are left as they are.
                    context.tabValute_Cambi.AddOrUpdate(cambio);
                }
                context.SaveChanges();
            }
        }

        public void AggiornaCambiValute()
        {
            string urlWebService = _optionManagerService.AggiornaCambiValuteApiUrlWebServices.OptionValue;
            string apiKey = _optionManagerService.AggiornaCambiValuteApiKeyWebServices.OptionValue;

            // An empty API key disables the update silently; the URL itself is not checked.
            if (string.IsNullOrEmpty(apiKey))
                return;

            RestSharp.RestClient client = new RestSharp.RestClient(urlWebService);

            //Recupero tutte le valute con codice iso valorizzato.
            List<DTOValuta> valute = GetByCondition(x => x.CodiceISO != "");

            // A second, independent list serves as the destinations, so removing from it does not
            // disturb the loop over valute.
            List<DTOValuta> valuteDest = GetByCondition(x => x.CodiceISO != "");
            foreach (var valuta in valute)
            {
                // Starting from an empty Cambi means Update only writes the rates fetched in this
                // run.
                valuta.Cambi = new List<DTOValutaCambio>();
                if (string.IsNullOrEmpty(valuta.CodiceIso))
                {
                    GlobalSettings.Log.Error("Procedura AggiornaCambiValute - Valuta " + valuta.Valuta + " (" + valuta.Descrizione + " non presenta un codice ISO e verrà ignorata.");
                    continue;
                }
                if (valuta.CodiceIso.Length != 3)
                {
                    GlobalSettings.Log.Error("Procedura AggiornaCambiValute - Valuta " + valuta.Valuta + " (" + valuta.Descrizione + ", codice ISO " + valuta.CodiceIso + " non presenta un codice ISO valido (lunghezza diversa da tre caratteri) è verrà ignorata.");
                    continue;
                }

                foreach (var valutaDest in valuteDest)
                {
                    // No request is made for a currency against itself.
                    if (valuta.CodiceIso == valutaDest.CodiceIso)
                        continue;
                    // One request asks for both directions: for EUR and USD the query is
                    // q=EUR_USD,USD_EUR, so each pair needs only one call.
                    RestRequest request = new RestRequest("api/v7/convert?q=" + valuta.CodiceIso + "_" + valutaDest.CodiceIso + "," + valutaDest.CodiceIso + "_" + valuta.CodiceIso + "&compact=ultra&apiKey=" + apiKey, Method.GET);

                    var stringChanges = client.Execute<string>(request).Data;
                    // Taken once per response; ValidoDal keeps only its date part.
                    var dateChange = System.DateTime.Now;

                    var cambio = JsonConvert.DeserializeObject<Cambio>(stringChanges);
                    if (cambio.Cambi != null)
                    {
                        foreach (var c in cambio.Cambi)
                        {
                            // Splitting a key such as "EUR_USD" on '_' gives the starting and
                            // ending ISO codes. These are mapped back to the internal Valuta
                            // codes, and an unknown code gives null.
                            var sValutaDest = c.Key.Split('_');
                            valuta.Cambi.Add(new DTOValutaCambio()
                            {
                                Cambio = (decimal)c.Value,
                                ValutaIniziale = valute.Where(x => x.CodiceIso == sValutaDest[0]).Select(x => x.Valuta).FirstOrDefault(),
                                ValutaFinale = valute.Where(x => x.CodiceIso == sValutaDest[1]).Select(x => x.Valuta).FirstOrDefault(),
                                ValidoDal = dateChange.Date,
                                DataCreaz = dateChange,
                                DataAgg = dateChange
                            });
                        }
                    }
                }
                // Saves the currency with the rates collected for it in this run.
                Update(valuta);
                // Dropping this currency from the destinations means later currencies skip it. If
                // valute come as EUR, USD, GBP, then EUR fetches EUR–USD and EUR–GBP, USD fetches
                // only USD–GBP, and GBP fetches nothing.
                valuteDest.Remove(valuteDest.Where(x => x.CodiceIso == valuta.CodiceIso).FirstOrDefault());
            }
        }
        #endregion

        #region Classi di supporto

        /// <summary>
        /// Target for the rate response, whose property names are not known in advance.
        /// </summary>
        class Cambio
        {
            /// <summary>
            /// JsonExtensionData gathers every property of the JSON object into Cambi, keyed by
            /// pair.
            /// </summary>
            [Newtonsoft.Json.JsonExtensionData]
            public IDictionary<string, Newtonsoft.Json.Linq.JToken> Cambi;
        }

        #endregion
    }
}
