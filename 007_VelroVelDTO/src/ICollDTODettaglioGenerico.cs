/*
 * Declares an IDispatch-only COM collection of DTODettaglioGenerico items with indexed add, remove
 * and read and Count, plus Group, which yields a ComCollDTODettagliRaggruppati.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTODettaglioGenerico
    {
        bool Add(DTODettaglioGenerico element);

        bool RemoveAt(int index);

        int Count { get; }

        DTODettaglioGenerico GetElement(int index);

        ComCollDTODettagliRaggruppati Group();
    }
}
