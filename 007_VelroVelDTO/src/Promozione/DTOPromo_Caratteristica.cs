/*
 * Carries the validity rules of one idTestata for one idMagazzino: date and time windows,
 * weekdays, zones, customer types, channel flags and a call-number range. Length limits are
 * declared with StringLength, so they apply only when the object is validated, for example through
 * Validator or model binding.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Promozione
{
    public class DTOPromo_Caratteristica
    {
        [Key]
        public int ID { get; set; }
        public int idTestata { get; set; }
        public int idMagazzino { get; set; }
        //Date
        public DateTime? ValidaDal { get; set; }
        public DateTime? ValidaAl { get; set; }
        public DateTime? ValidaDalle { get; set; }
        public DateTime? ValidaAlle { get; set; }
        /// <summary>
        /// Allows up to 7 characters; null passes, and MinimumLength 0 allows an empty string. On
        /// failure the message reads "ValidaNeiGiorni -&gt; Lunghezza massima 7", with {0} the
        /// field name and {1} the maximum.
        /// </summary>
        [StringLength(7, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ValidaNeiGiorni { get; set; }
        //Estese
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        /// <summary>
        /// The 255 limit covers the whole comma-separated string, not each code.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Zone { get; set; }  //codici spearati da virgolea
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TipiCliente { get; set; }  //Nr dei legami voluti
        public bool? SoloPrimoOrdine { get; set; }
        public bool? SenzaConferma { get; set; }
        public bool? EscludiFeste { get; set; }
        //Applicazione
        public int? NumApplicazioni { get; set; }
        //Num.chiamate-coperti
        public int? DaNumChiamata { get; set; }
        public int? ANumChiamata { get; set; }
        //Modalità applicazione
        public bool? IsBanco { get; set; }
        public bool? IsDomicilio { get; set; }
        public bool? IsAsporto { get; set; }
        public bool? IsOrdNormale { get; set; }
        public bool? IsOrdWeb { get; set; }
        public bool? IsOrdJustEat { get; set; }
        //Date
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
    }
}
