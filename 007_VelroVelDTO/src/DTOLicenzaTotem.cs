/*
 * Carries a device count and five feature flags for the totem licence; each flag is false unless
 * set.
 */
namespace VelroVel.DTO {
    public class DTOLicenzaTotem {
        public int NumDispositivi { get; set; }
        public bool IsPagamentoPos { get; set; }
        public bool IsCassettoRendiresto { get; set; }
        public bool IsFidelity { get; set; }
        public bool IsBarcodeBilancia { get; set; }
        public bool IsRecuperoOrdine { get; set; }
    }
}
