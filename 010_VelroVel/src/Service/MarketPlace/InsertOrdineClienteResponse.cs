using VelroVel.DTO;
using VelroVel.ORM;
using Newtonsoft.Json;

namespace VelroVel.Service.MarketPlace
{
    /// <summary>
    /// Reply to an order insert. Either value may be null.
    /// </summary>
    public class InsertOrdineClienteResponse
    {
        /// <summary>
        /// Id della testata inserita
        /// </summary>
        public int? Id { get; set; }
        /// <summary>
        /// Id dell'associazione utile per identificare la transazioni successive, solo quando si
        /// inseriscono stati intermedi dell'ordine.
        /// </summary>
        public long? AssociationId { get; set; }
    }
}
