/*
 * COM dispatch contract that pairs a Barcode string with a double Quantita and an IdTestata.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOColloBcQta
    {
        string Barcode { get; set; }
        double Quantita { get; set; }
        int IdTestata { get; set; }
    }
}
