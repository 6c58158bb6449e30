/*
 * A step that always asks for user interaction. The automatic step sets the next state to
 * RichiediInterazioneUtente, no interaction strategy is returned, and SetProcessor ignores the
 * preprocessor and returns the same instance. It implements IOperazioneTrasformazione directly
 * instead of deriving from BaseOperazioneTrasformazione.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Collections.Generic;

namespace VelroVel.Service.Documento
{
    public class ForzaTipoDaFarGestireAlChiamante : IOperazioneTrasformazione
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
            throw new System.NotImplementedException();
        }

        public IOperazioneTrasformazione SetProcessor(BaseBarcodePreprocessorService preprocessor)
        {
            return this;
        }
    }
}
