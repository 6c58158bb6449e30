/*
 * Shapes the JSON requests and responses for loyalty-card work: document rows for a coupon
 * pre-check, a balance update and its reply, reward confirmations tied to an invoice, pre-bill or
 * receipt, and saves and lists of cards, card types and transaction types. Each response
 * subclasses DTOGenericResponse and puts its payload in a data property, and list payloads carry
 * an Items list. FidelityDtoSave takes its defaults and validation rules from
 * BaseCodiceDescrizioneDtoSave and BaseEntityDtoSave.
 */
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO.Zefiro.Base;
using System.Collections.Generic;
using System;
using static VelroVel.DTO.Zefiro.Anagrafiche.FwkEnumeratori;

namespace VelroVel.DTO.Zefiro.Fidelity
{
    public class DocumentoCouponObject
    {
        /// <summary>
        /// per precontrollo coupon
        /// </summary>
        public DocumentoCouponObject()
        {
            // Starting with an empty list lets callers add rows straight after construction, and
            // an object built here with no rows holds an empty list rather than null.
            DocumentoDettagli = new List<DocumentoDettaglioCouponObject>();
        }

        /// <summary>
        /// valuta
        /// </summary>
        public long ValutaId { get; set; }

        /// <summary>
        /// dettagli documento
        /// </summary>
        public List<DocumentoDettaglioCouponObject> DocumentoDettagli { get; set; }
    }

    public class DocumentoDettaglioCouponObject
    {
        //
        // Riepilogo:
        //     Null se riga non e' un prodotto
        public long? ProdottoId { get; set; }

        public decimal TotalePrezzoRigaConScontoConImposta { get; set; }

        //
        // Riepilogo:
        //     Quantita documento dettaglio
        public decimal Quantita { get; set; }

        /// <summary>
        /// When true, the row is flagged to be left out of the coupon count; the flag is
        /// independent of ProdottoId, so a product row can carry it too.
        /// </summary>
        public bool IsEscludiDaConteggioCoupon { get; set; }
    }

    public class AggiornaMontanteFidelityInputDtoSave
    {
        /// <summary>
        /// AllowEmptyStrings is false by default, so Required rejects a null, empty or
        /// whitespace-only card code.
        /// </summary>
        [Required]
        public string CodiceTesseraFidelity { get; set; }


        /// <summary>
        /// A non-nullable decimal always holds a value, so Required is met even when the amount is
        /// 0.
        /// </summary>
        [Required]
        public decimal ValoreMontanteTransazione { get; set; }

        /// <summary>
        /// These two non-nullable ids always meet Required in the same way, including at their
        /// default of 0.
        /// </summary>
        [Required]
        public long FidelityIniziativaId { get; set; }

        [Required]
        public long FidelityTipoTransazioneId { get; set; }

        /// <summary>
        /// Optional currency for the amount; null leaves the request with no explicit currency.
        /// </summary>
        public long? ValutaValoreMontanteTransazioneId { get; set; }

        public string Note { get; set; }

    }

    public class QueryResponseAggiornaMontanteFidelityOutputDto : DTOGenericResponse
    {
        /// <summary>
        /// The payload is named data in lowercase, so Newtonsoft.Json reads and writes it under the
        /// key data by default.
        /// </summary>
        public AggiornaMontanteFidelityOutputDto data { get; set; }
    }

    public class AggiornaMontanteFidelityOutputDto
    {
        public string CodiceFidelityMontante { get; set; }

        public string CodiceFidelityTransazione { get; set; }
    }

    

    public class QueryResultDtoOfListFidelityTipoTransazioneDtoData : DTOGenericResponse
    {
        public QueryResultDtoOfListFidelityTipoTransazioneDto data { get; set; }
    }

    public class QueryResultDtoOfListFidelityTipoTransazioneDto
    {
        /// <summary>
        /// No constructor fills Items, so an object built in code holds null until it is assigned.
        /// </summary>
        public List<FidelityTipoTransazioneDto> Items { get; set; }
    }

    public class FidelityTipoTransazioneDto : BaseAziendaEntityDto
    {
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public decimal CoefficienteMoltiplicativo { get; set; }
        /// <summary>
        /// The three mode flags are separate booleans, and nothing in this type stops more than one
        /// of them from being true at once.
        /// </summary>
        public bool IsFidelityTipoMontanteModalitaTypePunti { get; set; }
        public bool IsFidelityTipoMontanteModalitaTypeImporto { get; set; }
        public bool IsFidelityTipoMontanteModalitaTypePrepagata { get; set; }
    }

    

    /// <summary>
    /// The invoice, pre-bill and receipt confirmation types have the same fields and differ only in
    /// the name of the document property, so a field added to one is not present in the other two.
    /// </summary>
    public class ConfermaTransazioneFidelityConFatturaDtoSave
    {
        public ConfermaTransazioneFidelityConFatturaDtoSave()
        {
            ArticoliPremioIds = new List<long>();
        }

        public DocumentoSaldoFidelityDtoSave FatturaDtoSave { get; set; }

        public string CodiceTesseraFidelity { get; set; }

        /// <summary>
        /// quello ce sta in tabella documento
        /// </summary>
        public string GuidDocumento { get; set; }

        /// <summary>
        /// id articolo, id documento dettaglio
        /// </summary>
        public List<long> ArticoliPremioIds { get; set; }

        /// <summary>
        /// Unlike ArticoliPremioIds, this list is not set by the constructor, so it is null until
        /// assigned.
        /// </summary>
        public List<long> CouponRegolePremioIds { get; set; }
    }

    public class ConfermaTransazioneFidelityConPrecontoDtoSave
    {
        public ConfermaTransazioneFidelityConPrecontoDtoSave()
        {
            ArticoliPremioIds = new List<long>();
        }
        public DocumentoSaldoFidelityDtoSave PrecontoDtoSave { get; set; }

        public string CodiceTesseraFidelity { get; set; }

        /// <summary>
        /// quello ce sta in tabella documento
        /// </summary>
        public string GuidDocumento { get; set; }

        /// <summary>
        /// id articolo, id documento dettaglio
        /// </summary>
        public List<long> ArticoliPremioIds { get; set; }

        /// <summary>
        /// The constructor leaves this null, unlike ArticoliPremioIds.
        /// </summary>
        public List<long> CouponRegolePremioIds { get; set; }
    }

    public class ConfermaTransazioneFidelityConRicevutaDtoSave
    {
        public ConfermaTransazioneFidelityConRicevutaDtoSave()
        {
            ArticoliPremioIds = new List<long>();
        }
        public DocumentoSaldoFidelityDtoSave RicevutaDtoSave { get; set; }

        public string CodiceTesseraFidelity { get; set; }

        /// <summary>
        /// quello ce sta in tabella documento
        /// </summary>
        public string GuidDocumento { get; set; }

        /// <summary>
        /// id articolo, id documento dettaglio
        /// </summary>
        public List<long> ArticoliPremioIds { get; set; }

        /// <summary>
        /// The constructor leaves this null, unlike ArticoliPremioIds.
        /// </summary>
        public List<long> CouponRegolePremioIds { get; set; }
    }

    public class QueryResultDtoOfListFidelityDtoData : DTOGenericResponse
    {
        public QueryResultDtoOfListFidelityDtoItems data { get; set; }
    }

    public class QueryResultDtoOfListFidelityDtoItems
    {
        public List<FidelityDto> Items { get; set; }
    }

    public class FidelityDtoSave : BaseCodiceDescrizioneDtoSave
    {
        public long? FidelityTipoId { get; set; }
        public long? SoggettoId { get; set; }
        /// <summary>
        /// Both dates are optional, and no rule here keeps them in order or ties them to IsAttiva.
        /// </summary>
        public DateTime? DataAttivazione { get; set; }
        public DateTime? DataDisattivazione { get; set; }
        public bool IsAttiva { get; set; }
        public long? FidelityPadreId { get; set; }
    }

    public class BaseCodiceDescrizioneDtoSave : BaseEntityDtoSave
    {
        /// <summary>
        /// With AllowEmptyStrings false, Required fails on null, empty or whitespace-only text;
        /// because the property is virtual, subclasses may override it.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public virtual string Descrizione { get; set; }

        /// <summary>
        /// Each new instance gets a fresh 36-character hyphenated GUID string, so Required passes
        /// unless the caller blanks it, and separately built saves get different default codes.
        /// </summary>
        [Required(AllowEmptyStrings = false)]
        public string Codice { get; set; } = Guid.NewGuid().ToString();
    }

    public class BaseEntityDtoSave
    {
        /// <summary>
        /// Defaults to 50, and as a non-nullable int it always meets Required.
        /// </summary>
        [Required]
        public int Peso { get; set; } = 50;

        public string ChiaveRaccordo { get; set; }

        public string UtenteRaccordo { get; set; }

        public bool IsDistribuibile { get; set; }

        public bool IsBloccato { get; set; }

        /// <summary>
        /// Defaults to true, while the other flags start as false.
        /// </summary>
        public bool IsVisibile { get; set; } = true;

        public byte[] RowVersion { get; set; }

        public bool IsEsclusivoRistorazione { get; set; }

        public bool IsEsclusivoRetail { get; set; }

        public bool IsAggiornaChiaveRaccordoNotTracking { get; set; }
    }

    public class QueryResultDtoOfFidelityTipoDtoItems : DTOGenericResponse
    {
        public DtoOfFidelityTipoDtoItems data { get; set; }
    }

    public class DtoOfFidelityTipoDtoItems
    {
        public List<FidelityTipoDto> Items { get; set; }
    }

    public class FidelityTipoDto : BaseAziendaEntityDto
    {
        public string FidelityTipoValiditaTypeDescrizione { get; set; }
        public string Codice { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// The enum and FidelityTipoValiditaTypeDescrizione are separate properties, so this type
        /// does not derive the text from the enum; GiorniValidita and the date range are all
        /// nullable, and nothing here says which of them applies.
        /// </summary>
        public FidelityTipoValiditaType FidelityTipoValiditaType { get; set; }
        public int? GiorniValidita { get; set; }
        public DateTime? DataValiditaDa { get; set; }
        public DateTime? DataValiditaA { get; set; }
    }
}
