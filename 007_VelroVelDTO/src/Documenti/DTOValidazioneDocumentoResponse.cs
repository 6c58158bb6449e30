/*
 * Response carrying a DTOCliente, a DTOCausale and an optional IdListino with its
 * DescrizioneListino.
 */
using VelroVel.DTO.Anagrafiche;

namespace VelroVel.DTO.Documenti
{
    public class DTOValidazioneDocumentoResponse
    {
        public DTOCliente DTOCliente { get; set; }
        public DTOCausale DTOCausale { get; set; }
        public int? IdListino { get; set; }
        public string DescrizioneListino { get; set; }
    }
}
