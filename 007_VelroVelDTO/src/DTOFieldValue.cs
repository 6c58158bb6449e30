/*
 * Holds one custom field value of a contact: contact and field ids, the value as text, timestamps
 * and links.
 */
using System;

namespace VelroVel.DTO {
    public class DTOFieldValue {
        public DTOFieldValue() {
    }

        public string contact { get; set; }
        public string field { get; set; }
        public string value { get; set; }
       
        /// <summary>
        /// cdate and udate are nullable, so a value built locally can leave them unset.
        /// </summary>
        public DateTime? cdate { get; set; }
        public DateTime? udate { get; set; }
        public DTOLinks links { get; set; }

        // PER PATCH e CREAZIONE
        public string id { get; set; }
        public string owner { get; set; }
    }
}
