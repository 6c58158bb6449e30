/*
 * Declares an IDispatch-only COM collection of DTOCampiObbligatoriPromo items. COM clients add,
 * remove and read entries by integer index and read Count, and the contract has no serialization
 * member.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Collezione di campi obbligatori riguardanti le promo.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOCampiObbligatoriPromo
    {
        bool Add(VelroVel.DTO.DTOCampiObbligatoriPromo element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOCampiObbligatoriPromo GetElement(int index);
    }
}
