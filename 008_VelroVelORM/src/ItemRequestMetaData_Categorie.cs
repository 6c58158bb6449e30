using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class ItemRequestMetaData_Categorie
    {
        [Key]
        public int ExternalID { get; set; }
    }

}
