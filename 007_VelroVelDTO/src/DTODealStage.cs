/*
 * Describes one deal stage: five card region texts, colour, width, ordering, group, id, title,
 * links and an optional update time.
 */
using System;

namespace VelroVel.DTO {
    public class DTODealStage {
        public DTODealStage() {
        }

        public string cardRegion1 { get; set; }
        public string cardRegion2 { get; set; }
        public string cardRegion3 { get; set; }
        public string cardRegion4 { get; set; }
        public string cardRegion5 { get; set; }
        public string color { get; set; }
        /// <summary>
        /// dealOrder and order are strings, so sorting them directly compares text, and "10" comes
        /// before "9".
        /// </summary>
        public string dealOrder { get; set; }
        public string group { get; set; }
        public string id { get; set; }
        public DTOLinks links { get; set; }
        public string order { get; set; }
        public string title { get; set; }
        public DateTime? udate { get; set; }
        public string width { get; set; }

    }
}
