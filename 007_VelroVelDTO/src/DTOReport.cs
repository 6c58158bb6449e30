/*
 * Names and describes a report and lists the printers linked to it; the constructor starts that
 * list empty rather than null.
 */
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOReport
    {
        public DTOReport()
        {
            this.DTOStampantiAssociate = new List<DTOStampante>();
        }

        public string NomeReport { get; set; }
        public string DescrizioneReport { get; set; }
        public ICollection<DTOStampante> DTOStampantiAssociate { get; set; }
    }
}
