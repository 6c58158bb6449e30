/*
 * Exposes a COM-visible collection of DTOColloBcQta items, with all behaviour inherited from
 * BaseComCollection and ICollDTOColloBcQta.
 */
using System.Runtime.InteropServices;
using VelroVel.DTO.DtoForCom;
// ReSharper disable InheritdocConsiderUsage

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOColloBcQta : BaseComCollection<DTOColloBcQta>, ICollDTOColloBcQta
    {
    }
}
