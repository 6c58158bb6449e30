using VelroVel.DTO;
using System.Collections.Generic;

namespace VelroVel.Service.Documento
{
    public delegate VelroVel.DTO.CollDtoStrutturaAcquisizioneBarcode DelTrasformazione(ref DTO.DTOStrutturaAcquisizioneBarcode datoin, DTO.EnumeratoriDTO.EnumTipoOperazioneTrasformazioneBarcode TipoOperazione, DTO.EnumeratoriDTO.TipoRigaDocumento TipoRiga);

    /// <summary>
    ///     Interfaccia che deve essere implementata dalle classi indipendenti per la trasformazione dei barcode. Ogni
    ///     implementatrice deve assicursi di poter collaborare con tutte le altre implementatrici.
    /// </summary>
    public interface IOperazioneTrasformazione
    {

        /// <summary>
        /// Tipo operazione trasformazione gruppo barcode implementato
        /// </summary>
        DTO.EnumeratoriDTO.EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; }

        /// <summary>
        ///     Esegue una trasformazione automatica senza interazione con l'utente
        /// </summary>
        /// <returns>un valore di entita trasformato</returns>
         List<DTOStrutturaAcquisizioneBarcode> OperazioneAutomatica(ref DTOStrutturaAcquisizioneBarcode entita);

        /// <summary>
        ///     Restituisce la strategia predefinita di risoluzione in caso l'operatore debba scegliere come procedere.
        /// </summary>
        DTOOperazioneInterazioneBarcode StrategiaRisoluzione(ref DTOStrutturaAcquisizioneBarcode entita);

        /// <summary>
        ///     Questo metodo viene richiamato dalla classe contenitrice del gruppo di operazioni e contiene l'operazione
        ///     specifica richiesta dall'operatore
        ///     In risposta a un elemento dell'elenco di operazioni richiesto dalla StrategiaRisoluzione per permettere
        ///     all'operatore di scegliere come procedere.
        /// </summary>
        List<DTOStrutturaAcquisizioneBarcode> ElaboraRispostaRicevuta(ref DTOStrutturaAcquisizioneBarcode entita);

        /// <summary>
        /// Risalita del preprocessor dal processor
        /// </summary>
        IOperazioneTrasformazione SetProcessor(BaseBarcodePreprocessorService preprocessor);

    }
}
