/*
 * Carries one barcode string together with a decimal quantity for it.
 */
namespace VelroVel.DTO
{
    public class DTOBarcodeEvasioneNonInOrdine
    {
        public string Barcode { get; set; }

        public decimal Quantita { get; set; }
    }
}
