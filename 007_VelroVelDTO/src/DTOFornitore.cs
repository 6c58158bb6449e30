/*
 * Carries one supplier record: an identity, address, contact, consent and status fields, with
 * length limits declared through data annotations. Those limits apply only when something
 * validates the object with data annotations; setting a property never checks them. Field names
 * and most limits match DTOCliente, apart from SitoInternet and Valuta, which have no limit here.
 * The class has no constructor or logic, so each reference property starts null and each bool
 * starts false.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOFornitore
    {
        public int Id { get; set; }
        public Nullable<int> IdPagamento { get; set; }
        /// <summary>
        /// Every limit in this class follows one pattern: {0} becomes the property name and {1} the
        /// maximum length in the error text; a null value passes StringLength, so only a non-null
        /// over-length string fails.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ExtCodice { get; set; }
        /// <summary>
        /// MinimumLength = 1 makes an empty company name fail validation, while null still passes.
        /// </summary>
        [StringLength(80, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale1 { get; set; }
        [StringLength(80, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale2 { get; set; }
        [StringLength(150, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Indirizzo { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAP { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Comune { get; set; }
        /// <summary>
        /// Limits the province code to at most 4 characters.
        /// </summary>
        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Provincia { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Nazione { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PartitaIva { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceFiscale { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Telefono { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Telefono2 { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Fax { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string EMail { get; set; }
        public string SitoInternet { get; set; }
        /// <summary>
        /// IsCliente, IsFornitore and IsContatto are independent flags; nothing here stops several
        /// being true at once or all being false.
        /// </summary>
        public bool IsCliente { get; set; }
        public bool IsFornitore { get; set; }
        public bool IsContatto { get; set; }
        public bool ConsensoEMail { get; set; }
        public bool ConsensoSMS { get; set; }
        public bool IsAttivo { get; set; }
        /// <summary>
        /// Optional zone reference; null means no zone.
        /// </summary>
        public Nullable<int> IdZona { get; set; }
        /// <summary>
        /// Allows at most one character, so only a single-letter code fits.
        /// </summary>
        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Sesso { get; set; }
        [StringLength(15, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Coordinata { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Civico { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Interno { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Piano { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Scala { get; set; }
        /// <summary>
        /// Unlike DTOCliente.Valuta, this has no length limit.
        /// </summary>
        public string Valuta { get; set; }
    }
}
