/*
 * Carries one DTOMovimentoMagazzino header: foreign-key ids, optional nested DTOs, totals,
 * discounts, destination address fields, validation and audit data, with its rows in
 * DTOMovimentoMagazzinoDettagli. Most properties are nullable, so a partly filled header can be
 * passed around. The Required and StringLength rules take effect only when a DataAnnotations
 * validator runs on the object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOMovimentoMagazzino
    {
        /// <summary>
        /// Only the detail collection is created here, so a new header has zero rows rather than
        /// null; DTOCliente, DTOCausale and the other nested references stay null until set.
        /// </summary>
        public DTOMovimentoMagazzino()
        {
            DTOMovimentoMagazzinoDettagli = new List<DTOMovimentoMagazzinoDettaglio>();
        }

        /// <summary>
        /// Key marks Id as the primary key for tools that read DataAnnotations, such as Entity
        /// Framework.
        /// </summary>
        [Key]
        public int Id { get; set; }

        public int? IdFatturaRiferimento { get; set; }
        public int? IdCliente { get; set; }
        public int? IdDestinazione { get; set; }

        /// <summary>
        /// These nested objects and the matching Id properties are independent auto-properties;
        /// nothing here keeps IdCliente and DTOCliente in agreement or fills one from the other.
        /// </summary>
        public DTOCliente DTOCliente { get; set; }
        public DTOFornitore DTOFornitore { get; set; }
        public DTODestinazione DTODestinazione { get; set; }

        public int? IdOperatore { get; set; }

        public int? IdCassa { get; set; }

        public int? IdBanca { get; set; }
        public int? IdPagamento { get; set; }
        public int? IdMagazzinoPartenza { get; set; }
        public int? IdMagazzinoDestinazione { get; set; }

        /// <summary>
        /// Because the type is int?, Required does take effect here: a null IdCausale fails
        /// validation, while any number passes.
        /// </summary>
        [Required]
        public int? IdCausale { get; set; }

        public DTOCausale DTOCausale { get; set; }

        public DateTime? DataCreaz { get; set; }

        public DateTime? DataAgg { get; set; }

        public int? IdFattura { get; set; }

        public int? NumeroDocumento { get; set; }

        public DateTime? DataDocumento { get; set; }

        /// <summary>
        /// With MinimumLength 0, null and empty strings pass; only values longer than 50 characters
        /// fail, with a message built from the property name and 50.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NumeroDocumentoRiferimento { get; set; }

        public DateTime? DataDocumentoRiferimento { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Memo { get; set; }

        public bool DDT { get; set; }

        public bool Stampato { get; set; }

        public bool Fatturato { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }

        [StringLength(200, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Referente { get; set; }

        /// <summary>
        /// The totals are stored as given; no property here derives TotIvato from TotImponibile and
        /// TotIva.
        /// </summary>
        public double? TotImponibile { get; set; }
        public double? TotIva { get; set; }
        public double? TotIvato { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Oggetto { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Note { get; set; }

        public int? IdListino { get; set; }
        public int? IdScontoListini { get; set; }
        public double? Sconto1 { get; set; }
        public double? Sconto2 { get; set; }
        public double? Sconto3 { get; set; }
        public double? Sconto4 { get; set; }
        public bool? ForzaListinoTestata { get; set; }
        public int? IdTestataRiferimento { get; set; }

        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Bollettario { get; set; }

        /// <summary>
        /// Unlike the neighbouring strings, MinimumLength is 1 here, so an empty string fails
        /// validation while null still passes.
        /// </summary>
        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        public bool? DocumentoBloccato { get; set; }
        public int? IdAgente { get; set; }

        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NumeroFatturaRiferimento { get; set; }

        public DateTime? DataFatturaRiferimento { get; set; }
        public int? IdOrdineConsegna { get; set; }

        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string BollettarioRientroVuoti { get; set; }

        public int? NumeroDocumentoRientroVuoti { get; set; }
        public DateTime? DataDocumentoRientroVuoti { get; set; }
        public int? IdCausaleRientroVuoti { get; set; }
        public bool? AggiornaPrezziAcquisto { get; set; }
        public DateTime? DataCreaz_Stampa { get; set; }
        public DateTime? DataAgg_Stampa { get; set; }
        public DateTime? DataCreaz_Mail { get; set; }
        public DateTime? DataAgg_Mail { get; set; }

        /// <summary>
        /// NumDocRiferimento and DataDocRiferimento are plain strings, separate from the typed
        /// NumeroDocumentoRiferimento and DataDocumentoRiferimento above; DataDocRiferimento is
        /// checked only for length, never parsed as a date.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NumDocRiferimento { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DataDocRiferimento { get; set; }

        /// <summary>
        /// Dest_RagioneSociale has no length attribute, so validation puts no upper bound on it.
        /// </summary>
        public string Dest_RagioneSociale { get; set; }

        [StringLength(150, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Dest_Indirizzo { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Dest_CAP { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Dest_Citta { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Dest_Provincia { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Dest_Stato { get; set; }

        public bool? Dest_IsFatturazione { get; set; }
        public double? SpeseExtra { get; set; }
        public double? PercSpeseExtra { get; set; }
        public bool? IsAccorpaSconti { get; set; }

        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Valuta { get; set; }

        public double? Cambio { get; set; }

        /// <summary>
        /// CAP starts as a single space, not null, so a new header carries that value unless it is
        /// overwritten; the space fits the 10-character limit.
        /// </summary>
        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAP { get; set; } = " ";

        public string ValidatoDa { get; set; }
        public bool? IsValidato { get; set; }
        public DateTime? ValidatoIl { get; set; }

        /// <summary>
        /// No ErrorMessage is given, so a value over 255 characters fails with the framework's
        /// default StringLength message.
        /// </summary>
        [StringLength(255)]
        public string ValidazioneRimossaDa { get; set; }

        public DateTime? ValidazioneRimossaIl { get; set; }

        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string IdentificativoCliente { get; set; }

        /// <summary>
        /// This collection is created by the constructor; assigning null to it later is not
        /// prevented here.
        /// </summary>
        public ICollection<DTOMovimentoMagazzinoDettaglio> DTOMovimentoMagazzinoDettagli { get; set; }
    }
}
