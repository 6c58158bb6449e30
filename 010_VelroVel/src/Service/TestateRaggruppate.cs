/*
 * Holds nullable key ids, a required idCausaleDocumento and a list of customer order DTOs that
 * starts empty, so orders can be added without creating it.
 */
using VelroVel.DTO;
using VelroVel.LogNet;
using VelroVel.ORM;

using System.Collections.Generic;
using System.Data.Entity;

namespace VelroVel.Service
{
    class TestateRaggruppate
    {
        public int? idMagazzinoPartenza { get; set; }

        public int? idMagazzinoDestinazione { get; set; }

        public int? idDestinazione { get; set; }

        public int? idCliente { get; set; }

        public int idCausaleDocumento { get; set; }

        public int? idTipoPagamento { get; set; }

        /// <summary>
        /// Starts at -1 rather than 0 until a caller assigns a value.
        /// </summary>
        public int idTestataMovimentoMagazzino { get; set; } = -1;

        public List<DTOOrdineCliente> Ordini { get; set; } = new List<DTOOrdineCliente>();
    }
}
