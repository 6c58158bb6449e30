/*
 * COM dispatch contract holding two read-write double amounts, ScadenzeFatture and
 * DDTNonFatturati.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOEsposizioneCliente
    {
        double ScadenzeFatture { get; set; }
        double DDTNonFatturati { get; set; }
    }
}
