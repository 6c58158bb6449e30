/*
 * Input with three optional ids, IdMagazzino, IdCassa and IdUtente; null means not supplied.
 */
using Newtonsoft.Json;

namespace VelroVel.DTO
{
public class DTOStampanteReportInput
    {
        public int? IdMagazzino { get; set; }
        public int? IdCassa { get; set; }
        public int? IdUtente { get; set; }
    }
}
