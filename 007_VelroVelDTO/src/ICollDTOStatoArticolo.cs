/*
 * Declares an IDispatch-only COM collection of DTOStatoArticolo items: indexed add, remove and
 * read, Count, and SerializeAsRecordset returning a string.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOStatoArticolo
    {
        bool Add(VelroVel.DTO.DTOStatoArticolo element);

        bool RemoveAt(int index);

        int Count { get; }

        string SerializeAsRecordset();

        VelroVel.DTO.DTOStatoArticolo GetElement(int index);
    }
}
