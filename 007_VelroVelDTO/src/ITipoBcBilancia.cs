/*
 * COM dispatch contract pairing an EnumeratoriDTO.TipoBarcodeBilancia value with a Descrizione
 * text.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITipoBcBilancia
    {
        EnumeratoriDTO.TipoBarcodeBilancia Tipo { get; set; }
        string Descrizione { get; set; }
    }
}
