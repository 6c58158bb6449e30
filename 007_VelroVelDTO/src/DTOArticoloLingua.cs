/*
 * Per-language texts of an item, keyed by IdLingua and IdArticolo; Required on these non-nullable
 * ints is met by any value, so 0 passes validation.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOArticoloLingua
    {
        [Required]
        public int IdLingua { get; set; }
        [Required]
        public int IdArticolo { get; set; }
        public String Descrizione { get; set; }
        public String SchedaTecnica { get; set; }
        public String DescrizioneCassa { get; set; }
        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
