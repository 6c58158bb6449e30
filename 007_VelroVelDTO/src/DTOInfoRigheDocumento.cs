/*
 * Carries customer and loyalty card ids, a characters-per-line count and barcode structure
 * entries. The list is never created here, so it starts null.
 */
using System.Collections.Generic;

namespace VelroVel.DTO {
    public class DTOInfoRigheDocumento {
        public int idCliente { get; set; }
        public int idFidelity { get; set; }
        public string codiceFidelity { get; set; }

        public int numCaratteriRiga { get; set; }
        public List<DTOStrutturaAcquisizioneBarcode> DTODettagli { get; set; }

    }
}
