/*
 * Buddy metadata class marking ExternalID as its entity's key.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class ItemRequestMetaData_AnagraficaComposizioni
    {
        [Key]
        public int ExternalID { get; set; }
    }

}
