/*
 * Models a fidelity rule as three DTOs that all inherit the Azienda and audit fields.
 * FidelityRegolaDto owns two collections, one of FidelityRegolaDettaglioDto and one of
 * FidelityRegolaEscludiModalitaIncassoDto, and each of those child types has a FidelityRegolaId
 * field. Besides its own data, each class carries flattened fields named after related records,
 * such as the FidelityIniziativa fields on the rule and the FidelityRegola fields on the detail.
 */
using VelroVel.DTO.Zefiro.Anagrafiche;
using VelroVel.DTO.Zefiro.Base;
using System;
using System.Collections.Generic;

namespace VelroVel.DTO.Zefiro.Fidelity
{
    /*Tabella di riferimento: FidelityRegola
     */
    public class FidelityRegolaDto : BaseAziendaEntityDto
    {
        /// <summary>
        /// Starts both collections empty, so callers can Add without null checks; the public
        /// setters can still replace them, with null too.
        /// </summary>
        public FidelityRegolaDto()
        {
            FidelityRegoleDettaglioDto = new List<FidelityRegolaDettaglioDto>();
            FidelityRegoleEscludiModalitaIncassoDto = new List<FidelityRegolaEscludiModalitaIncassoDto>();
        }

        /// <summary>
        /// These Descrizione strings are set separately from the enum values below; nothing in the
        /// class keeps them in step.
        /// </summary>
        public string FidelityTipoRegolaTypeDescrizione { get; set; }
        public string FidelityTipoBonusTypeDescrizione { get; set; }

        /// <summary>
        /// The FidelityIniziativa-prefixed fields mirror FidelityIniziativaDto by name, e.g.
        /// FidelityIniziativaDataValiditaDa for DataValiditaDa. Here the ids are nullable, while
        /// FidelityIniziativaDto.FidelityTipoMontanteId is a plain long.
        /// </summary>
        public long? FidelityIniziativaFidelityCampagnaId { get; set; }
        public DateTime? FidelityIniziativaDataValiditaDa { get; set; }
        public DateTime? FidelityIniziativaDataValiditaA { get; set; }
        public DateTime? FidelityIniziativaDataValiditaMontanteDa { get; set; }
        public DateTime? FidelityIniziativaDataValiditaMontanteA { get; set; }
        public long? FidelityIniziativaFidelityTipoMontanteId { get; set; }
        public string FidelityIniziativaFidelityCampagnaCodice { get; set; }
        public string FidelityIniziativaFidelityCampagnaDescrizione { get; set; }

        /// <summary>
        /// Held as int rather than as FwkEnumeratori.FidelityTipoMontanteModalitaType, which
        /// FidelityIniziativaDto uses. With default numbering 0 is Punti, 1 Importo and 2
        /// Prepagata, and 0 is also what an unset value reads.
        /// </summary>
        public int FidelityIniziativaFidelityTipoMontanteFidelityTipoMontanteModalitaType { get; set; }
        public string FidelityIniziativaFidelityTipoMontanteFidelityTipoMontanteModalitaTypeDescrizione { get; set; }
        public string FidelityIniziativaFidelityTipoMontanteCodice { get; set; }
        public string FidelityIniziativaFidelityTipoMontanteDescrizione { get; set; }



        /// <summary>
        /// Flattened article and currency text, next to ArticoloId and ValutaId below.
        /// </summary>
        public string ArticoloCodice { get; set; }
        public string ArticoloDescrizione { get; set; }
        public string ValutaDescrizione { get; set; }
        public string ValutaSimbolo { get; set; }

        public string CategoriaPath { get; set; }
        public string RepartoPath { get; set; }
        

        public string Codice { get; set; }
        public string Descrizione { get; set; }
      
        public long? FidelityIniziativaId { get; set; }
        /// <summary>
        /// Non-nullable: an unset rule type reads 0, i.e. Spesa.
        /// </summary>
        public FwkEnumeratori.FidelityTipoRegolaType FidelityTipoRegolaType { get; set; }
   
        /// <summary>
        /// RepartoId, CategoriaId and ArticoloId are all nullable, so a rule can carry none, one or
        /// several; the class does not tie them to FidelityTipoRegolaType.
        /// </summary>
        public long? RepartoId { get; set; }
      
        public long? CategoriaId { get; set; }
      
        public long? ArticoloId { get; set; }
        public string GiorniSettimanaValidita { get; set; }
        public DateTime? OraGiornoSettimanaValidoDa { get; set; }
        public DateTime? OraGiornoSettimanaValidoA { get; set; }
        public DateTime? DataRegolaValidaDa { get; set; }
        public DateTime? DataRegolaValidaA { get; set; }
        /// <summary>
        /// Thresholds and bonuses come as point and amount pairs, all nullable decimals, so an
        /// unused value stays null rather than 0.
        /// </summary>
        public decimal? SogliaPuntiBonus { get; set; }
        public decimal? PuntiBonus { get; set; }
        public decimal? SogliaImportoBonus { get; set; }
        public decimal? ImportoBonus { get; set; }
        public decimal? ImportoMinimoErogazionePremio { get; set; }

        /// <summary>
        /// Unset reads MaggioreDiSogliaBonus, the member numbered 0.
        /// </summary>
        public FwkEnumeratori.FidelityTipoBonusType FidelityTipoBonusType { get; set; }

        public decimal? PuntiStorno { get; set; }
        public decimal? ImportoStorno { get; set; }
        public long? ValutaId { get; set; }

        public ICollection<FidelityRegolaDettaglioDto> FidelityRegoleDettaglioDto { get; set; }

        public ICollection<FidelityRegolaEscludiModalitaIncassoDto> FidelityRegoleEscludiModalitaIncassoDto { get; set; }
    }

    /// <summary>
    /// Links a rule to one ModalitaIncasso through two plain long ids, both 0 until assigned, with
    /// that entry's code and description flattened alongside.
    /// </summary>
    public class FidelityRegolaEscludiModalitaIncassoDto : BaseAziendaEntityDto
    {
        public string ModalitaIncassoCodice { get; set; }
        public string ModalitaIncassoDescrizione { get; set; }

        public string Codice { get; set; }
        public string Descrizione { get; set; }

        public long FidelityRegolaId { get; set; }
        public long ModalitaIncassoId { get; set; }
    }


    /*Tabella di riferimento: FidelityRegolaDettaglio
     */
    public class FidelityRegolaDettaglioDto : BaseAziendaEntityDto
    {
        /// <summary>
        /// The FidelityRegola-prefixed fields mirror FidelityRegolaDto by name, e.g.
        /// FidelityRegolaPuntiBonus for PuntiBonus. Two differ:
        /// FidelityRegolaFidelityIniziativaFidelityTipoMontanteId is a plain long here, and the
        /// modality is the enum rather than an int.
        /// </summary>
        public string FidelityRegolaCodice { get; set; }
        public string FidelityRegolaDescrizione { get; set; }
        public Anagrafiche.FwkEnumeratori.FidelityTipoRegolaType FidelityRegolaFidelityTipoRegolaType { get; set; }
        public string FidelityRegolaFidelityTipoRegolaTypeDescrizione { get; set; }
        public string FidelityRegolaGiorniSettimanaValidita { get; set; }
        public DateTime? FidelityRegolaOraGiornoSettimanaValidoDa { get; set; }
        public DateTime? FidelityRegolaOraGiornoSettimanaValidoA { get; set; }
        public DateTime? FidelityRegolaDataRegolaValidaDa { get; set; }
        public DateTime? FidelityRegolaDataRegolaValidaA { get; set; }
        public decimal? FidelityRegolaSogliaPuntiBonus { get; set; }
        public decimal? FidelityRegolaPuntiBonus { get; set; }
        public decimal? FidelityRegolaSogliaImportoBonus { get; set; }
        public decimal? FidelityRegolaImportoBonus { get; set; }
        public decimal? FidelityRegolaImportoMinimoErogazionePremio { get; set; }
        public Anagrafiche.FwkEnumeratori.FidelityTipoBonusType FidelityRegolaFidelityTipoBonusType { get; set; }
        public string FidelityRegolaFidelityTipoBonusTypeDescrizione { get; set; }
        public decimal? FidelityRegolaPuntiStorno { get; set; }
        public decimal? FidelityRegolaImportoStorno { get; set; }

        public long? FidelityRegolaFidelityIniziativaId { get; set; }
        public long? FidelityRegolaRepartoId { get; set; }
        public long? FidelityRegolaCategoriaId { get; set; }
        public long? FidelityRegolaArticoloId { get; set; }

        public long? FidelityRegolaFidelityIniziativaFidelityCampagnaId { get; set; }
        public DateTime? FidelityRegolaFidelityIniziativaDataValiditaDa { get; set; }
        public DateTime? FidelityRegolaFidelityIniziativaDataValiditaA { get; set; }
        public DateTime? FidelityRegolaFidelityIniziativaDataValiditaMontanteDa { get; set; }
        public DateTime? FidelityRegolaFidelityIniziativaDataValiditaMontanteA { get; set; }
        public long FidelityRegolaFidelityIniziativaFidelityTipoMontanteId { get; set; }
        public string FidelityRegolaFidelityIniziativaFidelityCampagnaCodice { get; set; }
        public string FidelityRegolaFidelityIniziativaFidelityCampagnaDescrizione { get; set; }

        public Anagrafiche.FwkEnumeratori.FidelityTipoMontanteModalitaType FidelityRegolaFidelityIniziativaFidelityTipoMontanteFidelityTipoMontanteModalitaType { get; set; }
        public string FidelityRegolaFidelityIniziativaFidelityTipoMontanteFidelityTipoMontanteModalitaTypeDescrizione { get; set; }
        public string FidelityRegolaFidelityIniziativaFidelityTipoMontanteCodice { get; set; }
        public string FidelityRegolaFidelityIniziativaFidelityTipoMontanteDescrizione { get; set; }

        public string FidelityRegolaArticoloCodice { get; set; }
        public string FidelityRegolaArticoloDescrizione { get; set; }

        public string ValutaDescrizione { get; set; }
        public string ValutaSimbolo { get; set; }

        public string CategoriaPath { get; set; }
        public string RepartoPath { get; set; }


        public string Codice { get; set; }
        public string Descrizione { get; set; }

        /// <summary>
        /// The detail's own values. FidelityRegolaId ties it to its rule. The four premium decimals
        /// are non-nullable, so unset ones read 0, unlike the nullable thresholds of the rule.
        /// </summary>
        public long FidelityRegolaId { get; set; }
     
        public decimal ImportoMinimoPremio { get; set; }
    
        public decimal ImportoIntervalloPremio { get; set; }
  
        public decimal PremioPunti { get; set; }

      
        public decimal PremioImporto { get; set; }
    
        public long? ValutaId { get; set; }
    }
}
