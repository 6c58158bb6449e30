using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe che raccoglie gli oggetti di classe DTOBollettario.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICollDTOBollettario
    {
        bool Add(VelroVel.DTO.DTOBollettario element);

        bool RemoveAt(int index);

        int Count { get; }

        VelroVel.DTO.DTOBollettario GetElement(int index);
    }
}
