/*
 * Carries one document header between layers: identity, causal and warehouse ids, customer and
 * bank details, discounts, totals, till, table and currency data, plus its detail rows. The
 * constructor creates an empty detail list. Every other value stays exactly as the caller sets it,
 * because nothing here computes or cross-checks fields. Length limits exist only as
 * DataAnnotations attributes, so they take effect only when something validates the object. Each
 * limit uses a message pattern where {0} becomes the property name and {1} the maximum length.
 */
using static VelroVel.DTO.EnumeratoriDTO;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOFattura
    {
        /// <summary>
        /// Starts every new header with an empty, non-null detail list, so callers can add rows
        /// without a null check. The public setter of DTOFatturaDettagli can still replace it with
        /// null.
        /// </summary>
        public DTOFattura()
        {
            DTOFatturaDettagli = new List<DTOFatturaDettaglio>();
        }

        /// <summary>
        /// Plain flag with no backing logic. Like every other non-nullable bool here it defaults to
        /// false, so an unset value cannot be told apart from an explicit false.
        /// </summary>
        public bool IsFromDDT
        {
            get;
            set;
        }

        /// <summary>
        /// Marked as the key through DataAnnotations. As a non-nullable int it is 0 on a new object
        /// until the caller assigns it.
        /// </summary>
        [Key]
        public int IdTestata { get; set; }

        public int? IdTestataMovimentoMagazzino { get; set; }

        public int? IdCausale { get; set; }

        public int? IdCausaleSecondaria { get; set; }

        public int? IdMagazzinoPartenza { get; set; }

        public int? IdBanca { get; set; }

        public int? IdPagamento { get; set; }

        public int? IdCliente { get; set; }

        /// <summary>
        /// Limit of one character. MinimumLength 0 lets an empty string pass, and StringLength
        /// treats null as valid, so an unset value never fails. A two-character value fails with
        /// the message "TipoFattura -&gt; Lunghezza massima 1".
        /// </summary>
        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TipoFattura { get; set; }

        public int? NumeroDocumento { get; set; }

        public DateTime? DataDocumento { get; set; }

        /// <summary>
        /// RagioneSociale1 and RagioneSociale2 are capped at 80 characters each. An 81-character
        /// value fails validation with its own property name in the message.
        /// </summary>
        [StringLength(80, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale1 { get; set; }

        [StringLength(80, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale2 { get; set; }

        [StringLength(150, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Indirizzo { get; set; }

        [StringLength(40, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Paese { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAP { get; set; }

        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Provincia { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Stato { get; set; }

        [StringLength(200, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Referente { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PartitaIva { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceFiscale { get; set; }

        [StringLength(80, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizionePagamento { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Banca { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Agenzia { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ABI { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CAB { get; set; }

        /// <summary>
        /// Non-nullable, unlike the other discount fields, so it is false unless set, while
        /// ValoreSconto stays null until assigned.
        /// </summary>
        public Boolean ScontoTotale { get; set; }

        public Double? ValoreSconto { get; set; }

        public bool Stampato { get; set; }

        public DateTime? DataRegistrazione { get; set; }

        public int? Protocollo { get; set; }

        /// <summary>
        /// Note and Oggetto allow up to 3000 characters, the widest limits in the class.
        /// </summary>
        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Note { get; set; }

        /// <summary>
        /// Creation date and creation time are kept in two separate nullable DateTime properties,
        /// each set on its own.
        /// </summary>
        public DateTime? DataCreaz { get; set; }

        public DateTime? OraCreaz { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }

        [StringLength(3000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Oggetto { get; set; }

        /// <summary>
        /// The three totals are independent properties. Nothing here checks that TotImponibile plus
        /// TotIva equals TotIvato, so whoever fills them must keep them consistent.
        /// </summary>
        public Double? TotImponibile { get; set; }

        public Double? TotIva { get; set; }

        public Double? TotIvato { get; set; }

        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ContoCorrente { get; set; }

        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Cin { get; set; }

        public Double? SpeseIncasso { get; set; }

        public Double? SpeseTrasporto { get; set; }

        public Double? SpeseBollo { get; set; }

        public Double? Ritenuta1 { get; set; }

        public Double? Ritenuta2 { get; set; }

        /// <summary>
        /// IsAIvaForzata and AIvaForzata are separate nullable properties, and setting one does not
        /// change the other.
        /// </summary>
        public Boolean? IsAIvaForzata { get; set; }

        public Double? AIvaForzata { get; set; }

        /// <summary>
        /// These flags and the Ritenuta1 and Ritenuta2 values are independent; the class does not
        /// clear a value when its flag is false.
        /// </summary>
        public Boolean? IsAttiva_Ritenuta1 { get; set; }

        public Boolean? IsAttiva_Ritenuta2 { get; set; }

        public int? IdListino { get; set; }

        /// <summary>
        /// Nullable enum from EnumeratoriDTO. Despite the Id prefix it holds a ScontoRicarico
        /// value, and it is null when unset.
        /// </summary>
        public ScontoRicarico? IdScontoListini { get; set; }





        /// <summary>
        /// Four separate nullable values; the class combines or applies none of them.
        /// </summary>
        public double? Sconto1 { get; set; }

        public double? Sconto2 { get; set; }

        public double? Sconto3 { get; set; }

        public double? Sconto4 { get; set; }


        public bool? ForzaListinoTestata { get; set; }

        public int? IdDichiarazioneIntento { get; set; }

        public bool? IsAttivaDichiarazioneIntento { get; set; }

        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Bollettario { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string NumeroDocumentoFornitore { get; set; }

        public DateTime? DataDocumentoFornitore { get; set; }

        public DateTime? DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        public int? IdCausaleContabile { get; set; }

        public bool? DocumentoBloccato { get; set; }

        public bool? Contabilizzato { get; set; }

        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIvaForzata { get; set; }

        public int? IdAgente { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string IBAN { get; set; }

        public double? TotNonImponibile { get; set; }

        public DateTime? DataCreaz_Stampa { get; set; }

        public DateTime? DataAgg_Stampa { get; set; }

        public DateTime? DataCreaz_Mail { get; set; }

        public DateTime? DataAgg_Mail { get; set; }

        public int? IdDestinazioneCantiere { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ReferenteCantiere { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere1 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere2 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere3 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere4 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ResponsabileCantiere5 { get; set; }

        public bool? IsExported { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RifNumeroDocumento { get; set; }

        /// <summary>
        /// Held as text of at most ten characters, not as a DateTime like DataDocumento, so any
        /// parsing or formatting is up to the code that reads or writes it.
        /// </summary>
        [StringLength(10, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RifDataDocumento { get; set; }

        public bool? IsRigheZero { get; set; }

        public double? TotaleFiniDoganali { get; set; }

        public bool? IsAccorpaSconti { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIvaSpeseIncasso { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIvaSpeseTrasporto { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIvaSpeseBollo { get; set; }

        [StringLength(254, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Swift { get; set; }

        public int? IdZona { get; set; }

        public int? IdPony { get; set; }

        public DateTime? OraConsegna { get; set; }

        //Per specificare se l'ordine è delivery, asporto, tavolo o buffet
        public int? TipoAsporto { get; set; }

        public int? IdTessera { get; set; }

        /// <summary>
        /// Current and initial card balances are stored side by side, and nothing here updates one
        /// from the other.
        /// </summary>
        public double? SaldoTessera { get; set; }

        public double? SaldoTessera_iniziale { get; set; }

        public int? IdTransazioneFidelity { get; set; }

        //Per memorizzare chi ha originalmente creato l'ordine - utile per gestire i permessi su chi può accedere ad un certo ordine
        public int? IdUtente_Creazione { get; set; }

        /// <summary>
        /// Kept alongside IdCassa. The two are independent properties, and this class does not keep
        /// them in step.
        /// </summary>
        public int? Cassa { get; set; }

        public int? IdSala { get; set; }

        public int? IdTavolo { get; set; }

        /// <summary>
        /// Text names stored next to IdSala and IdTavolo. They are not derived from the ids, so
        /// changing an id leaves the name as it was.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Sala { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Tavolo { get; set; }

        public DateTime? DataChiusura { get; set; }

        /// <summary>
        /// Amount and rate for Valuta2 are both stored, so nothing here recomputes the amount when
        /// the rate changes. The same holds for the ValutaTotDoc2 group.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Valuta2 { get; set; }

        public double? ImportoValuta2 { get; set; }

        public double? CambioValuta2 { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string ValutaTotDoc2 { get; set; }

        public double? ImportoValutaTotDoc2 { get; set; }

        public double? CambioValutaTotDoc2 { get; set; }

        public int? IdIndirizzoFatturazione { get; set; }

        public int? IdDestinazione { get; set; }

        public int? NumeroComanda { get; set; }

        public double? SplitPayment { get; set; }

        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Ingenico_AuthCode { get; set; }

        /// <summary>
        /// Unlike Ingenico_AuthCode, it carries no StringLength attribute, so validation puts no
        /// limit on its length.
        /// </summary>
        public string Ingenico_Ticket { get; set; }

        public int? Ingenico_CardType { get; set; }

        public int? IdComanda { get; set; }

        public int? IdContoComanda { get; set; }

        /// <summary>
        /// Decimal, while most amounts here are double; mixing the two in arithmetic needs an
        /// explicit cast in C#.
        /// </summary>
        public decimal? Peso { get; set; }

        /// <summary>
        /// Non-nullable int, so it reads 0 until assigned; IdTestataChiusura behaves the same way.
        /// </summary>
        public int IdEsportazioneSAP { get; set; }

        public decimal? NumPietanzeAsporto { get; set; }

        public bool? AsportoIncassatoInAnticipo { get; set; }

        public DateTime? DataScontrino { get; set; }

        public DateTime? NumeroScontrino { get; set; }

        //IdCassa è il riferimento all'entità cassa. (E' piu corretto dato che alla creazione della riga posso comunque non avere la cassa, che mi viene assegnata poi in automatico)
        public int? IdCassa { get; set; }

        public int IdTestataChiusura { get; set; }

        /// <summary>
        /// Settable collection typed as ICollection. The constructor fills it with a List, but any
        /// ICollection, or null, can be assigned later.
        /// </summary>
        public ICollection<DTOFatturaDettaglio> DTOFatturaDettagli { get; set; }

    }
}
