/*
 * Wraps a status code, a message and a payload of text lines.
 */
namespace VelroVel.DTO {
    public class DTORigheDocWebApp {
        public DTORigheDocWebApp() {
        }

        public int status { get; set; }
        public DTORigheWebApp data { get; set; }
        public string message { get; set; }
    }
}
