/*
 * Describes one table's state: its id, status type and enum status, service start, covers served,
 * turn lists, order total, reservation and whether a pre-bill was issued.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOStatoGeneraleTavolo
    {
        public DTOStatoGeneraleTavolo()
        {
            // Only TipoStatoTavolo is created here; TurniDisponibili, TurniServiti and
            // Prenotazione start null.
            TipoStatoTavolo = new DTOTipoStatoTavolo();
        }

        public int IdTavolo { get; set; }

        public DTOTipoStatoTavolo TipoStatoTavolo { get; set; }

        public EnumeratoriDTO.EnumStatoTavolo StatoTavolo { get; set; }

        public DateTime? InizioServizio { get; set; }

        public int? NumeroCopertiServiti { get; set; }
        public ICollection<EnumeratoriDTO.EnumTipoTurno> TurniDisponibili { get; set; }
        public ICollection<EnumeratoriDTO.EnumTipoTurno> TurniServiti { get; set; }
        public EnumeratoriDTO.EnumTipoTurno? UltimoTurnoServito { get; set; }
        public decimal? TotaleOrdinazioni { get; set; }

        public DTOPrenotazione Prenotazione { get; set; }

        public Boolean IsPrecontoEmesso { get; set; }
    }
}
