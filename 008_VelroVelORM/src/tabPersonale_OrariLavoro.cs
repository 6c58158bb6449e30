/*
 * Holds a person's working hours for a weekday as morning and afternoon start and end strings plus
 * hours and minutes, with an optional one-off date.
 */
using System;

namespace VelroVel.ORM
{
    public partial class tabPersonale_OrariLavoro
    {
        public int ID { get; set; }
        public Nullable<int> IdPersonale { get; set; }
        public Nullable<int> IdTipoPresenza { get; set; }
        public Nullable<int> GiornoSettimana { get; set; }
        /// <summary>
        /// Times are strings, so comparing them or doing arithmetic with them needs parsing, and no
        /// format is checked here.
        /// </summary>
        public string OraInizio_M { get; set; }
        public string OraFine_M { get; set; }
        public string OraInizio_P { get; set; }
        public string OraFine_P { get; set; }
        /// <summary>
        /// Hours and minutes are separate ints, and nothing here computes them from the time
        /// strings or keeps minutes below 60.
        /// </summary>
        public Nullable<int> OreOrdinario { get; set; }
        public Nullable<int> MinutiOrdinario { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public Nullable<System.DateTime> DataOccasionale { get; set; }
    }
}
