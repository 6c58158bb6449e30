/*
 * Declares an IDispatch-only COM collection of DTOMovimentoCassetto items: add, remove and read by
 * integer index, plus Count.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOMovimentoCassetto
    {
        bool Add(VelroVel.DTO.DTOMovimentoCassetto element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOMovimentoCassetto GetElement(int index);
    }
}
