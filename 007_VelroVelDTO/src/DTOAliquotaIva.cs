/*
 * Describes a VAT rate by code with its AliquotaIva, IvaIndeducibile and optional TotaleAliquota,
 * and Serializable allows formatter-based serialisation; IdTipoAliquota starts at 1 unless set.
 */
using System;

namespace VelroVel.DTO
{
    [Serializable]
    public class DTOAliquotaIva
    {
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public string NoteAliquota { get; set; }
        public int? IdTipoAliquota { get; set; } = 1;

        public decimal IvaIndeducibile { get; set; }
        public decimal AliquotaIva { get; set; }
        public decimal? TotaleAliquota { get; set; }
    }
}
