/*
 * Declares an IDispatch-only COM collection of DTOChiaveBarcode items: add, remove and read by
 * integer index, plus Count.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOChiaveBarcode
    {
        bool Add(VelroVel.DTO.DTOChiaveBarcode element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOChiaveBarcode GetElement(int index);
    }
}
