/*
 * Adapts a Newtonsoft.Json JsonSerializer to RestSharp's serializer and deserializer interfaces.
 * The constructor supplies one configured instance, which turns request bodies into JSON text and
 * response content back into typed objects. The static Default property builds a preconfigured
 * instance for callers that register it as a response handler.
 */
using Newtonsoft.Json;
using RestSharp;
using RestSharp.Deserializers;
using RestSharp.Serializers;
using System.IO;

namespace VelroVel.Service.RestClient.Base
{
    public class NewtonsoftJsonSerializer : ISerializer, IDeserializer
    {
        private readonly Newtonsoft.Json.JsonSerializer serializer;

        public NewtonsoftJsonSerializer(Newtonsoft.Json.JsonSerializer serializer)
        {
            this.serializer = serializer;
        }

        /// <summary>
        /// Always reports JSON, and any value assigned to it is discarded, so callers cannot change
        /// the advertised type.
        /// </summary>
        public string ContentType
        {
            get { return "application/json"; }
            set { }
        }

        /// <summary>
        /// DateFormat, Namespace and RootElement only hold whatever is assigned to them; Serialize
        /// and Deserialize here never read them.
        /// </summary>
        public string DateFormat
        {
            get;
            set;
        }

        public string Namespace
        {
            get;
            set;
        }

        public string RootElement
        {
            get;
            set;
        }

        public string Serialize(object obj)
        {
            using (var stringWriter = new StringWriter())
            {
                using (var jsonTextWriter = new JsonTextWriter(stringWriter))
                {
                    serializer.Serialize(jsonTextWriter, obj);

                    return stringWriter.ToString();
                }
            }
        }

        /// <summary>
        /// Reads only the raw response.Content string, so the headers and status code play no part
        /// in the result.
        /// </summary>
        public T Deserialize<T>(IRestResponse response)
        {
            using (var stringReader = new StringReader(response.Content))
            {
                using (var jsonTextReader = new JsonTextReader(stringReader))
                {
                    return serializer.Deserialize<T>(jsonTextReader);
                }
            }
        }

        /// <summary>
        /// Returns a new instance on every access. Its settings skip reference loops instead of
        /// failing, write dates in ISO 8601, use DateTimeZoneHandling.Unspecified and leave null
        /// properties out of the output.
        /// </summary>
        public static NewtonsoftJsonSerializer Default
        {
            get
            {
                return new NewtonsoftJsonSerializer(new Newtonsoft.Json.JsonSerializer
                {
                    ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                    DateFormatHandling = DateFormatHandling.IsoDateFormat,
                    DateTimeZoneHandling = DateTimeZoneHandling.Unspecified,
                    NullValueHandling = NullValueHandling.Ignore,
                });
            }
        }
    }
}
