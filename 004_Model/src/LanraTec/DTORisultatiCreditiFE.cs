/*
 * Holds one row of service invoice counters as strings for COM clients. ClassInterfaceType.None
 * means callers reach these properties only through the IDTORisultatiCreditiFE interface.
 */
using System.Runtime.InteropServices;

namespace LanraTec
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTORisultatiCreditiFE : IDTORisultatiCreditiFE
    {
        public string CodiceCliente { get; set; }
        public string PartitaIva { get; set; }
        public string CodiceFiscale { get; set; }
        public string RagioneSociale { get; set; }
        public string Anno { get; set; }
        public string Mese { get; set; }
        public string AttiveTotaleFatture { get; set; }
        public string PassiveTotaleFatture { get; set; }
    }
}
