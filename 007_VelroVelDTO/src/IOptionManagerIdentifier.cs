/*
 * COM dispatch contract with three settable ids, cIdUtente, cIdMagazzino and cIdCassa.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOptionManagerIdentifier
    {
        int cIdUtente { get; set; }
        int cIdMagazzino { get; set; }
        int cIdCassa { get; set; }
        /// <summary>
        /// Peso has a getter only, so its value always comes from the implementing class.
        /// </summary>
        int Peso { get; }
    }
}
