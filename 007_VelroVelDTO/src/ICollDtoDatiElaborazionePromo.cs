/*
 * Declares an IDispatch-only COM collection whose items are DTOOffertaPromozioneDettaglio, with
 * indexed add, remove and read, Count, and SerializeAsRecordset returning a string.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDtoDatiElaborazionePromo
    {
        bool Add(VelroVel.DTO.DTOOffertaPromozioneDettaglio element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOOffertaPromozioneDettaglio GetElement(int index);

        string SerializeAsRecordset();
    }
}
