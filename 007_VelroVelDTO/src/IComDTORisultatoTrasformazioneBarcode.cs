/*
 * Declares an IDispatch-only COM contract for a barcode transformation result. It sorts barcode
 * structures into three CollDtoStrutturaAcquisizioneBarcode lists: acquirable, in error, and
 * awaiting confirmation.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [Guid("72C373FD-AA15-4106-B0FE-7058AA1FF855")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTORisultatoTrasformazioneBarcode
    {
        VelroVel.DTO.CollDtoStrutturaAcquisizioneBarcode cAcquisibili { get; set; }

        VelroVel.DTO.CollDtoStrutturaAcquisizioneBarcode cInErrore { get; set; }

        VelroVel.DTO.CollDtoStrutturaAcquisizioneBarcode cRichiestaConferma { get; set; }
    }
}
