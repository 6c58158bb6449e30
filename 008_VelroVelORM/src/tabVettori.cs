/*
 * Plain data class for one vettore: name, code, address, phone, fax and mobile strings,
 * CodiceFiscale, PartitaIva, notes, update time and user, and a long IdCloud.
 */
namespace VelroVel.ORM
{
    using System;
    
    public class tabVettori
    {
        /// <summary>
        /// The only non-nullable value, so a new instance holds 0.
        /// </summary>
        public int IdVettore { get; set; }
        public string Vettore { get; set; }
        public string Indirizzo { get; set; }
        public string Citta { get; set; }
        public string Telefono { get; set; }
        public Nullable<System.DateTime> dataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
        public string CAP { get; set; }
        public string Provincia { get; set; }
        public string Nazione { get; set; }
        public string CodiceFiscale { get; set; }
        public string PartitaIva { get; set; }
        public string Fax { get; set; }
        public string Cellulare { get; set; }
        public string NoteVettore { get; set; }
        public string CodiceVettore { get; set; }
        public Nullable<long> IdCloud { get; set; }
    }
}
