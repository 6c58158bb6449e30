/*
 * Shipping term record: an id, and a description and CodicePorto each capped at 50 characters,
 * plus update date and last user. A 51-character Descrizione fails with "Descrizione -> Lunghezza
 * massima 50".
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOPortoSpedizione
    {
        public int Id { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public DateTime? DataAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodicePorto { get; set; }
    }
}
