/*
 * Group of extra-field definitions for a table type, with display order, a description of up to
 * 255 characters, update info and an IsFocused flag.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;

namespace VelroVel.DTO.DatiUlteriori
{
    public class DTODatoUlterioreGruppo
    {
        public int Id { get; set; }
        public Nullable<int> IdTipoTabella { get; set; }
        public Nullable<int> Ordine { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }

        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        public Nullable<int> DescriptionId { get; set; }

        /// <summary>
        /// Non-nullable bool, so it stays false when absent from the input.
        /// </summary>
        public bool IsFocused { get; set; }
    }
}
