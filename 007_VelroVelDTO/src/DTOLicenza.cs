/*
 * One licence entry: position, application, module, sub-module, an active flag and notes.
 */
namespace VelroVel.DTO
{
    public class DTOLicenza
    {
        public int Posizione { get; set; }
        public string Applicazione { get; set; }
        public string Modulo { get; set; } 
        public string SottoModulo { get; set; }

        public bool Attivo { get; set; }
        public string Note { get; set; }
    }
}
