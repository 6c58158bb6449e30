/*
 * An empty class with no members beyond a parameterless constructor.
 */
namespace VelroVel.DTO {
    public class DTOUpdate {
        public DTOUpdate() {
        }
    }
}
