/*
 * A step that always asks for user interaction. The automatic step sets the next state to
 * RichiediInterazioneUtente, both StrategiaRisoluzione and ElaboraRispostaRicevuta return null,
 * and SetProcessor returns the same instance without keeping the preprocessor.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Collections.Generic;

namespace VelroVel.Service.Documento
{
    public class ForzaTipoInterazioneUtente : IOperazioneTrasformazione
    {
        /// <summary>
        /// Settable with no default, so whoever creates the instance decides which type it reports.
        /// </summary>
        public EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; set; }

        public List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.RichiediInterazioneUtente;
            return null;
        }

        public DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return null;
        }

        public List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            return null;
        }

        public IOperazioneTrasformazione SetProcessor(BaseBarcodePreprocessorService preprocessor)
        {
            return this;
        }
    }
}
