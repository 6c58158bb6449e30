/*
 * Holds the values for one customer-order fulfilment grouping: source warehouse, customer,
 * destination warehouse and destination, the first order header, its details, and a
 * warehouse-movement header id.
 */
using VelroVel.DTO;
using System.Collections.Generic;

namespace VelroVel.Service
{
    public class DistinctCreazioneTestatePerEvasioneOrdineCliente
    {
        public int? idMagazzino { get; set; }

        public int? idCliente { get; set; }

        public int idMagazzinoDestinazione { get; set; }

        public int? idDestinazione { get; set; }

        public DTOOrdineCliente PrimaTestata { get; set; }

        public List<DTOOrdineClienteDettaglio> TotaleDettagli { get; set; }

        public int IdTestataMovimentoMagazzino { get; set; }
    }
}
