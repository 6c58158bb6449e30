/*
 * Activity category with an id and a description that StringLength holds to 1 to 200 characters,
 * so an empty string fails.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOCategoriaAttivita
    {
        public DTOCategoriaAttivita()
        {

        }
        public int Id { get; set; }
        [StringLength(200, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public String Descrizione { get; set; }
    }
}
