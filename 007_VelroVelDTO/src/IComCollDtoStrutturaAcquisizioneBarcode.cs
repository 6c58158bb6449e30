/*
 * Declares an IDispatch-only COM collection of DTOStrutturaAcquisizioneBarcode items: indexed add,
 * remove and read, Count, and SerializeAsRecordset returning a string.
 */
using VelroVel.DTO.DtoForCom;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComCollDtoStrutturaAcquisizioneBarcode
    {
        bool Add(DTOStrutturaAcquisizioneBarcode element);

        bool RemoveAt(int index);

        int Count { get; }

        DTOStrutturaAcquisizioneBarcode GetElement(int index);

        string SerializeAsRecordset();
    }
}
