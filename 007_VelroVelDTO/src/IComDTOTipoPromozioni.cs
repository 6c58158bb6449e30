using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTOTipoPromozioni
    {
        //
        // Sommario:
        //     Reperisce o imposta identificativo causale di promozione. (stringattribute)
        //
        // Valori restituiti:
        //     tipo di promozione.
        EnumeratoriDTO.TipoPromo idTipoPromo { get; set; }


        //
        // Sommario:
        //     Reperisce o imposta descrizione causale di promozione. (stringattribute)
        //
        // Valori restituiti:
        //     descrizione causale di promozione.
        string Descrizione { get; set; }

        bool isPaniere { get; set; }
    }
}
