/*
 * Exposes a COM-visible collection of DTOColloBcQta items. ClassInterfaceType.None means COM
 * clients reach it only through ICollDTOColloBcQta, and all its members come from
 * BaseComCollection.
 */
using System.Collections.Generic;
using VelroVel.DTO.DtoForCom;
using System.Runtime.InteropServices;
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO.Annotations;

namespace VelroVel.DTO
{
    #region Classe List

    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class ComCollDTOColloBcQta : BaseComCollection<DTOColloBcQta>, ICollDTOColloBcQta
    {
        public ComCollDTOColloBcQta()
        {
            
        }     

    }

    #endregion
}
