/*
 * Carries one issued invoice's outcome to COM clients, reachable only through
 * IDTOFatturaElettronicaAttivaAnswer because ClassInterfaceType.None generates no class interface.
 */
using System;
using System.Runtime.InteropServices;

namespace LanraTec
{
    [ComVisible(true)]
   
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOFatturaElettronicaAttivaAnswer : IDTOFatturaElettronicaAttivaAnswer
    {
        public string IdSdi { get; set; }
        public DateTime dataEsito { get; set; }
        public string MessaggioEsito { get; set; }
        public DateTime DataRicezioneDocumento { get; set; }
    }
}
