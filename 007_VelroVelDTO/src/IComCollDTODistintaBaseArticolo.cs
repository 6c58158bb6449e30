/*
 * Declares an IDispatch-only COM collection of DTODistintaBaseArticolo items: add, remove and read
 * by integer index, plus Count.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComCollDTODistintaBaseArticolo
    {
        bool Add(VelroVel.DTO.DTODistintaBaseArticolo element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTODistintaBaseArticolo GetElement(int index);
    }
}
