/*
 * Declares an IDispatch-only COM collection whose items are DTOOffertaPromozione objects. Entries
 * are added, removed and read by integer index, and Count gives their number.
 */
using System.Runtime.InteropServices;
using VelroVel.DTO.BaseCollections;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe per la raccolta di elementi DTOTestataPromo.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComCOLLDTOTestataPromo
    {
        bool Add(DTOOffertaPromozione element);

        bool RemoveAt(int index);

        int Count { get; }

        DTOOffertaPromozione GetElement(int index);
    }
}
