/*
 * Maps a region by its string Codice and Descrizione with update stamps; it has no numeric id
 * field.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabRegioni
    /// </summary>
    public partial class tabRegioni
    {
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
