/*
 * Holds the identifying fields of one document and turns the number, date and Bollettario into a
 * short label, leaving out any that are missing.
 */
using System.Linq;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.DTO
{
    public class DTOEvadiBarcodePickingResponse
    {
        public TipoDocumento TipoDocumento { get; set; }
        public int? NumeroDocumento { get; set; }
        public int? IdCliente { get; set; }
        public System.DateTime? DataDocumento { get; set; }
        public string Bollettario { get; set; }
        public int IdDocumento { get; set; }

        public override string ToString()
        {
            var params1 = new[]
            {
                NumeroDocumento?.ToString(),
                DataDocumento?.ToString("dd/MM/yyyy"),
                this.Bollettario
            };

            // Null or empty parts are dropped before joining, so number 15 with no date and
            // Bollettario "A" gives "15 - A".
            return string.Join(" - ", params1.Where(x => !string.IsNullOrEmpty(x)));
        }
    }
}
