/*
 * Carries a currency with its ISO code, rounding step and a list of exchange rates, each rate
 * tying a starting and an ending currency code to the date from which it applies.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOValuta
    {
        public int IdValuta { get; set; }
        public string Valuta { get; set; }
        public string CodiceIso { get; set; }
        public string Descrizione { get; set; }
        public decimal Arrotondamento { get; set; }
        public DateTime? DataAgg { get; set; }
        public List<DTOValutaCambio> Cambi { get; set; }

        public DTOValuta() {
            // Starts empty rather than null, so a currency with no rates still exposes a list.
            Cambi = new List<DTOValutaCambio>();
        }
    }
    public class DTOValutaCambio
    {
        public string ValutaIniziale { get; set; }
        public string ValutaFinale { get; set; }
        public DateTime ValidoDal { get; set; }
        public decimal Cambio { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        public Int64? IdCloud { get; set; }
    }
}
