/*
 * Groups IdCategoriaInnesco, the IdCategorie and IdPietanze id lists and a warehouse id. The
 * constructor creates both lists, so they start empty rather than null.
 */
using System.Collections.Generic;

namespace VelroVel.DTO {
    public class ListinoAmmessoComposizioneGuidata {
        public ListinoAmmessoComposizioneGuidata() {
            IdCategorie = new List<int>();
            IdPietanze = new List<int>();
        }

        public int IdCategoriaInnesco { get; set; }
        public List<int> IdCategorie { get; set; }
        public List<int> IdPietanze { get; set; }

        public int idMagazzino { get; set; }
    }
}
