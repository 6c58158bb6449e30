/*
 * Declares DTOScontrino and DTOScontrinoDettaglio as empty types with no members.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
   public class DTOScontrino
    {
    }

    public class DTOScontrinoDettaglio
    {
    }
}
