/*
 * Plain data class for a message record exchanged between users and IP addresses and linked to an
 * order, a table and a room, with text fields, target printers and nullable status and timestamp
 * values. It holds no logic.
 */
using System;

namespace VelroVel.ORM
{
    public class PIZ_Messaggi
    {
        public int id { get; set; }
        public string tipoMessaggio { get; set; }
        public int? StatoMessaggio { get; set; }
        public int? idComanda { get; set; }
        public string IPMittente { get; set; }
        public string IPDestinatario { get; set; }
        public string UtenteMittente { get; set; }
        public string UtenteDestinatario { get; set; }
        public string Messaggio1 { get; set; }
        public string Messaggio2 { get; set; }
        /// <summary>
        /// Printer ids and names are each held in a single string rather than in a collection.
        /// </summary>
        public string idStampanti { get; set; }
        public string nomiStampanti { get; set; }
        /// <summary>
        /// The sent, read, received and processed markers are strings, not booleans or dates, so
        /// their format is whatever writers put in them.
        /// </summary>
        public string MessaggioInviato { get; set; }
        public string MessaggioLetto { get; set; }
        public string MessaggioRicevuto { get; set; }
        public string MessaggioElaborato { get; set; }
        public DateTime? DataOra { get; set; }
        public int? StampaCompleta { get; set; }
        public int? idTavolo { get; set; }
        public int? idSala { get; set; }
        public string testoMessaggio { get; set; }
        public int? idUtente { get; set; }
        public bool? CompattaComanda { get; set; }
        public int? TurnoDaStampare { get; set; }

		/// <summary>
		/// Session and invoked-method text carried alongside the message data.
		/// </summary>
		public string AppGuidSession { get; set; }
		public string AppInvokedMethod { get; set; }
    }
}
