/*
 * COM dispatch contract with ID, IdMovimentoCassetto, a double Taglio and Quantita, and a Valuta
 * string.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOContaMoneteMovimento
    {
        int ID { get; set; }
        int IdMovimentoCassetto { get; set; }
        double Taglio { get; set; }
        double Quantita { get; set; }
        string Valuta { get; set; }
    }
}
