/*
 * Record keyed by IdVettore holding name, address, contact and tax fields, each string bounded by
 * a StringLength maximum with MinimumLength 0, plus last update info and CodiceVettore. Validation
 * therefore fails only when a value is longer than its limit, never for empty or null text. Limits
 * run from 4 characters for Provincia up to 4000 for NoteVettore, and {1} in each message is
 * filled with that maximum.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;

namespace VelroVel.DTO
{
    public class DTOVettore
    {

        /// <summary>
        /// [Key] marks IdVettore as the primary key for DataAnnotations-aware mappers such as
        /// Entity Framework.
        /// </summary>
        [Key]
        public int IdVettore { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Vettore { get; set; }
        [StringLength(1000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Indirizzo { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Citta { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Telefono { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// CAP is capped at 5 characters and Provincia at 4.
        /// </summary>
        [StringLength(5, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAP { get; set; }
        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Provincia { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Nazione { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceFiscale { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PartitaIva { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Fax { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Cellulare { get; set; }
        /// <summary>
        /// Longest field in the record, up to 4000 characters.
        /// </summary>
        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NoteVettore { get; set; }
        /// <summary>
        /// The only string with no StringLength check, so any length passes validation.
        /// </summary>
        public string CodiceVettore { get; set; }
    }
}
