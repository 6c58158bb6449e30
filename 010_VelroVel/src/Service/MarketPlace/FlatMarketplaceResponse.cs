/*
 * Carries a list of flat marketplace article DTOs together with a total record count, and has no
 * behaviour.
 */
using System.Collections.Generic;
using System.Linq.Dynamic;
using System.Linq.Expressions;
using VelroVel.DTO;
using VelroVel.ORM;
using Newtonsoft.Json;

namespace VelroVel.Service.MarketPlace
{
    public class FlatMarketplaceResponse
    {
        public List<DTOArticoloFlatMarketplace> DTOArticoloFlatMarketplaces { get; set; }
        public int TotAllRecords { get; set; }
    }
}
