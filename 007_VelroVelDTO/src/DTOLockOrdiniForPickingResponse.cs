/*
 * Returns items and customer orders together. The constructor creates both lists, so an unfilled
 * response carries empty lists rather than null.
 */
using System.Collections.Generic;

namespace VelroVel.DTO {
    public class DTOLockOrdiniForPickingResponse {
        public List<DTOArticolo> Articoli { get; set; }
        public List<DTOOrdineCliente> Ordini { get; set; }

        public DTOLockOrdiniForPickingResponse() {
            Articoli = new List<DTOArticolo>();
            Ordini = new List<DTOOrdineCliente>();
        }



    }
}
