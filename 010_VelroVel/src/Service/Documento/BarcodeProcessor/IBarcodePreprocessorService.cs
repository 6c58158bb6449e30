using System.Collections.Generic;
using VelroVel.DTO;

namespace VelroVel.Service.Documento.BarcodeProcessor
{
    /// <summary>
    /// Interfaccia del servizio di trasformazione dei barcode acquisiti
    /// </summary>
    public interface IBarcodePreprocessorService : IService<DTOStrutturaAcquisizioneBarcode>
    {
        DTORisultatoTrasformazioneBarcode TrasformaBarcode(List<DTOStrutturaAcquisizioneBarcode> listaInIngresso, int idTransazione, EnumeratoriDTO.TipoRigaDocumento tipoDoc, int idListino, int idMagazzino = -1);
    }
}
