using VelroVel.DTO;
using VelroVel.DTO.Documento;

namespace VelroVel.Service.Documento
{
    /// <summary>
    /// Interfaccia del servizio di validazione
    /// </summary>
    public interface IBarcode
    {
        /// <summary>
        /// Valida un barcode, attraverso il passaggio di un dto.
        /// </summary>
        DTOListaAcquisibili ValidaBarcode(DTOValidaBarcode dtoValidaBarcode);
    }
}
