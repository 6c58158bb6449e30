/*
 * Reports production availability for one delivery time at a named production center: current
 * delivery and dish counts beside their maxima, plus a blocked flag. Unlike DTOCaricoCDP, every
 * number here is non-nullable and defaults to zero.
 */
using System;

namespace VelroVel.DTO.CentriProduzione
{
    public class DTODisponibilitaProduzione
    {
        public DateTime OraConsegna { get; set; }


        public String NomeCdp { get; set; }

        public Boolean IsCdpPredefinito { get; set; }

        public Int32 IntervalloDiProduzione { get; set; }

        public Int32 ConteggioConsegne { get; set; }

        public Int32 MaxConsegne { get; set; }


        public Int32 ConteggioPietanze { get; set; }

        public Int32 MaxPietanze { get; set; }

        public Boolean IsFasciaBloccata { get; set; }
    }
}
