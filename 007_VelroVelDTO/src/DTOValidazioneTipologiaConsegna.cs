/*
 * Splits delivery types for one order into Valide and Scartate collections; the constructor
 * creates both empty.
 */
using System.Collections.Generic;


namespace VelroVel.DTO {
    public class DTOValidazioneTipologiaConsegna {
        public DTOValidazioneTipologiaConsegna() {
            Valide = new List<DTOTipologiaConsegna>();
            Scartate = new List<DTOTipologiaConsegna>();
        }

        public int idComanda { get; set; }
        public ICollection<DTOTipologiaConsegna> Valide { get; set; }
        public ICollection<DTOTipologiaConsegna> Scartate { get; set; }
    }
}
