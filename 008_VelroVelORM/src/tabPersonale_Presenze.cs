/*
 * Maps one attendance entry for a staff member, keeping a planned schedule (the Teorica fields)
 * beside the recorded one, plus ordinary, overtime and other durations and the creating user.
 */
namespace VelroVel.ORM
{
    using System;

    /// <summary>
    /// Classe dell'entità: tabPersonale_Presenze
    /// </summary>
    public partial class tabPersonale_Presenze
    {
        public int id { get; set; }
        public Nullable<int> IdPersonale { get; set; }
        public Nullable<int> idTipoPresenza { get; set; }
        /// <summary>
        /// Planned times appear both as nullable DateTime values and as OraInizio_Teorica and
        /// OraFine_Teorica strings; nothing here keeps the two forms in step, and the same holds
        /// for the recorded fields below.
        /// </summary>
        public Nullable<System.DateTime> DataPresenzaOraInizio_Teorica { get; set; }
        public Nullable<System.DateTime> DataPresenzaOraFine_Teorica { get; set; }
        public Nullable<System.DateTime> DataPresenza_Teorica { get; set; }
        public string OraInizio_Teorica { get; set; }
        public string OraFine_Teorica { get; set; }
        public Nullable<System.DateTime> DataPresenzaOraInizio { get; set; }
        public Nullable<System.DateTime> DataPresenzaOraFine { get; set; }
        public Nullable<System.DateTime> DataPresenza { get; set; }
        public string OraInizio { get; set; }
        public string OraFine { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// Durations are split into separate hour and minute fields, so a total needs both parts;
        /// nothing here limits minutes to the range 0 to 59.
        /// </summary>
        public Nullable<int> OreOrdinario { get; set; }
        public Nullable<int> MinutiOrdinario { get; set; }
        public Nullable<int> OreStraordinario { get; set; }
        public Nullable<int> MinutiStraordinario { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// IsMattinoPomeriggio is held as a string, not a bool.
        /// </summary>
        public string IsMattinoPomeriggio { get; set; }
        /// <summary>
        /// OreAltro and MinutiAltro are double, unlike the int hour and minute fields above.
        /// </summary>
        public Nullable<double> OreAltro { get; set; }
        public Nullable<double> MinutiAltro { get; set; }
        public string UtenteCreaz { get; set; }
        public Nullable<System.DateTime> DataOraFineTurno { get; set; }
        public Nullable<int> idAutomezzo { get; set; }
    }
}
