/*
 * Bundles a snapshot of app state: table statuses, update timestamps, the current date and time,
 * printers, blocked dish and variation ids, inactivity entries, and orders added, updated or
 * deleted.
 */
using VelroVel.DTO;
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOStatoGeneraleApp
    {
        /// <summary>
        /// Every collection and the timestamps object start empty so consumers can iterate without
        /// null checks; DataOraCorrente is not set here and reads DateTime.MinValue until assigned.
        /// </summary>
        public DTOStatoGeneraleApp()
        {
            StatoTavoli = new List<DTOStatoGeneraleTavolo>();
            DateUltimoAggiornamento = new DTODateUltimoAggiornamento();
            Stampanti = new List<DTOStampante>();
            PietanzeBloccate = new List<int>();
            VariazioniBloccate = new List<int>();
            InattivitaLocaleService = new List<DTOInattivitaLocale>();
            ComandeAddedOrUpdated = new List<DTOComanda>();
            ComandeDeletedDeliveder = new List<int?>();
            ComandeDeletedRejected = new List<int?>();
        }
        public DTODateUltimoAggiornamento DateUltimoAggiornamento { get; set; }

        public ICollection<DTOStatoGeneraleTavolo> StatoTavoli { get; set; }

        public DateTime DataOraCorrente { get; set; }

        public ICollection<DTOStampante> Stampanti { get; set; }

        public ICollection<int> PietanzeBloccate { get; set; }

        public ICollection<int> VariazioniBloccate { get; set; }
        public ICollection<DTOInattivitaLocale> InattivitaLocaleService { get; set; }

        public ICollection<DTOComanda> ComandeAddedOrUpdated { get; set; }
        /// <summary>
        /// Nullable ids, so a deleted entry may carry null.
        /// </summary>
        public ICollection<int?> ComandeDeletedRejected { get; set; }
        public ICollection<int?> ComandeDeletedDeliveder { get; set; }
    }
}
