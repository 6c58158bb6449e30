/*
 * Pairs a client id with a destination id, both defaulting to 0.
 */
using VelroVel.DTO;
using Newtonsoft.Json;

namespace VelroVel.Service
{ 
    public class DTOClienteDestinazione
    {
        public int IdCliente { get; set; }

        public int IdDestinazione { get; set; }
    }
}
