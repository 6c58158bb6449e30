/*
 * Origin lookup record with id, description, update date and last user, and no validation
 * attributes.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOProvenienza
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }        
        public DateTime? DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
