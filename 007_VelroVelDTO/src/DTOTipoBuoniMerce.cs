/*
 * Settings of a voucher type: fixed expiry dates kept as text, validity days, two issue amounts
 * (EmissioneImportoPercentuale and EmissioneImportoFisso), issue and validity date ranges,
 * behaviour flags, and a tax rate and code. Every field except IdTipoBuono is nullable, so null
 * means not set and any reader must handle it.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOTipoBuoniMerce
    {
        public int IdTipoBuono { get; set; }
        /// <summary>
        /// Every length limit here uses MinimumLength 0, so empty strings pass and only the maximum
        /// is enforced. The message fills {0} with the property name and {1} with that maximum.
        /// </summary>
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String Descrizione { get; set; }
        /// <summary>
        /// Fixed expiry dates are strings of at most 20 characters, not DateTime, so they must be
        /// parsed before any comparison.
        /// </summary>
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String DataScadenza1Fissa { get; set; }
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String DataScadenza2Fissa { get; set; }
        public int? GiorniValidita { get; set; }
        /// <summary>
        /// Money amounts in this block are float?, while AliquotaIva below is decimal?, so mixing
        /// them in arithmetic needs an explicit conversion.
        /// </summary>
        public float? ImportoMinimoEmissione { get; set; }
        public float? EmissioneImportoPercentuale { get; set; }
        public float? EmissioneImportoFisso { get; set; }
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String MessaggioStampato { get; set; }
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String PathImmaginePre { get; set; }
        [StringLength(20, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String PathImmaginePost { get; set; }
        public Boolean? Rigenerazione { get; set; }
        public Boolean? Cumulabilita { get; set; }
        public int? NumeroTransazioniConteggio { get; set; }
        public Boolean? RichiestaCliente { get; set; }
        public Single? SogliaMinima { get; set; }
        public Boolean? AzzeraSaldoFidelity { get; set; }
        public DateTime? ValidoDal { get; set; }
        public DateTime? ValidoAl { get; set; }
        public DateTime? EmettibileDal { get; set; }
        public DateTime? EmettibileAl { get; set; }
        public Boolean? UsaSempreImporto { get; set; }
        public Boolean? StampaSuFiscale { get; set; }
        public Boolean? AttivazionePerMagazzino { get; set; }
        public Boolean? AttivazioneInvioSMS { get; set; }
        public float? ImportoMinimoRientro { get; set; }
        public int? LimitaNumeroBuoniEmettibiliPerClienteA { get; set; }
        public Int32? ExtCouponId { get; set; }
        public Int32? ExtPlatformId { get; set; }
        public Int32? IdPietanzaAssociata { get; set; }
        public Decimal? AliquotaIva { get; set; }
        /// <summary>
        /// CodiceIva and BuonoNonBruciabileBarcode are each capped at 4 characters.
        /// </summary>
        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceIva { get; set; }
        public Boolean? IsRichiestoBarcode { get; set; }
        public Int32? Versione { get; set; }
        public Boolean? IsEmissioneImportoPercentualeConRegole { get; set; }
        public Boolean? IsBuonoPercentuale { get; set; }
        public Boolean? IsRientroConDeterminatiArticoli { get; set; }
        public Boolean? BuonoNonBruciabile { get; set; }
        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string BuonoNonBruciabileBarcode { get; set; }
    }
}
