/*
 * Carries a single device count for the tablet licence.
 */
namespace VelroVel.DTO {
    public class DTOLicenzaTablet {
        public int NumDispositivi { get; set; }
    }
}
