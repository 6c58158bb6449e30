/*
 * Exposes to COM, through late-bound IDispatch calls, an indexed collection of ComDTOPlutoCoupon
 * items with add, remove-at, count and lookup.
 */
using System.Runtime.InteropServices;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOPlutoCoupon
    {
        bool Add(ComDTOPlutoCoupon element);

        bool RemoveAt(int index);
        
        int Count { get; }

        ComDTOPlutoCoupon GetElement(int index);
    }
}
