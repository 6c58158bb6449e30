/*
 * Pairs a format enum with a composition enum and a flag marking the pairing active.
 */
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.DTO
{
    public class DTOCombinazionePorzione
    {
        public DTOCombinazionePorzione() { }

        public EnumTipoFormato Formato { get; set; }

        public EnumTipoComposizione Composizione { get; set; }

        public bool IsAttiva { get; set; }
    }
}
