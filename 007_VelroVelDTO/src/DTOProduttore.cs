/*
 * Manufacturer record: name and code capped at 100 characters, Locked and UtenteUltimoAccesso at
 * 255. Creation and update are kept as separate nullable date and time properties.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOProduttore
    {
        /// <summary>
        /// IdProduttore has no attribute, so a new record reads 0 until assigned.
        /// </summary>
        public int IdProduttore { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Produttore { get; set; }
        [StringLength(100, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceProduttore { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Locked { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? OraCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        public DateTime? OraAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
    }
}
