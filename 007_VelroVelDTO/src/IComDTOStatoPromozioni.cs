using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Interfaccia COM per lo stato delle promozioni.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTOStatoPromozioni
    {
        /// <summary>
        /// Proprietà di enumeratore Stato promozioni.
        /// </summary>
        EnumeratoriDTO.StatoPromo Stato { get; set; }

        /// <summary>
        /// Descrizione dello stato promozioni.
        /// </summary>
        string Descrizione { get; set; }
    }
}
