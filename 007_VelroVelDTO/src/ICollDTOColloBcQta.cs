/*
 * Declares an IDispatch-only COM collection of DTOColloBcQta items: add, remove and read by
 * integer index, plus Count.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOColloBcQta
    {
        bool Add(VelroVel.DTO.DTOColloBcQta element);

        bool RemoveAt(int index);

        int Count { get; }

        DTOColloBcQta GetElement(int index);
    }
}
