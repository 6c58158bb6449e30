/*
 * Maps a staff trip on a given date, naming the customer and destination, with duration, mileage,
 * cost and notes.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabPersonale_Trasferte
    /// </summary>
    public partial class tabPersonale_Trasferte
    {
        public int id { get; set; }
        public Nullable<int> idPersonale { get; set; }
        public Nullable<System.DateTime> DataPresenza { get; set; }
        public Nullable<int> idCliente { get; set; }
        /// <summary>
        /// The destination is held both as idDestinazione and as free text in Destinazione; nothing
        /// here ties the two together.
        /// </summary>
        public Nullable<int> idDestinazione { get; set; }
        public string Destinazione { get; set; }
        /// <summary>
        /// Duration is split into int Ore and Minuti, while mileage and cost below are double.
        /// </summary>
        public Nullable<int> Ore { get; set; }
        public Nullable<int> Minuti { get; set; }
        public Nullable<double> Chilometraggio { get; set; }
        public Nullable<double> CostoTrasferta { get; set; }
        public string NoteTrasferta { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
