/*
 * Pairs a barcode with a product record; the constructor creates that record, so it starts
 * non-null.
 */
namespace VelroVel.DTO {
    public class DTOProdottoEvasioneBarcode {

        public DTOProdottoEvasioneBarcode() {
            DtoProdottoEvasione = new DTOProdottoEvasione();
        }
        public string Barcode { get; set; }

        public DTOProdottoEvasione DtoProdottoEvasione { get; set; }


    }
}
