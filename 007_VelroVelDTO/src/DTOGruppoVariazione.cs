/*
 * Describes a variation group: a description and a button text, each with four language-numbered
 * variants, an active flag, a sort order and detail rows that tie it to single variations.
 */
using System.Collections.Generic;

namespace VelroVel.DTO {
    public class DTOGruppoVariazione {
        public DTOGruppoVariazione() {
            List<DTOGruppoVariazioneDettaglio> list = new List<DTOGruppoVariazioneDettaglio>();
        }

        public int Id { get; set; }
        public string Descrizione { get; set; }
        public string DescrizionePulsante { get; set; }
        public bool IsAttiva { get; set; }
        public int Ordine { get; set; }
        public string Descrizione_Lingua_1 { get; set; }
        public string Descrizione_Lingua_2 { get; set; }
        public string Descrizione_Lingua_3 { get; set; }
        public string Descrizione_Lingua_4 { get; set; }
        public string DescrizionePulsante_Lingua_1 { get; set; }
        public string DescrizionePulsante_Lingua_2 { get; set; }
        public string DescrizionePulsante_Lingua_3 { get; set; }
        public string DescrizionePulsante_Lingua_4 { get; set; }

        /// <summary>
        /// Nothing in the constructor assigns Dettagli, so it stays null until a caller sets it,
        /// and adding rows before that throws a null reference error.
        /// </summary>
        public ICollection<DTOGruppoVariazioneDettaglio> Dettagli { get; set; }

    }
}
