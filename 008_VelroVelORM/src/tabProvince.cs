/*
 * Maps a province with its code, description, update stamps and cloud id.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabProvince
    /// </summary>
    public partial class tabProvince
    {
        public int id { get; set; }
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// CodiceStato is a nullable double, not an int or a string.
        /// </summary>
        public Nullable<double> CodiceStato { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
