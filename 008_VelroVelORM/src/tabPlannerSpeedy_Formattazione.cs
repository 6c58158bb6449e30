using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.ORM
{
    // No caller reads its columns: only the key is mapped.
    public class tabPlannerSpeedy_Formattazione
    {
        [Key]
        public int id { get; set; }
    }
}
