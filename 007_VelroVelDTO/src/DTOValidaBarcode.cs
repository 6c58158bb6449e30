using System.Collections.Generic;
using VelroVel.DTO.Documento;

namespace VelroVel.DTO
{
    /// <summary>
    /// I barcode letti da validare per un documento (IdTestata, se già esiste) da parte di un utente.
    /// </summary>
    public class DTOValidaBarcode
    {
        public DTOValidaBarcode()
        {
            ListaBarcodeDaValidare = new List<DTOBarcodeAcquisibile>();
        }

        public int? IdTestata { get; set; }
        public int IdUtente { get; set; }
        public List<DTOBarcodeAcquisibile> ListaBarcodeDaValidare { get; set; }
    }
}
