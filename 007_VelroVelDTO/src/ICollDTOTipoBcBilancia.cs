/*
 * Declares an IDispatch-only COM collection of DTOTipoBcBilancia items: add, remove and read by
 * integer index, plus Count.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOTipoBcBilancia
    {
        bool Add(VelroVel.DTO.DTOTipoBcBilancia element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOTipoBcBilancia GetElement(int index);
    }
}
