/*
 * Declares an IDispatch-only COM collection of CDTOSollecitoDettaglio items, addressed by integer
 * index, where Add and RemoveAt return bool and SerializeAsRecordset returns a string.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Collection classe di trasposto sollecito dettaglio
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollCDTOSollecitoDettaglio
    {
        bool Add(CDTOSollecitoDettaglio element);

        bool RemoveAt(int index);

        int Count { get; }

        CDTOSollecitoDettaglio GetElement(int index);

        string SerializeAsRecordset();
    }
}
