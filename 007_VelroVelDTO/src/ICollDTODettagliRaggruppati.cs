/*
 * Declares an IDispatch-only COM collection of DTODettagliRaggruppati items: add, remove and read
 * by integer index, plus Count.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTODettagliRaggruppati
    {
        bool Add(DTODettagliRaggruppati element);

        bool RemoveAt(int index);

        int Count { get; }

        DTODettagliRaggruppati GetElement(int index);
    }
}
