/*
 * Names a report, a printer and how many copies to print.
 */
namespace VelroVel.DTO
{
    public class DTOStampaReport
    {
        public string NomeReport { get; set; }
        public int NumeroCopie { get; set; }
        public string NomeStampante { get; set; }
    }
}
