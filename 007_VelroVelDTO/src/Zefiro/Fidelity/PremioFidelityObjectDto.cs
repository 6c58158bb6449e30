/*
 * Bundles a FidelityRegolaDto, an ArticoloDto and a ValutaDto with nullable point and amount
 * figures, plus the IsPremioRaggiunto flag, which reads false by default.
 */
using VelroVel.DTO.Zefiro.Anagrafiche;

namespace VelroVel.DTO.Zefiro.Fidelity
{
    public class PremioFidelityObjectDto
    {
        public FidelityRegolaDto FidelityRegolaDto { get; set; }

        public ArticoloDto ArticoloPremioDto { get; set; }

        public decimal? PuntiStorno { get; set; }
        public decimal? ImportoStorno { get; set; }
        public decimal? ImportoMinimoErogazionePremio { get; set; }
        public decimal? ImportoDocumento { get; set; }
        public bool IsPremioRaggiunto { get; set; }
        public ValutaDto ValutaDto { get; set; }
    }
}
