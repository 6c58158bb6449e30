/*
 * Declares COM-exposed data classes that pair an enumerated type with a text description, plus
 * typed collection classes built on BaseComCollection<T>. Each COM class is marked ComVisible with
 * ClassInterfaceType.None, so COM clients reach it only through the interface it implements. The
 * collection classes add no members of their own: all their behaviour comes from the generic base
 * and their interface.
 */
using VelroVel.DTO.DtoForCom;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Newtonsoft.Json;

namespace VelroVel.DTO
{
    /// <summary>
    /// ClassInterfaceType.None stops .NET from generating a class interface, so members a COM
    /// client can call must be declared on ITipoBcBilancia.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOTipoBcBilancia : ITipoBcBilancia
    {
        public EnumeratoriDTO.TipoBarcodeBilancia Tipo { get; set; }
        public string Descrizione { get; set; }
    }

    /// <summary>
    /// Has the same two properties as DTOTipoExport but implements a different COM interface, so
    /// the two are not interchangeable for COM callers.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class MotoreMultiExport : IMotoreMultiExport
    {
        public EnumeratoriDTO.TipoExport TipoExport { get;set;}
        public string Descrizione { get; set; }
    }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOTipoExport : IDTOTipoExport
    {
        public EnumeratoriDTO.TipoExport TipoExport { get; set; }
        public string Descrizione { get; set; }
    }
    /// <summary>
    /// The empty body only closes the generic base over DTOTipoExport under a COM-visible name.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOTipoExport : BaseComCollection<DTOTipoExport>, ICollDTOTipoExport
    { }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOBarcodePesoStruct : BaseComCollection<DTOBarcodePesoStruct>, ICollDTOBarcodePesoStruct
    { }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOTipoBcBilancia : BaseComCollection<DTOTipoBcBilancia>, ICollDTOTipoBcBilancia
    { }

    /// <summary>
    /// Has no COM attributes; it extends DTOBarcodePesoStruct with the bar code type as plain text
    /// for display.
    /// </summary>
    public class ViewBarcodePesoStruct : DTOBarcodePesoStruct
    {
        public string TipoBarcodeBilancia { get; set; }
    }

    #region ComCollection
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOBollettario : BaseComCollection<DTOBollettario>, ICollDTOBollettario
    { }

    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOSearchBollettario : BaseComCollection<DTOSearchBollettario>, ICollDTOSearchBollettario
    { }


    #endregion

}
