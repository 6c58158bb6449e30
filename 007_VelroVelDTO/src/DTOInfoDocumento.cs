/*
 * Shipping details tied to a document header through IdTestata. They cover departure date and
 * time, carrier identity and contacts, packages, weights, volume, goods appearance and terms.
 * Every value except the id and DataAgg is a string with a StringLength cap. Dates and numbers
 * therefore travel as text and are never parsed or range-checked here.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOInfoDocumento
    {        
        /// <summary>
        /// IdTestata has no Required attribute, and an int cannot be null, so it defaults to 0 when
        /// not set.
        /// </summary>
        public int IdTestata { get; set; }
        /// <summary>
        /// Date and time are strings capped at 50 characters, so any text format within that length
        /// is accepted.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DataPartenza { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string OraPartenza { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Vettore { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Colli { get; set; }
        /// <summary>
        /// Weights and Colli are text too. Both "12,5" and "12.5" pass, since no conversion happens
        /// in this class.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PesoNetto { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PesoLordo { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Trasporto { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string IndirizzoVettore { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CittaVettore { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TelefonoVettore { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string AspettoBeni { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Porto { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Volume { get; set; }
        /// <summary>
        /// Caps are tight for CAPVettore (5) and ProvinciaVettore (4). A 6-character CAPVettore
        /// fails with "CAPVettore -&gt; Lunghezza massima 5".
        /// </summary>
        [StringLength(5, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAPVettore { get; set; }
        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ProvinciaVettore { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NazioneVettore { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceFiscaleVettore { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PartitaIvaVettore { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string FaxVettore { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CellulareVettore { get; set; }
        /// <summary>
        /// NoteVettore allows up to 4000 characters, the largest limit in the class.
        /// </summary>
        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NoteVettore { get; set; }        
        public DateTime? DataAgg { get; set; }
    }
}
