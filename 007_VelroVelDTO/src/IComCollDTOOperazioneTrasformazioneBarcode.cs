/*
 * Declares an IDispatch-only COM collection of DTOOperazioneTrasformazioneBarcode items: indexed
 * add, remove and read, Count, and SerializeAsRecordset returning a string.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComCollDTOOperazioneTrasformazioneBarcode
    {
        bool Add(VelroVel.DTO.DTOOperazioneTrasformazioneBarcode element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOOperazioneTrasformazioneBarcode GetElement(int index);

        string SerializeAsRecordset();
    }
}
