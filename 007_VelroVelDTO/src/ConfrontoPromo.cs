/*
 * Holds a promotion header id, detail id and quantity, plus references to the header and detail
 * they came from. Equality ignores both references and compares only the two ids and the quantity.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.DTO
{
    public class ConfrontoPromo
    {
        public int idTestataPromo { get; set; }
        public string idDettaglioPromo { get; set; }
        public double QtaDettaglioPromo { get; set; }
        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            var p = (ConfrontoPromo)obj;
            // Quantities match within 0.000001, so 2.0 and 2.0000005 are equal while 2.0 and
            // 2.00001 are not.
            return (p.idTestataPromo == idTestataPromo) && (p.idDettaglioPromo == idDettaglioPromo) && (Math.Abs(p.QtaDettaglioPromo - QtaDettaglioPromo) <= 0.000001);
        }

        public DTOOffertaPromozioneDettaglio DettaglioDiRiferimento { get; set; }
        public DTOOffertaPromozione TestataDiRiferimento { get; set; }
    }
}
