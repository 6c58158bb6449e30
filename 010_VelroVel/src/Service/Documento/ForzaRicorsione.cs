/*
 * Defines a transformation operation that only marks the acquired barcode as read; its other steps
 * return null and the preprocessor passed in is ignored.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Collections.Generic;

namespace VelroVel.Service.Documento
{
    public class ForzaRicorsione : IOperazioneTrasformazione
    {
        public List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita)
        {
            // Changes the caller's entity itself, which is reached through the ref parameter.
            entita.Tipo = EnumTipoBarcode.bcBarcodeLetto;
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
            // Returns the same instance so the call can be chained.
            return this;
        }

        public EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; } = EnumTipoOperazioneTrasformazioneBarcode.ForzaRicorsione;
    }
}
