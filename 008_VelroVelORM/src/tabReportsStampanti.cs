/*
 * Maps a report-to-printer assignment that may be narrowed by warehouse, register and user, with a
 * Peso value.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabReportsStampanti
    /// </summary>
    public partial class tabReportsStampanti
    {
        /// <summary>
        /// Peso and the three scope ids are nullable, so each can be left unset, while Id is a
        /// plain int.
        /// </summary>
        public Nullable<int> Peso { get; set; }
        public int Id { get; set; }
        public string Report { get; set; }
        public string Stampante { get; set; }
        public Nullable<int> IdMagazzino { get; set; }
        public Nullable<int> IdCassa { get; set; }
        public Nullable<int> IdUtente { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
