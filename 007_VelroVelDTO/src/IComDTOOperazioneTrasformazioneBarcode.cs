using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe che contiene le informazioni riguardanti una specifica operazione di trasformazione di un barcode.
    /// </summary>
    [Guid("F09193D4-CFBB-4DB4-BD38-C23ABCF41705")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTOOperazioneTrasformazioneBarcode
    {
        /// <summary>
        /// Stato attuale dell'operazione.
        /// </summary>
        EnumeratoriDTO.EnumStatoOperazioneTrasformazioneBarcode Stato { get; set; }

        bool IsOperazioneAutomatica { get; }

        bool IsOperazioneManuale { get; }

        /// <summary>
        /// Tipo dell'operazione di trasformazione (es: RIMUOVI DAL BARCODE L' IVA).
        /// </summary>
        EnumeratoriDTO.EnumTipoOperazioneTrasformazioneBarcode TipoOperazione { get; set; }
    }
}
