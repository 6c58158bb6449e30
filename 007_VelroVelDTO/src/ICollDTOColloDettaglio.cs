using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe che raccoglie gli oggetti di classe DTOColloDettaglio.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOColloDettaglio
    {
        bool Add(ComDTOColloDettaglio element);

        bool RemoveAt(int index);

        int Count { get; }

        ComDTOColloDettaglio GetElement(int index);
    }
}
