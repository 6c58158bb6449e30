/*
 * COM dispatch contract for a record with an integer ID and three read-write text fields.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOBollettario
    {
        int ID { get; set; }
        string Bollettario { get; set; }
        string CodiceContabilita { get; set; }
        string Descrizione { get; set; }
    }
}
