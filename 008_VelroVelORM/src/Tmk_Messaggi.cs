/*
 * Holds one message record as plain settable properties with no logic of its own, so any loading,
 * saving or checking of these values happens in the code that uses the class.
 */
using System;
using VelroVel.LogNet;



namespace VelroVel.ORM {
    public class Tmk_Messaggi 
    {

        /// <summary>
        /// idMessaggio is a non-nullable int, so a new instance reads 0 until it is set.
        /// </summary>
        public int idMessaggio { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// The html slots, html1 through html20, come in two runs of ten with other properties
        /// between them; each is an independent string that stays null until assigned.
        /// </summary>
        public string html1 { get; set; }
        public string html2 { get; set; }
        public string html3 { get; set; }
        public string html4 { get; set; }
        public string html5 { get; set; }
        public string html6 { get; set; }
        public string html7 { get; set; }
        public string html8 { get; set; }
        public string html9 { get; set; }
        public string html10 { get; set; }
        public string FileFax { get; set; }
        /// <summary>
        /// Both dates are nullable, so an unset date reads null rather than DateTime.MinValue.
        /// </summary>
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Oggetto { get; set; }
        public string html11 { get; set; }
        public string html12 { get; set; }
        public string html13 { get; set; }
        public string html14 { get; set; }
        public string html15 { get; set; }
        public string html16 { get; set; }
        public string html17 { get; set; }
        public string html18 { get; set; }
        public string html19 { get; set; }
        public string html20 { get; set; }
        public int? idTipoMessaggio { get; set; }
        /// <summary>
        /// IsAttivo has three states (true, false and null), so a check for true alone treats null
        /// as not active.
        /// </summary>
        public bool? IsAttivo { get; set; }
        public string TestoSMS { get; set; }
        public int? DescriptionID { get; set; }

    }
}
