/*
 * Exposes the coupon fields Id, Barcode and an integer ImportoEuroIncent to COM clients through a
 * dispatch-only interface.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary> 
    /// IComDTOPlutoCoupon
    /// </summary>
    [ComVisibleAttribute(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTOPlutoCoupon
    {
       int Id { get; set; }

       string Barcode { get; set; } 

       int ImportoEuroIncent { get; set; } 
    }


}
