using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Un bollettario (serie di numerazione dei documenti): nome, codice di contabilità e descrizione.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOBollettario : IDTOBollettario
    {
        public int ID { get; set; }
        public string Bollettario { get; set; }
        public string CodiceContabilita { get; set; }
        public string Descrizione { get; set; }
    }
}
