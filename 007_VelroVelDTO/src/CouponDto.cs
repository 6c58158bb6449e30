/*
 * Shapes of issued coupons and of the rules that produce them. Both arrive as lists under
 * data.Items inside envelopes derived from DTOGenericResponse. A CouponDto points at its rule
 * through CouponRegolaId and also repeats rule columns read from the joined rule: guid, note,
 * description and redemption dates. The rule carries two parallel windows, one for issuing and one
 * for redeeming. Each window is built from a date range, seven weekday flags and a start and end
 * time for each weekday. These classes sit in the global namespace, unlike the other files, so
 * they need no using of their own.
 */
using System;
using System.Collections.Generic;
using VelroVel.DTO.Zefiro.Anagrafiche;
using static VelroVel.DTO.Zefiro.Anagrafiche.FwkEnumeratori;
using VelroVel.DTO.Zefiro.Base;

#region CouponDto

/// <summary>
/// Envelope for a coupon list: the coupons sit in data.Items, never directly in data.
/// </summary>
public class CouponDtoItemsData : DTOGenericResponse
{
    public CouponDtoItems data { get; set; }
}

public class CouponDtoItems
{
    public List<CouponDto> Items { get; set; }
}

/// <summary>
/// Recupera colonne grezze con join di tabelle
/// </summary>
public class CouponDto: BaseAziendaEntityDto
{
    //nel filtro devo mostrare anche la descrizione delle anagrafiche collegate
    public string SoggettoNominativoDescrizione { get; set; }
    /// <summary>
    /// Fields in this group are joined values that mirror ids and enums further down, such as
    /// ValutaSimbolo for ValutaId and the CouponRegola fields for CouponRegolaId.
    /// </summary>
    public string StatoCouponTypeDescrizione { get; set; }
    public string ValutaDescrizione { get; set; }
    public string ValutaSimbolo { get; set; }
    public string TipoScontoCouponTypeDescrizione { get; set; }
    public string MagazzinoEmissioneDescrizione { get; set; }
    public string SoggettoNominativoExternalCustomerIdentifierKreativa { get; set; }
    public string CouponRegolaGuid { get; set; }
    public string CouponRegolaNote { get; set; }
    public string CouponRegolaDescrizione { get; set; }
    public DateTime? CouponRegolaRiscossioneCouponValidoDa { get; set; }
    public DateTime? CouponRegolaRiscossioneCouponValidoA { get; set; }

    public string Codice { get; set; }
    /// <summary>
    /// Non-nullable, so every coupon carries a rule id; a coupon built without one holds 0.
    /// </summary>
    public long CouponRegolaId { get; set; }
    public StatoCouponType StatoCouponType { get; set; }
    /// <summary>
    /// DataRiscossione is nullable and separate from StatoCouponType above; nothing here derives
    /// one from the other.
    /// </summary>
    public DateTime? DataRiscossione { get; set; }
    public long? SoggettoNominativoId { get; set; }
    public TipoScontoCouponType TipoScontoCouponType { get; set; }
    /// <summary>
    /// The three discount amounts are nullable decimals beside TipoScontoCouponType, so an unset
    /// amount is null rather than 0, and code reading them must handle null for any of the three.
    /// </summary>
    public decimal? ScontoPercentuale { get; set; }
    public decimal? ScontoAValore { get; set; }
    public decimal? ScontoAValorePercentualeSuImportoTransatoPregresso { get; set; }
    public long? ValutaId { get; set; }
    public long? MagazzinoEmissioneId { get; set; }
}
#endregion

#region CouponRegolaDto
/// <summary>
/// Envelope for a rule list, shaped the same way as the coupon envelope: data, then Items.
/// </summary>
public class CouponRegolaDtoItemsData : DTOGenericResponse
{
    public CouponRegolaDtoItems data { get; set; }
}

public class CouponRegolaDtoItems
{
    public List<CouponRegolaDto> Items { get; set; }
}

/// <summary>
/// Recupera colonne grezze con join di tabelle
/// </summary>
public class CouponRegolaDto: BaseAziendaEntityDto
{
    //nel filtro devo mostrare anche la descrizione delle anagrafiche collegate
    public string TipoCouponTypeDescrizione { get; set; }
    public string TrasferimentoCouponTypeDescrizione { get; set; }
    public string CodiceCouponTypeDescrizione { get; set; }
    public string LimiteTemporaleCouponTypeDescrizione { get; set; }
    public string TipoClienteCouponTypeDescrizione { get; set; }
    public string FidelityCampagnaDescrizione { get; set; }
    public string FidelityIniziativaDescrizione { get; set; }
    public string TipoCalcoloCouponTypeDescrizione { get; set; }
    public string ModalitaCalcoloCouponTypeDescrizione { get; set; }
    public string QuantitativoMinimoEmissioneCouponTypeDescrizione { get; set; }
    public string ValutaSimbolo { get; set; }
    public string ValutaDescrizione { get; set; }
    public string TipoScontoCouponTypeDescrizione { get; set; }
    public string ModalitaRiscossioneCouponTypeDescrizione { get; set; }
    public string QuantitativoMinimoRiscossioneCouponTypeDescrizione { get; set; }
    public string ModalitaRiscossioneScontoCouponTypeDescrizione { get; set; }

    /// <summary>
    /// Identity and state of the rule. IsAttiva is a plain bool kept apart from the date windows
    /// below, and nothing here ties the two together.
    /// </summary>
    public string Codice { get; set; }
    public string Descrizione { get; set; }
    public long? ValutaId { get; set; }
    public bool IsAttiva { get; set; }
    public string Guid { get; set; }
    public string Note { get; set; }

    public TipoCouponType TipoCouponType { get; set; }
    public TrasferimentoCouponType TrasferimentoCouponType { get; set; }
    /// <summary>
    /// CodiceCouponType sits beside both a full code (CodiceCoupon) and a prefix
    /// (PrefissoCodiceCoupon); both strings exist on every rule and either may be null.
    /// </summary>
    public CodiceCouponType CodiceCouponType { get; set; }
    public string CodiceCoupon { get; set; }       
    public string PrefissoCodiceCoupon { get; set; }
    /// <summary>
    /// Quantity limits are nullable, so a limit that was never given (null) stays distinct from 0.
    /// </summary>
    public decimal? QtaDisponibile { get; set; }
    public decimal? QtaPerCliente { get; set; }
    public LimiteTemporaleCouponType LimiteTemporaleCouponType { get; set; }
    /// <summary>
    /// Activation channels are three independent flags; any combination, including none, can be
    /// set.
    /// </summary>
    public bool IsAttivazioneDaPuntoCassa { get; set; }
    public bool IsAttivazioneDaTotem { get; set; }
    public bool IsAttivazioneDaSitoWeb { get; set; }

    /// <summary>
    /// Issuing window: an optional date range, then one flag per weekday, then a from/to time pair
    /// per weekday held as DateTime? values. The naming pattern repeats for Lunedi through
    /// Domenica, fourteen time fields in all, and new fields have to follow it.
    /// </summary>
    public DateTime? EmissioneCouponValidoDa { get; set; }
    public DateTime? EmissioneCouponValidoA { get; set; }
    public bool IsEmissioneCouponValidoLunedi { get; set; }
    public bool IsEmissioneCouponValidoMartedi { get; set; }
    public bool IsEmissioneCouponValidoMercoledi { get; set; }
    public bool IsEmissioneCouponValidoGiovedi { get; set; }
    public bool IsEmissioneCouponValidoVenerdi { get; set; }
    public bool IsEmissioneCouponValidoSabato { get; set; }
    public bool IsEmissioneCouponValidoDomenica { get; set; }
    public DateTime? EmissioneCouponValidoDaOraLunedi { get; set; }
    public DateTime? EmissioneCouponValidoAOraLunedi { get; set; }
    public DateTime? EmissioneCouponValidoDaOraMartedi { get; set; }
    public DateTime? EmissioneCouponValidoAOraMartedi { get; set; }
    public DateTime? EmissioneCouponValidoDaOraMercoledi { get; set; }
    public DateTime? EmissioneCouponValidoAOraMercoledi { get; set; }
    public DateTime? EmissioneCouponValidoDaOraGiovedi { get; set; }
    public DateTime? EmissioneCouponValidoAOraGiovedi { get; set; }
    public DateTime? EmissioneCouponValidoDaOraVenerdi { get; set; }
    public DateTime? EmissioneCouponValidoAOraVenerdi { get; set; }
    public DateTime? EmissioneCouponValidoDaOraSabato { get; set; }
    public DateTime? EmissioneCouponValidoAOraSabato { get; set; }
    public DateTime? EmissioneCouponValidoDaOraDomenica { get; set; }
    public DateTime? EmissioneCouponValidoAOraDomenica { get; set; }
    public bool IsStampa { get; set; }
    public TipoClienteCouponType TipoClienteCouponType { get; set; }
    public long? FidelityCampagnaId { get; set; }
    public long? FidelityIniziativaId { get; set; }
    public TipoCalcoloCouponType TipoCalcoloCouponType { get; set; }
    public ModalitaCalcoloCouponType ModalitaCalcoloCouponType { get; set; }
    /// <summary>
    /// Minimum for issuing: the type enum sits beside an amount and a quantity that are
    /// non-nullable decimals, so both default to 0 when not set.
    /// </summary>
    public QuantitativoMinimoEmissioneCouponType QuantitativoMinimoEmissioneCouponType { get; set; }
    public decimal ImportoMinimoEmissioneConScontoConImposta { get; set; }
    public decimal QuantitativoMinimoEmissione { get; set; }
    public TipoScontoCouponType TipoScontoCouponType { get; set; }
    public decimal? ScontoPercentuale { get; set; }
    public decimal? ScontoAValore { get; set; }
    public ModalitaRiscossioneCouponType ModalitaRiscossioneCouponType { get; set; }
    public bool IsCumulabileConAltriCoupon { get; set; }
    public bool IsRiscossioneNelNegozioDiEmissione { get; set; }
    /// <summary>
    /// Validity after issue: the Da count is a non-nullable int defaulting to 0, while the Per
    /// count is nullable and may be absent.
    /// </summary>
    public int NumeroGiorniValiditaCouponDopoEmissioneDa { get; set; }
    public int? NumeroGiorniValiditaCouponDopoEmissionePer { get; set; }
    /// <summary>
    /// Redemption window repeats the issuing window's layout field for field (date range, weekday
    /// flags and per-day time pairs), with Riscossione in place of Emissione.
    /// </summary>
    public DateTime? RiscossioneCouponValidoDa { get; set; }
    public DateTime? RiscossioneCouponValidoA { get; set; }
    public bool IsRiscossioneCouponValidoLunedi { get; set; }
    public bool IsRiscossioneCouponValidoMartedi { get; set; }
    public bool IsRiscossioneCouponValidoMercoledi { get; set; }
    public bool IsRiscossioneCouponValidoGiovedi { get; set; }
    public bool IsRiscossioneCouponValidoVenerdi { get; set; }
    public bool IsRiscossioneCouponValidoSabato { get; set; }
    public bool IsRiscossioneCouponValidoDomenica { get; set; }
    public DateTime? RiscossioneCouponValidoDaOraLunedi { get; set; }
    public DateTime? RiscossioneCouponValidoAOraLunedi { get; set; }
    public DateTime? RiscossioneCouponValidoDaOraMartedi { get; set; }
    public DateTime? RiscossioneCouponValidoAOraMartedi { get; set; }
    public DateTime? RiscossioneCouponValidoDaOraMercoledi { get; set; }
    public DateTime? RiscossioneCouponValidoAOraMercoledi { get; set; }
    public DateTime? RiscossioneCouponValidoDaOraGiovedi { get; set; }
    public DateTime? RiscossioneCouponValidoAOraGiovedi { get; set; }
    public DateTime? RiscossioneCouponValidoDaOraVenerdi { get; set; }
    public DateTime? RiscossioneCouponValidoAOraVenerdi { get; set; }
    public DateTime? RiscossioneCouponValidoDaOraSabato { get; set; }
    public DateTime? RiscossioneCouponValidoAOraSabato { get; set; }
    public DateTime? RiscossioneCouponValidoDaOraDomenica { get; set; }
    public DateTime? RiscossioneCouponValidoAOraDomenica { get; set; }
    /// <summary>
    /// Minimum for redemption mirrors the issuing minimum: an enum plus two non-nullable decimals
    /// defaulting to 0.
    /// </summary>
    public QuantitativoMinimoRiscossioneCouponType QuantitativoMinimoRiscossioneCouponType { get; set; }
    public decimal ImportoMinimoRiscossioneConScontoConImposta { get; set; }
    public decimal QuantitativoMinimoRiscossione { get; set; }
    public int NumeroTransazioni { get; set; }
    /// <summary>
    /// Thumbnail cover image and its alternative text, both plain strings.
    /// </summary>
    public string ImmagineCopertinaMiniatura { get; set; }
    public string ImmagineCopertinaMiniaturaTestoAlternativo { get; set; }
    public ModalitaRiscossioneScontoCouponType ModalitaRiscossioneScontoCouponType { get; set; }
}

#endregion
