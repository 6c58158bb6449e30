/*
 * Maps a staff team keyed by idSquadra, naming its leader through idPersonale_Caposquadra and an
 * optional group id.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabPersonale_Squadre
    /// </summary>
    public partial class tabPersonale_Squadre
    {
        public int idSquadra { get; set; }
        public string descrizione { get; set; }
        public Nullable<int> idPersonale_Caposquadra { get; set; }
        /// <summary>
        /// These stamps use lower-case names, and the class has no UtenteUltimoAccesso field.
        /// </summary>
        public Nullable<System.DateTime> dataCreaz { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public Nullable<int> idGruppo { get; set; }
    }
}
