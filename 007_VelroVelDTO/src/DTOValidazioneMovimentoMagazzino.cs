/*
 * One row of a stock movement validation: the article, unit and description, ordered quantity
 * against validated quantity, a note, and audit fields.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOValidazioneMovimentoMagazzino
    {
        public int? Id { get; set; }
        public int? IdTestata { get; set; }
        public string Barcode { get; set; }
        public int? IdArticolo { get; set; }
        public string UM { get; set; }
        public string Descrizione { get; set; }
        /// <summary>
        /// Quantities are nullable decimals, so arithmetic on them yields null when either side is
        /// unset.
        /// </summary>
        public decimal? QtaOrdinata { get; set; }
        public decimal? QtaValidata { get; set; }
        public string NoteRiga { get; set; }
        public DateTime? DataCreaz { get; set; }
        public DateTime? DataAgg { get; set; }
        public string UtenteUltimoAccesso { get; set; }
    }
}
