/*
 * Declares an IDispatch-only COM collection of DTOStatoPromozioni items: add, remove and read by
 * integer index, plus Count.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComCollDTOStatoPromozioni
    {
        bool Add(VelroVel.DTO.DTOStatoPromozioni element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOStatoPromozioni GetElement(int index);
    }
}
