/*
 * Exposes DTOChiaveBarcode items to COM as a collection, with all behaviour coming from
 * BaseComCollection and ICollDTOChiaveBarcode.
 */
using System.Runtime.InteropServices;
using VelroVel.DTO.DtoForCom;

// ReSharper disable InheritdocConsiderUsage

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOChiaveBarcode : BaseComCollection<DTOChiaveBarcode>, ICollDTOChiaveBarcode
    {
    }
}
