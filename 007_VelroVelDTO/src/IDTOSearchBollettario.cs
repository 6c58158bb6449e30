/*
 * COM dispatch contract of search values: idMagazzino and idCausale plus three ids with the
 * Nullable prefix.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOSearchBollettario
    {
        int idMagazzino { get; set; }
        int idCausale { get; set; }
        /// <summary>
        /// Despite the prefix, these are plain ints, so null can never be passed here.
        /// </summary>
        int NullableidBollettario { get; set; }
        int NullableidDocumentoPartenza { get; set; }
        int NullableidCausaleDocumentoPartenza { get; set; }
    }
}
