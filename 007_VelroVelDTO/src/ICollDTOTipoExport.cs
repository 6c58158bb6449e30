/*
 * Declares an IDispatch-only COM collection of DTOTipoExport items: add, remove and read by
 * integer index, plus Count.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOTipoExport
    {
        bool Add(VelroVel.DTO.DTOTipoExport element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOTipoExport GetElement(int index);
    }
}
