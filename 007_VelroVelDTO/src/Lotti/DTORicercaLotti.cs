/*
 * Search filter for batches by date range, article and supplier; every field is non-nullable.
 */
using System;

namespace VelroVel.DTO.Lotti
{
    public class DTORicercaLotti
    {
        public DateTime DataInizio { get; set; }
        public DateTime DataFine { get; set; }
        public int IdArticolo { get; set; }
        public int IdFornitore { get; set; }
    }
}
