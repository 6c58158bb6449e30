/*
 * Describes one till: id, description, till code and an optional warehouse.
 */
namespace VelroVel.DTO
{
    using VelroVel.ORM;
    using System;
    using System.ComponentModel.DataAnnotations;

    public class DTOCassa
    {
        public DTOCassa()
        {
        }
        public int ID { get; set; }
        /// <summary>
        /// A minimum length of 1 makes an empty string fail validation, while null passes.
        /// </summary>
        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public string CodiceCassa { get; set; }
        public Nullable<int> idMagazzino { get; set; }


    }
}
