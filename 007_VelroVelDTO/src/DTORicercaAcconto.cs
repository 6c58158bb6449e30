/*
 * Filters for a deposit search, any of which can be null.
 */
using System;

namespace VelroVel.DTO
{
    public class DTORicercaAcconto
    {
        public int? IdCliente { get; set; }
        public DateTime? DataInizio { get; set; }
        public DateTime? DataFine { get; set; }
    }
}
