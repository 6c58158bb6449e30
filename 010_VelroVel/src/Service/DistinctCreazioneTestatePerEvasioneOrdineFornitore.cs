/*
 * Holds the values for one supplier-order fulfilment grouping: warehouse, supplier, the first
 * order header, its details, and a warehouse-movement header id.
 */
using VelroVel.DTO;
using System.Collections.Generic;

namespace VelroVel.Service
{
    public class DistinctCreazioneTestatePerEvasioneOrdineFornitore
    {
        public int? idMagazzino { get; set; }

        public int? idFornitore { get; set; }

        public DTOOrdineFornitore PrimaTestata { get; set; }

        public List<DTOOrdineFornitoreDettaglio> TotaleDettagli { get; set; }

        public int IdTestataMovimentoMagazzino { get; set; }
    }
}
