/*
 * Describes one fidelity initiative. It holds its campaign and FidelityTipoMontante by id, their
 * flattened descriptions and modality enum, and two optional date windows, DataValiditaDa/A and
 * DataValiditaMontanteDa/A.
 */
using VelroVel.DTO.Zefiro.Anagrafiche;
using VelroVel.DTO.Zefiro.Base;
using System;

namespace VelroVel.DTO.Zefiro.Fidelity
{
    /*Tabella di riferimento: FidelityIniziativa
     */
    public class FidelityIniziativaDto : BaseAziendaEntityDto
    {
        public string FidelityCampagnaDescrizione { get; set; }
        public string FidelityTipoMontanteDescrizione { get; set; }
        public Anagrafiche.FwkEnumeratori.FidelityTipoMontanteModalitaType FidelityTipoMontanteFidelityTipoMontanteModalitaType { get; set; }
        public string FidelityTipoMontanteFidelityTipoMontanteModalitaTypeDescrizione { get; set; }

        public string Codice { get; set; }
        public string Descrizione { get; set; }
        public long? FidelityCampagnaId { get; set; }
        public DateTime? DataValiditaDa { get; set; }
        public DateTime? DataValiditaA { get; set; }
        public DateTime? DataValiditaMontanteDa { get; set; }
        public DateTime? DataValiditaMontanteA { get; set; }
        /// <summary>
        /// Unlike FidelityCampagnaId, this id is a plain long and reads 0 when not set.
        /// </summary>
        public long FidelityTipoMontanteId { get; set; }
    }

}
