/*
 * Carries one time slot for a dish category: an int day, an optional start time and duration in
 * minutes, and an order type.
 */
using System;
using static VelroVel.DTO.EnumeratoriDTO;


namespace VelroVel.DTO.Anagrafiche
{
    public class DTOCategoriaPietanzeFasciaOraria
    {
        public DTOCategoriaPietanzeFasciaOraria() { }

        public int Id { get; set; }
        public int Giorno { get; set; }
        public DateTime? OraInizio { get; set; }
        public int? DurataMinuti { get; set; }
        public EnumTipoConsegna TipoOrdine { get; set; }
    }
}
