/*
 * Marks a barcode step as failed. The automatic step sets the next operation's state to InErrore
 * and builds the user message from the format string given at construction, with the barcode
 * substituted for {0}.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Collections.Generic;

namespace VelroVel.Service.Documento
{
    public class BarcodePreprocessorError : BaseOperazioneTrasformazione
    {
        /// <summary>
        /// Composite format string; a placeholder above {0} makes string.Format throw a
        /// FormatException, because only the barcode is supplied as an argument.
        /// </summary>
        private readonly string errorMessage;
        public BarcodePreprocessorError(string _errorMessage)
        {
            this.errorMessage = _errorMessage;
        }
        public override List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            entita.ProssimaOperazione.Stato = EnumStatoOperazioneTrasformazioneBarcode.InErrore;
            entita.UserMessage = string.Format(errorMessage, entita.Barcode);
            return null;
        }

        /// <summary>
        /// Has no initializer, so it reports the enum's default value.
        /// </summary>
        public override EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; }

        public override DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new System.NotImplementedException();
        }

        public override List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            throw new System.NotImplementedException();
        }
    }
}
