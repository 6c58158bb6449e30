using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe di transposto e collection per sollecito
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollCDTOSollecito
    {
        bool Add(CDTOSollecito element);

        bool RemoveAt(int index);

        int Count { get; }

        CDTOSollecito GetElement(int index);

        string SerializeAsRecordset();
    }
}
