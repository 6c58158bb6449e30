
/*
 * Pairs a DTOEvadiBarcodePickingResponse with a DTOFattura in one response object.
 */
namespace VelroVel.DTO
{
    public class DTOEvasioneOrdineClienteFatturaResponseWTestata
    {
        public DTOEvadiBarcodePickingResponse DTOEvadiBarcodePickingResponse { get; set; }
        public DTOFattura DTOFattura { get; set; }
    }
}
