/*
 * COM dispatch contract carrying IdDTOCollo and IdDTOColloDettaglio next to Barcode, Descrizione
 * and IdArticolo. Quantita is a double, so it can hold fractions.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOColloDettaglio
    {
        int IdDTOCollo { get; set; }
        int IdDTOColloDettaglio { get; set; }
        string Barcode { get; set; }
        string Descrizione { get; set; }
        int IdArticolo { get; set; }
        double Quantita { get; set; }
    }
}
