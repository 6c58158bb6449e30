/*
 * Types that the zone-check JSON reply is deserialized into, plus the result type that the
 * zone-check service returns. The reply carries a status, a message and data, whose list holds
 * store entries, each with a matched zone and candidate delivery zones.
 */
using System.Collections.Generic;

namespace VelroVel.Service.RestClient.VerificaZona {
    public class Data {
        /// <summary>
        /// Store entries; the service reads only the first one.
        /// </summary>
        public List<List> list { get; set; }
    }

    public class DeliveryZone {
        public int id { get; set; }
        public string name { get; set; }
        public double shippingPrice { get; set; }
        public double maximumShippingPrice { get; set; }
        public int? freeShippingThreshold { get; set; }
        public int? externalId { get; set; }
        public string createdAt { get; set; }
        public string updatedAt { get; set; }
        public Pivot pivot { get; set; }
    }

    /// <summary>
    /// IsTrovato true means idZona holds the zone. When false, ErrorNumber is -58, -100 or -200 and
    /// ErrorMessage explains the failure.
    /// </summary>
    public class DTORestClientVerificaZonaResponse {
        public bool IsTrovato { get; set; }
        public int idZona { get; set; }
        public int ErrorNumber { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class List {
        public int id { get; set; }
        public string nome { get; set; }
        public string indirizzo { get; set; }
        public string cap { get; set; }
        public string citta { get; set; }
        public string provincia { get; set; }
        public string nazione { get; set; }
        public string telefono { get; set; }
        public string cellulare { get; set; }
        public string descrizione { get; set; }
        public string urlWeb { get; set; }
        public string urlFacebook { get; set; }
        public string coordinateGps { get; set; }
        public SelforderAction selforderAction { get; set; }
        /// <summary>
        /// A value above zero is used directly as the found zone id.
        /// </summary>
        public int matchedZone { get; set; }
        public int status { get; set; }
        /// <summary>
        /// Consulted when matchedZone is not positive; the first zone's id is returned.
        /// </summary>
        public List<DeliveryZone> deliveryZones { get; set; }
    }

    public class Pivot {
        public int store_id { get; set; }
        public int delivery_zone_id { get; set; }
    }

    public class SelforderAction {
        public string azione { get; set; }
        public string catalogId { get; set; }
    }

    public class VerificaZonaObj {
        /// <summary>
        /// Zero means success; any other value makes the service return error -100 with message.
        /// </summary>
        public int status { get; set; }
        public Data data { get; set; }
        public string message { get; set; }
    }
}
