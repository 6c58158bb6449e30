/*
 * Restaurant, customer and basket lines of a JustEat order. Nothing here reads their fields one by
 * one: each keeps every JSON field it receives, so an order logged as JSON keeps them too.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VelroVel.JustEat
{
    public class Restaurant
    {
        [JsonExtensionData]
        public IDictionary<string, JToken> Dati { get; set; }
    }

    public class Customer
    {
        [JsonExtensionData]
        public IDictionary<string, JToken> Dati { get; set; }
    }

    public class GroupedBasketItem
    {
        [JsonExtensionData]
        public IDictionary<string, JToken> Dati { get; set; }
    }
}
