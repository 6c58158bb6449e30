/*
 * COM-visible pair of double totals, ScadenzeFatture and DDTNonFatturati, reached only through
 * IDTOEsposizioneCliente.
 */
using Newtonsoft.Json;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DTOEsposizioneCliente : IDTOEsposizioneCliente
    {
        public double ScadenzeFatture { get; set; }
        public double DDTNonFatturati { get; set; }
    }
}
