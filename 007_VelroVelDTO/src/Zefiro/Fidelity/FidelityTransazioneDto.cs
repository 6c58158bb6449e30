/*
 * Records one fidelity transaction: its Fidelity record, initiative, rule, transaction type,
 * document and premium article, and the values it moves in two currencies. Most fields are
 * flattened data of related records, named by the path to them, e.g. FidelityFidelityTipo for the
 * type of the Fidelity record. The transaction's own data starts at Codice and Descrizione.
 */
using VelroVel.DTO.Zefiro.Base;
using System;

namespace VelroVel.DTO.Zefiro.Fidelity
{
    /*Tabella di riferimento: FidellityTransazione
     */
    public class FidelityTransazioneDto : BaseAziendaEntityDto
    {
        /// <summary>
        /// Non-nullable decimal that reads 0 when unset.
        /// </summary>
        public string FidelityTipoTransazioneCodice { get; set; }
        public string FidelityTipoTransazioneDescrizione { get; set; }
        public decimal FidelityTipoTransazioneCoefficienteMoltiplicativo { get; set; }

        public string ArticoloPremioDescrizione { get; set; }

        /// <summary>
        /// Fields prefixed Fidelity describe the record of FidelityId. Its nested
        /// FidelityFidelityTipo fields carry that record type's validity enum, GiorniValidita and
        /// date window.
        /// </summary>
        public string FidelityCodice { get; set; }
        public string FidelityDescrizione { get; set; }
        public long? FidelityFidelityTipoId { get; set; }
        public long? FidelitySoggettoId { get; set; }
        public DateTime? FidelityDataAttivazione { get; set; }
        public DateTime? FidelityDataDisattivazione { get; set; }
        public bool FidelityIsAttiva { get; set; }
        public long? FidelityFidelityPadreId { get; set; }

        public string FidelityFidelityTipoCodice { get; set; }
        public string FidelityFidelityTipoDescrizione { get; set; }
        /// <summary>
        /// Non-nullable enum: unset reads GiorniDiValidita, member 0.
        /// </summary>
        public Anagrafiche.FwkEnumeratori.FidelityTipoValiditaType FidelityFidelityTipoFidelityTipoValiditaType { get; set; }
        public string FidelityFidelityTipoFidelityTipoValiditaTypeDescrizione { get; set; }
        public int? FidelityFidelityTipoGiorniValidita { get; set; }
        public DateTime? FidelityFidelityTipoDataValiditaDa { get; set; }
        public DateTime? FidelityFidelityTipoDataValiditaA { get; set; }
        public bool FidelityFidelityTipoIsPredefinito { get; set; }

        public string FidelitySoggettoDescrizione { get; set; }
        /// <summary>
        /// The FidelityFidelityPadre block repeats the Fidelity block one level up, field for
        /// field. Nothing deeper is flattened except FidelityFidelityPadreFidelityPadreId.
        /// </summary>
        public string FidelityFidelityPadreCodice { get; set; }
        public string FidelityFidelityPadreDescrizione { get; set; }
        public long? FidelityFidelityPadreFidelityTipoId { get; set; }
        public long? FidelityFidelityPadreSoggettoId { get; set; }
        public DateTime? FidelityFidelityPadreDataAttivazione { get; set; }
        public DateTime? FidelityFidelityPadreDataDisattivazione { get; set; }
        public bool FidelityFidelityPadreIsAttiva { get; set; }
        public long? FidelityFidelityPadreFidelityPadreId { get; set; }

        public string FidelityFidelityPadreFidelityTipoCodice { get; set; }
        public string FidelityFidelityPadreFidelityTipoDescrizione { get; set; }
        public Anagrafiche.FwkEnumeratori.FidelityTipoValiditaType FidelityFidelityPadreFidelityTipoFidelityTipoValiditaType { get; set; }
        public string FidelityFidelityPadreFidelityTipoFidelityTipoValiditaTypeDescrizione { get; set; }
        public int? FidelityFidelityPadreFidelityTipoGiorniValidita { get; set; }
        public DateTime? FidelityFidelityPadreFidelityTipoDataValiditaDa { get; set; }
        public DateTime? FidelityFidelityPadreFidelityTipoDataValiditaA { get; set; }
        public bool FidelityFidelityPadreFidelityTipoIsPredefinito { get; set; }

        public string FidelityFidelityPadreSoggettoDescrizione { get; set; }

        /// <summary>
        /// The FidelityIniziativa fields mirror FidelityIniziativaDto. Here the modality is the
        /// enum, as in FidelityIniziativaDto, not the int used by FidelityRegolaDto.
        /// </summary>
        public string FidelityIniziativaCodice { get; set; }
        public string FidelityIniziativaDescrizione { get; set; }
        public long? FidelityIniziativaFidelityCampagnaId { get; set; }
        public DateTime? FidelityIniziativaDataValiditaDa { get; set; }
        public DateTime? FidelityIniziativaDataValiditaA { get; set; }
        public DateTime? FidelityIniziativaDataValiditaMontanteDa { get; set; }
        public DateTime? FidelityIniziativaDataValiditaMontanteA { get; set; }
        public long FidelityIniziativaFidelityTipoMontanteId { get; set; }
        public string FidelityIniziativaFidelityCampagnaCodice { get; set; }
        public string FidelityIniziativaFidelityCampagnaDescrizione { get; set; }

        public string FidelityIniziativaFidelityTipoMontanteCodice { get; set; }
        public string FidelityIniziativaFidelityTipoMontanteDescrizione { get; set; }
        public Anagrafiche.FwkEnumeratori.FidelityTipoMontanteModalitaType FidelityIniziativaFidelityTipoMontanteFidelityTipoMontanteModalitaType { get; set; }
        public string FidelityIniziativaFidelityTipoMontanteFidelityTipoMontanteModalitaTypeDescrizione { get; set; }

        /// <summary>
        /// Only the rule's code, description and type are flattened. The rule id itself is
        /// FidelityRegolaId below, which is nullable, so a transaction can leave it null.
        /// </summary>
        public string FidelityRegolaCodice { get; set; }
        public string FidelityRegolaDescrizione { get; set; }
        public Anagrafiche.FwkEnumeratori.FidelityTipoRegolaType FidelityRegolaFidelityTipoRegolaType { get; set; }
        public string FidelityRegolaFidelityTipoRegolaTypeDescrizione { get; set; }

        public string EntitaDescrizione { get; set; }

        public string MagazzinoDocumentoDescrizione { get; set; }

        /// <summary>
        /// Two currencies are kept apart, one for ValoreMontanteTransazione and one for
        /// ImportoTransazione, each with its own id, code, description and symbol.
        /// </summary>
        public string ValutaValoreMontanteTransazioneCodice { get; set; }
        public string ValutaValoreMontanteTransazioneDescrizione { get; set; }
        public string ValutaValoreMontanteTransazioneSimbolo { get; set; }

        public string ValutaImportoTransazioneCodice { get; set; }
        public string ValutaImportoTransazioneDescrizione { get; set; }
        public string ValutaImportoTransazioneSimbolo { get; set; }

        /// <summary>
        /// Text for FidelityFigliaId. GuidDocumento is a plain string, so its format is not checked
        /// here.
        /// </summary>
        public string FidelityFigliaCodice { get; set; }
        public string GuidDocumento { get; set; }






        public string Codice { get; set; }
        public string Descrizione { get; set; }


        /// <summary>
        /// The non-nullable ids (FidelityTipoTransazioneId, FidelityId, FidelityIniziativaId) read
        /// 0 when unset; the other ids are nullable and stay null.
        /// </summary>
        public long FidelityTipoTransazioneId { get; set; }
      
        public long FidelityId { get; set; }
  
        public long? FidelityFigliaId { get; set; }
        public long FidelityIniziativaId { get; set; }
        public long? FidelityRegolaId { get; set; }
        public long? EntitaId { get; set; }
        public long? DocumentoId { get; set; }
        public string ChiaveRaccordoDocumento { get; set; }
        public long? MagazzinoDocumentoId { get; set; }
        /// <summary>
        /// ValoreMontanteTransazione is a non-nullable decimal, while ImportoTransazione is
        /// nullable; each pairs with its own currency id.
        /// </summary>
        public decimal ValoreMontanteTransazione { get; set; }
        public long? ValutaValoreMontanteTransazioneId { get; set; }
        public decimal? ImportoTransazione { get; set; }
        public long? ValutaImportoTransazioneId { get; set; }
        public string LogCalcoloValoreMontanteTransazione { get; set; }
        public long? ArticoloPremioId { get; set; }
    }
}
