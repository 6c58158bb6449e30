/*
 * Holds one payment reminder with its customer, type, send date, interest percentage, texts,
 * detail rows and invoices. There is no constructor, so both lists and DTOTipoSollecito are null
 * until assigned.
 */
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOSollecito
    {
        public int ID { get; set; }
        public int? idCliente { get; set; }
        public int? idTipoSollecito { get; set; }
        public System.DateTime? DataInvioSollecito { get; set; }
        public decimal? PercentualeInteressi { get; set; }
        public string TestoMessaggio { get; set; }
        public string ReportMessaggio { get; set; }
        public List<DTOSollecitoDettaglio> DTOSollecitoDettaglio { get; set; }

        public DTOTipoSollecito DTOTipoSollecito { get; set; }
        public List<DTOFattura> DTOFatture { get; set; }
    }
}
