/*
 * COM dispatch contract with the same two members as IDTOTipoExport: a TipoExport value and a
 * Descrizione.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IMotoreMultiExport
    {
        EnumeratoriDTO.TipoExport TipoExport { get; set; }
        string Descrizione { get; set; }
    }
}
