/*
 * Declares an IDispatch-only COM collection of DTOContaMoneteMovimento items: add, remove and read
 * by integer index, plus Count.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOContaMoneteMovimento
    {
        bool Add(DTOContaMoneteMovimento DTO);

        bool RemoveAt(int index);

        int Count { get; }

        DTOContaMoneteMovimento GetElement(int index);
    }
}
