/*
 * Declares an IDispatch-only COM collection of DTOQtaPromozionataMagazzino items: add, remove and
 * read by integer index, Count, and SerializeAsRecordset returning a string.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOQtaPromozionataMagazzino
    {
        bool Add(VelroVel.DTO.DTOQtaPromozionataMagazzino element);

        bool RemoveAt(int index);

        int Count { get; }
        VelroVel.DTO.DTOQtaPromozionataMagazzino GetElement(int index);

        string SerializeAsRecordset();
    }
}
