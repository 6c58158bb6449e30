/*
 * Carries two lists of int keys, for selected orders and created movements; the constructor makes
 * both empty rather than null until a setter replaces them.
 */
using System.Collections.Generic;

namespace VelroVel.DTO.OrdineFornitore
{
    public class DTORipristinaEvasioneDaPicking
    {
        public DTORipristinaEvasioneDaPicking()
        {
            ChiaviOrdiniSelezionati = new List<int>();
            ChiaviMovimentiCreati = new List<int>();
        }

        public List<int> ChiaviOrdiniSelezionati { get; set; }
        public List<int> ChiaviMovimentiCreati { get; set;}
    }

}
