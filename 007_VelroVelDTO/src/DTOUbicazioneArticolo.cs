/*
 * Row linking an optional IdUbicazione to an optional IdArticolo, with its last update date and
 * user name.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Newtonsoft.Json;
using VelroVel.DTO;
using VelroVel.DTO.Anagrafiche;

namespace VelroVel.DTO
{
    public class DTOUbicazioneArticolo
    {
        public int Id { get; set; }
        public Nullable<int> IdUbicazione { get; set; }
        public Nullable<int> IdArticolo { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }

        /// <summary>
        /// MinimumLength 0 allows empty strings; only values over 255 characters fail.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
    }
}
