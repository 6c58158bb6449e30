using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe che contiene i dati di una distinta base.
    /// </summary>
    [Guid("07E7CB13-C6D9-4100-A214-E5D8C5159471")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTODistintaBaseArticolo
    {
        int idArticolo { get; set; }
        int idVariante1 { get; set; }
        int idVariante2 { get; set; }
        int idVariante3 { get; set; }
        double Quantita { get; set; }
        double PrezzoVendita { get; set; }
    }
}
