/*
 * Pairs a parcel barcode with a quantity and header id. COM clients reach it only through
 * IDTOColloBcQta, because ClassInterfaceType.None generates no class interface.
 */
using System.Runtime.InteropServices;
using VelroVel.DTO.Annotations;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOColloBcQta : IDTOColloBcQta
    {
        public string Barcode { get; set; }
        public double Quantita { get; set; }
        public int IdTestata { get; set; }
    }
}
