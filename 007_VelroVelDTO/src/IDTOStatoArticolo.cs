/*
 * COM dispatch contract for a record with an ID, a Descrizione and an IsOFAbilitato flag.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOStatoArticolo
    {
        int ID { get; set; }
        string Descrizione { get; set; }
        bool IsOFAbilitato { get; set; }
    }
}
