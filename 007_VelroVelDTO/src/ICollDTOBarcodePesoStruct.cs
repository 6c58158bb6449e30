/*
 * Declares an IDispatch-only COM collection of DTOBarcodePesoStruct items: add, remove and read by
 * integer index, plus Count, with no serialization member.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOBarcodePesoStruct
    {
        bool Add(VelroVel.DTO.DTOBarcodePesoStruct element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOBarcodePesoStruct GetElement(int index);
    }
}
