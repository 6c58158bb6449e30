using System.Collections.Generic;
using System.Runtime.InteropServices;
using VelroVel.DTO.DtoForCom;

namespace VelroVel.DTO.BaseCollections
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollInt : BaseComCollection<int>, IComCollInt
    {
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollstring : BaseComCollection<string>, IComCollstring
    {
    }

    public static class ComCollectionConvertes
    {
        public static ComCollInt Convert(this List<int> dati)
        {
            return new ComCollInt { ListaOggetti = dati };
        }
    }
}
