/*
 * Describes the JSON reply of the zone check. It holds a validity flag and error text, the
 * resolved address with its coordinates, the candidate zones with their match and KML flags, and a
 * list of match ids.
 */
using System.Collections.Generic;
namespace VelroVel.Service.RestClient.VerificaZona
{
    public class DTORestClientVerificaZonaZefiroResponse
    {
        public bool isValid { get; set; }
        public string errorMessage { get; set; }
        public ResponseZonaData data { get; set; }
    }

    public class ResponseZonaData
    {
        public string via { get; set; }
        public string citta { get; set; }
        public string provincia { get; set; }
        public string nazione { get; set; }
        public string nazioneSigla { get; set; }
        public string numeroCivico { get; set; }
        public string cap { get; set; }
        public double lat { get; set; }
        /// <summary>
        /// The @ prefix lets the C# keyword long serve as the property name, so it binds to a JSON
        /// field named long.
        /// </summary>
        public double @long { get; set; }
        public string distance { get; set; }
        public ICollection<DatiZona> zone { get; set; }
        public ICollection<int> matchIds { get; set;}      
    }

    public class DatiZona
    {
        public int idZona { get; set; }
        public bool isMatch { get; set; }
        public bool kmlIsValid { get; set; }
        public string descrizione { get; set; }
    }
}
