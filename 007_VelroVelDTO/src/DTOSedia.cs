/*
 * Describes one seat: a string key, table and sub-table ids, a label, a state enum and a cover
 * item id.
 */
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.DTO
{
    public class DTOSedia
    {
        public DTOSedia() { }

        public string IdKey { get; set; }

        public int IdTavolo { get; set; }

        public int IdSottoTavolo { get; set; }

        public string Descrizione { get; set; }

        public StatoSedia IdStato { get; set; }

        public int IdPietanzaCoperto { get; set; }
    }
}
