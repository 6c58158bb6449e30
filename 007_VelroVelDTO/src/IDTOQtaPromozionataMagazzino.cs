/*
 * COM dispatch contract for a quantity row keyed by idMagazzino, IdPromo with its TipoPromo,
 * HashSetDettaglio and CodicePaniere, holding a double Quantita.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOQtaPromozionataMagazzino
    {
        int idMagazzino { get; set; }
        string HashSetDettaglio { get; set; }
        int IdPromo { get; set; }
        EnumeratoriDTO.TipoPromo TipoPromo { get; set; }
        double Quantita { get; set; }
        string CodicePaniere { get; set; }

    }
}
