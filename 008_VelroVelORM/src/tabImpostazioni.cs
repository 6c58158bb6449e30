/*
 * Plain data class with an integer key property and three string properties.
 */
namespace VelroVel.ORM
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public class tabImpostazioni
    {
        /// <summary>
        /// The DataAnnotations Key attribute marks idImpostazione as the primary key.
        /// </summary>
        [Key]
        public int idImpostazione { get; set; }
        public string descrizione { get; set; }
        public string Valore { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
