/*
 * Pairs a barcode and quantity with a header id, and COM clients see it only through
 * IDTOColloBcQta because no class interface is generated.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DTOColloBcQta : IDTOColloBcQta
    {

        public string Barcode { get; set; }
        public double Quantita { get; set; }
        public int IdTestata { get; set; }

    }
}
