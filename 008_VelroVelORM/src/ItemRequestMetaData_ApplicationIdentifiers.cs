/*
 * Buddy metadata class whose [Key] makes the string AI the key.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class ItemRequestMetaData_ApplicationIdentifiers
    {
        [Key]
        public string AI { get; set; }

    }
}
