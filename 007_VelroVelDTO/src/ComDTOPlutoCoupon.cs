using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Coupon esposto ai client COM: id, barcode e importo in centesimi di euro.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComDTOPlutoCoupon : IComDTOPlutoCoupon
    {
        public int Id { get; set; }
        public string Barcode { get; set; }
        public int ImportoEuroIncent { get; set; }
    }
}
