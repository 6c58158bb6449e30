/*
 * Declares an IDispatch-only COM collection of CDTOTipoSollecito items: add, remove and read by
 * integer index, a count, and SerializeAsRecordset returning a string.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Collection classe di trasposto tipo sollecito
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollCDTOTipoSollecito
    {
        bool Add(CDTOTipoSollecito element);

        bool RemoveAt(int index);

        int Count { get; }

        CDTOTipoSollecito GetElement(int index);

        string SerializeAsRecordset();
    }
}
