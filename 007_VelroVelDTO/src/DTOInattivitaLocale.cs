/*
 * Holds a dated inactivity period with a start, an end and a description, plus creation and update
 * timestamps.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOInattivitaLocale
    {

        public DTOInattivitaLocale() { }
        public int Id { get; set; }

        /// <summary>
        /// Both bounds are non-nullable DateTime, so an unset one holds DateTime.MinValue rather
        /// than null.
        /// </summary>
        public System.DateTime DataFestivitaInizio { get; set; }

        public System.DateTime DataFestivitaFine { get; set; }

        public string Descrizione { get; set; }

        public System.DateTime DataCreaz { get; set; }

        public System.DateTime DataAgg { get; set; }
    }
}
