using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    // No caller reads its columns: only the key is mapped.
    public class PrezziVariazioni
    {
        [Key]
        public int ExternalID { get; set; }
    }
}
