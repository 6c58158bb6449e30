using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.ORM
{
    public class ItemRequestMetaData_PrezziPietanze
    {
        [Key]
        [Column(Order = 0)]
        public int idFormato { get; set; }
        [Key]
        [Column(Order = 1)]
        public int idComposizione { get; set; }
        [Key]
        [Column(Order = 2)]
        public int idPietanza { get; set; }
    }

}
