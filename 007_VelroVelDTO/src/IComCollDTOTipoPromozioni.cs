/*
 * Declares an IDispatch-only COM collection of DTOTipoPromozioni items: add, remove and read by
 * integer index, plus Count.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComCollDTOTipoPromozioni
    {
        bool Add(VelroVel.DTO.DTOTipoPromozioni element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOTipoPromozioni GetElement(int index);
    }
}
