/*
 * Carries one validation row of a warehouse movement with no behaviour: barcode, article, unit,
 * description, ordered and validated quantities as decimal?, a note and audit stamps. Every field
 * may be null.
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

        public decimal? QtaOrdinata { get; set; }

        public decimal? QtaValidata { get; set; }

        public string NoteRiga { get; set; }

        public DateTime? DataCreaz { get; set; }
        
        public DateTime? DataAgg { get; set; }

        public string UtenteUltimoAccesso { get; set; }
    }
}
