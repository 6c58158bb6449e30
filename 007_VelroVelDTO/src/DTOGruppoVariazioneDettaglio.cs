/*
 * One row of a variation group: it ties IdGruppoVariazione to IdVariazione with an inclusion flag
 * and a sort position.
 */
namespace VelroVel.DTO {
    public class DTOGruppoVariazioneDettaglio {
        public DTOGruppoVariazioneDettaglio() {
        }

        public int Id { get; set; }
        public int IdGruppoVariazione { get; set; }
        public int IdVariazione { get; set; }
        public bool IsInclusa { get; set; }
        public int Ordine { get; set; }
    }
}
