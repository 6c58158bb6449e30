/*
 * Holds the DDT details for one IdTestata: departure date and time, and the Vettore's name,
 * address and contact fields. It also holds Colli, weights, Volume, Trasporto, AspettoBeni and
 * Porto.
 */
using System;

namespace VelroVel.ORM
{
    public class tabInfoDDT
    {
        public int IdTestata { get; set; }
        /// <summary>
        /// Every field except IdTestata and dataAgg is a string. So OraPartenza, DataPartenza,
        /// Colli, PesoNetto, PesoLordo and Volume hold free text, and nothing here parses or checks
        /// their format.
        /// </summary>
        public string OraPartenza { get; set; }
        public string DataPartenza { get; set; }
        public string Vettore { get; set; }
        public string Colli { get; set; }
        public string PesoNetto { get; set; }
        public string PesoLordo { get; set; }
        public string Trasporto { get; set; }
        public string indirizzoVettore { get; set; }
        public string cittaVettore { get; set; }
        public string telefonoVettore { get; set; }
        public string AspettoBeni { get; set; }
        public string Porto { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string Volume { get; set; }
        public string CAPVettore { get; set; }
        public string ProvinciaVettore { get; set; }
        public string NazioneVettore { get; set; }
        public string CodiceFiscaleVettore { get; set; }
        public string PartitaIvaVettore { get; set; }
        public string FaxVettore { get; set; }
        public string CellulareVettore { get; set; }
        public string NoteVettore { get; set; }
    }
}
