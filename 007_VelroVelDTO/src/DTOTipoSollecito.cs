/*
 * Plain record with id, description, decimal interest percentage, message text and default report
 * name; Convert wraps each one in CDTOTipoSollecito for COM.
 */
namespace VelroVel.DTO
{
    public class DTOTipoSollecito
    {
        public int ID { get; set; }
        public string Descrizione { get; set; }
        public decimal PercentualeInteressi { get; set; }
        public string TestoMessaggio { get; set; }
        public string NomeReportPredefinito { get; set; }
    }
}
