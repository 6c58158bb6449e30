using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    public class ItemRequestMetaData_tabClienti
    {
        [Key]
        public int IdCLiente { get; set; }
    }

}
