using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe che raccoglie gli oggetti di classe DTOCollo.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOCollo
    {
        bool Add(ComDTOCollo element);

        bool RemoveAt(int index);

        int Count { get; }
        ComDTOCollo GetElement(int index);
    }
}
