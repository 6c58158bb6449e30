/*
 * Buddy metadata class marking the int ExternalID as key.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class ItemRequestMetaData_CategorieVariazioni
    {
        [Key]
        public int ExternalID { get; set; }
    }

}
