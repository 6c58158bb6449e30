/*
 * Buddy metadata class: ExternalID is the key of its entity.
 */
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class ItemRequestMetaData_AnagraficaFormati
    {
        [Key]
        public int ExternalID { get; set; }
    }

}
