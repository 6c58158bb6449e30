/*
 * Describes one deal with its text, money and ownership data, stage, timestamps, links and a list
 * of custom fields. The constructor sets nothing, so fields starts null.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO {
    public class DTODeal {

        public DTODeal() {
        }

        public string description { get; set; }
        public string currency { get; set; }
        public int? percent { get; set; }
        /// <summary>
        /// status, value and contact are plain ints, so an unset deal still carries 0 for each,
        /// while percent and organization stay null.
        /// </summary>
        public int status { get; set; }
        public string title { get; set; }
        public int value { get; set; }
        public int? organization { get; set; }
        public int contact { get; set; }
        public string group { get; set; }
        public string owner { get; set; }
        public string stage { get; set; }
        public DateTime? cdate { get; set; }
        public DateTime? mdate { get; set; }
        public DateTime? nextdate { get; set; }
        public string hash { get; set; }
        public DTOLinks links { get; set; }
        public List<DTODealField> fields { get; set; }

        // PER PATCH e CREAZIONE
        public string id { get; set; }
        /// <summary>
        /// isDisabled is a plain bool, so it is false unless set.
        /// </summary>
        public bool isDisabled { get; set; }
        public int? account { get; set; }
        public int? customerAccount { get; set; }
    }
}
