/*
 * Holds one record of address, contact, date, rate, flag and device-code fields with no logic.
 * Nearly every member is nullable or a string, so only Id is sure to have a value, and that value
 * is 0 by default.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabPersonale
    {
        public int Id { get; set; }
        public string Indirizzo { get; set; }
        public string CAP { get; set; }
        public string Paese { get; set; }
        public string Provincia { get; set; }
        public string Telefono { get; set; }
        public string Fax { get; set; }
        public string Cellulare { get; set; }
        public string EMail { get; set; }
        /// <summary>
        /// Rates and commissions are nullable doubles, and null propagates through arithmetic:
        /// CostoOrario * 8 is null when CostoOrario is unset.
        /// </summary>
        public Nullable<double> CostoOrario { get; set; }
        /// <summary>
        /// Creation and update are each split across two DateTime? properties that nothing here
        /// combines.
        /// </summary>
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> OraCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        public Nullable<System.DateTime> OraAgg { get; set; }
        public string Cognome { get; set; }
        public string Nome { get; set; }
        public string matricola { get; set; }
        public Nullable<System.DateTime> DataNascita { get; set; }
        public string LuogoNascita { get; set; }
        public Nullable<System.DateTime> DataAssunzione { get; set; }
        public string TitoloStudio { get; set; }
        public string Istituto { get; set; }
        public string NotePersonale { get; set; }
        public Nullable<int> TipoContratto { get; set; }
        /// <summary>
        /// These are strings, not DateTime, so nothing enforces a date format on them.
        /// </summary>
        public string Scadenza1 { get; set; }
        public string Scadenza2 { get; set; }
        public Nullable<System.DateTime> DataCessazione { get; set; }
        public Nullable<System.DateTime> dataL { get; set; }
        public string AssegnoNF { get; set; }
        public string Detrazioni { get; set; }
        public string CodiceFiscale { get; set; }
        public string Piva { get; set; }
        public Nullable<int> IDCDC { get; set; }
        public Nullable<int> idUtente { get; set; }
        public Nullable<double> Provvigione1 { get; set; }
        public Nullable<double> Provvigione2 { get; set; }
        /// <summary>
        /// Each flag is a three-state bool?. Agente == true treats null as false, so a null flag
        /// never counts as set.
        /// </summary>
        public Nullable<bool> VisualizzaTMK { get; set; }
        public Nullable<bool> VisualizzaAPPUNTAMENTI { get; set; }
        public Nullable<bool> VisualizzaCommesse { get; set; }
        public Nullable<bool> Agente { get; set; }
        public Nullable<bool> VisualizzaQualita { get; set; }
        public Nullable<bool> Titolare { get; set; }
        public Nullable<bool> Dipendente { get; set; }
        public Nullable<bool> Esterno { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// Hours and minutes are separate ints. For 7 and 30, new TimeSpan(7, 30, 0) gives 7.5
        /// hours, and nothing here stops minutes from reaching 60 or more.
        /// </summary>
        public Nullable<int> OreOrdinario { get; set; }
        public Nullable<int> MinutiOrdinario { get; set; }
        public Nullable<int> idSquadra { get; set; }
        public Nullable<int> idGruppo { get; set; }
        public Nullable<double> PrezzoOrarioImponibile { get; set; }
        public Nullable<bool> Tecnico { get; set; }
        public Nullable<double> PrezzoOrarioImporto { get; set; }
        public Nullable<bool> WebPlanner { get; set; }
        public Nullable<int> MaxAppPerFasciaOraria { get; set; }
        public Nullable<int> idLingua { get; set; }
        /// <summary>
        /// Two independent code slots with a separate enable flag and timeout. The class does not
        /// check that either code is set when IButtonAbilitato is true.
        /// </summary>
        public string CodiceIButton_1 { get; set; }
        public string CodiceIButton_2 { get; set; }
        public Nullable<bool> IButtonAbilitato { get; set; }
        public Nullable<int> IbuttonAutoLogOffAfterSeconds { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
