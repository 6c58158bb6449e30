/*
 * Holds a list of text lines; the constructor leaves it null.
 */
using System.Collections.Generic;

namespace VelroVel.DTO {
    public class DTORigheWebApp {
        public DTORigheWebApp() {
        }

        public List<string> texts { get; set; }
    }
}
