/*
 * One line of a weighing record. The constructor sets Barcode and NumeroPLU to empty strings and
 * the three amounts to zero, so only AliquotaIva starts null.
 */
namespace VelroVel.DTO {
    public class DTORecuperoPesataItem {
        public DTORecuperoPesataItem() {
            Barcode = "";
            NumeroPLU = "";
            Qta = 0;
            PrezzoUnitario = 0;
            PrezzoVendita = 0;
        }

        public string Barcode { get; set; }
        public string NumeroPLU { get; set; }
        public decimal Qta { get; set; }
        public decimal PrezzoUnitario { get; set; }
        public decimal PrezzoVendita { get; set; }
        public decimal? AliquotaIva { get; set; }

    }
}
