/*
 * Plain record of one work activity, linking optional job-header, person, team and recurrence ids
 * to a date range, an hour count and notes.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabPersonale_Attivita
    {
        public int idAttivita { get; set; }
        public Nullable<int> idTestataCommessa { get; set; }
        public Nullable<int> idPersonale { get; set; }
        public Nullable<int> idSquadra { get; set; }
        public Nullable<System.DateTime> dataInizio { get; set; }
        public Nullable<System.DateTime> dataFine { get; set; }
        /// <summary>
        /// Hours are stored separately, and nothing here derives them from dataInizio and dataFine
        /// or checks them against those dates.
        /// </summary>
        public Nullable<double> oreAttivita { get; set; }
        public string descrizione { get; set; }
        public Nullable<System.DateTime> dataCreaz { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string noteInterne { get; set; }
        public Nullable<int> idRicorrenza { get; set; }
    }
}
