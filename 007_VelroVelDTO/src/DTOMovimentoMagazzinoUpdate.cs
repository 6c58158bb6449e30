/*
 * Holds the fields sent to update one warehouse movement header. These cover links to customer,
 * destination, payment, warehouses and reason, document numbering and dates, totals, discounts,
 * delivery address, currency, and print and mail timestamps. The class has no behaviour: its only
 * rules are the DataAnnotations attributes, which take effect only when a validator is run on the
 * object. Text longer than its limit is rejected with the shared
 * CoreStrings.LunghezzaUltraCaratteri message. Most references are nullable ints, so an absent
 * link is null rather than 0, and fields whose own comments say they are unused still belong to
 * the shape.
 */
using System;
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO.Annotations;

namespace VelroVel.DTO
{
    public class DTOMovimentoMagazzinoUpdate
    {
        /// <summary>
        /// [Key] marks Id as the identity of the movement being updated; being a non-nullable int,
        /// an unset value arrives as 0.
        /// </summary>
        [Key]
        public int Id { get; set; }

        public int? IdFatturaRiferimento { get; set; }

        public int? IdCliente { get; set; }//se il movimento è collegato a un documento fiscale,indica il cliente coinvolto nel movimento

        public int? IdDestinazione { get; set; }

        public int? IdOperatore { get; set; }

        public int? IdCassa { get; set; } //non usato

        public int? IdBanca { get; set; } //non usato

        public int? IdPagamento { get; set; }//in caso di primanota ,in cui fisicamente arriva o esce denaro ,bisogna riempire il campo

        public int? IdMagazzinoPartenza { get; set; }//se il movimento nasce da un trasferimento iterno

        public int? IdMagazzinoDestinazione { get; set; }//se il movimento nasce da un trasferimento interno


        /// <summary>
        /// [Required] on a nullable int fails validation only when the value is null; any number, 0
        /// included, passes.
        /// </summary>
        [Required]
        public int? IdCausale { get; set; }  //obbligatorio, serve per stabilire l'iva dell'operazione

        public DateTime? DataCreaz { get; set; } //data del movimento

        public DateTime? DataAgg { get; set; }

        public int? IdFattura { get; set; } //non usato

        public int? NumeroDocumento { get; set; }

        public DateTime? DataDocumento { get; set; }

        /// <summary>
        /// With MinimumLength = 0 an empty string passes and StringLength does not reject null, so
        /// only text over 50 characters fails; the same holds for every limit below that uses 0.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string NumeroDocumentoRiferimento { get; set; }

        public DateTime? DataDocumentoRiferimento { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Memo { get; set; }

        public bool DDT { get; set; } //non usato 

        public bool Stampato { get; set; } //non usato

        public bool Fatturato { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Locked { get; set; }

        [StringLength(200, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Referente { get; set; }

        /// <summary>
        /// The three totals are nullable doubles, not decimals, and no code in this class ties
        /// TotImponibile plus TotIva to TotIvato.
        /// </summary>
        public double? TotImponibile { get; set; }

        public double? TotIva { get; set; }

        public double? TotIvato { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Oggetto { get; set; } //oggetto documento,serve per interfaccia grafica

        [StringLength(3000, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Note { get; set; }

        public int? IdListino { get; set; }

        public int? IdScontoListini { get; set; }  //non usato

        public double? Sconto1 { get; set; } //sconto in percentuale applicato a tutti i dettagli del documento in caso venga usato un listino 

        /// <summary>
        /// Sconto2 to Sconto4 are further discount slots beside Sconto1; this class holds the four
        /// as independent nullable values and applies no order or combination.
        /// </summary>
        public double? Sconto2 { get; set; }

        public double? Sconto3 { get; set; }

        public double? Sconto4 { get; set; }

        public bool? ForzaListinoTestata { get; set; }

        public int? IdTestataRiferimento { get; set; } //usato in viaggi distributore per riferimento mov di vendita in cui c'è il pagamento

        [StringLength(10, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Bollettario { get; set; }

        /// <summary>
        /// Unlike the other text fields, MinimumLength = 1 makes an empty string fail validation
        /// here, while null still passes; the upper limit is 255 characters.
        /// </summary>
        [StringLength(255, MinimumLength = 1, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string UtenteUltimoAccesso { get; set; }

        public bool? DocumentoBloccato { get; set; }

        public int? IdAgente { get; set; }//in caso di provvigioni su vendita indica l'agente

        [StringLength(20, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string NumeroFatturaRiferimento { get; set; }

        public DateTime? DataFatturaRiferimento { get; set; }

        public int? IdOrdineConsegna { get; set; }//non usato

        [StringLength(10, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string BollettarioRientroVuoti { get; set; } //usato dai viaggi distributore per emettere il doc di rientro vuoti

        /// <summary>
        /// Number, date and reason of the empty-containers return document travel together with
        /// BollettarioRientroVuoti above.
        /// </summary>
        public int? NumeroDocumentoRientroVuoti { get; set; }

        public DateTime? DataDocumentoRientroVuoti { get; set; }

        public int? IdCausaleRientroVuoti { get; set; }

        public bool? AggiornaPrezziAcquisto { get; set; }

        /// <summary>
        /// Creation and update times for printing and for mailing are kept apart from DataCreaz and
        /// DataAgg of the movement itself.
        /// </summary>
        public DateTime? DataCreaz_Stampa { get; set; }

        public DateTime? DataAgg_Stampa { get; set; }

        public DateTime? DataCreaz_Mail { get; set; }

        public DateTime? DataAgg_Mail { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string NumDocRiferimento { get; set; } //numero documento riferimento ,tradotto nel formato di stampa

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string DataDocRiferimento { get; set; }//data documento riferimento ,tradotto nel formato di stampa

        /// <summary>
        /// Unlike the other Dest_ fields this one has no StringLength attribute, so validation
        /// applies no length check to it.
        /// </summary>
        public string Dest_RagioneSociale { get; set; }//usato per calcolo provincia per estratto contributi

        [StringLength(150, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Dest_Indirizzo { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Dest_CAP { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Dest_Citta { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Dest_Provincia { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Dest_Stato { get; set; }

        public bool? Dest_IsFatturazione { get; set; }

        public double? SpeseExtra { get; set; }

        public double? PercSpeseExtra { get; set; }

        public bool? IsAccorpaSconti { get; set; } //indica se, in stampa, la prima e la seconda parentesi sconto vanno separati (x due campi di base0 se vanno messi nel campo sconto, per il documento in esame

        [StringLength(20, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string Valuta { get; set; }//codice valuta del documento,es E euro

        public double? Cambio { get; set; }//cambio della valuta

        public string ValidatoDa { get; set; } //non usato, lasciato per sicurezza xchè usa viaggi distributore

        public bool? IsValidato { get; set; }//non usato

        public DateTime? ValidatoIl { get; set; }//non usato

        /// <summary>
        /// This attribute sets no ErrorMessage, so a value over 255 characters reports the
        /// framework's default message rather than CoreStrings.LunghezzaUltraCaratteri.
        /// </summary>
        [StringLength(255)]
        public string ValidazioneRimossaDa { get; set; }//non usato

        public DateTime? ValidazioneRimossaIl { get; set; }//non usato

        [StringLength(10, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string IdentificativoCliente { get; set; }//in blocco, usato per ricercare sulla destinazione del cliente, informazioni alternative del cliente, tipo cf,email per ordini automatici

        /// <summary>
        /// Starts as a single space rather than null, so a new instance already holds a
        /// one-character value that fits the 10-character limit.
        /// </summary>
        [StringLength(10, MinimumLength = 0, ErrorMessage = CoreStrings.LunghezzaUltraCaratteri)]
        public string CAP { get; set; } = " ";
    }
}
