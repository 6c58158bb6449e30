/*
 * Describes one variation: codes and descriptions for adding or removing it, in up to four extra
 * languages, plus price lists, print and display flags, colours, a font, dates and an optional
 * ingredient link. Text fields carry StringLength rules for DataAnnotations validation, with
 * limits of 30, 38 or 50 characters and a minimum of 1. The constructor pre-fills the font, both
 * dates and the six price lists so they are not null on a fresh instance. Ingrediente is left
 * null.
 */
using System.ComponentModel.DataAnnotations;
using VelroVel.DTO.Anagrafiche;
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOVariazione
    {
        /// <summary>
        /// DataCreaz and DataAgg are set to new DateTime(), which equals DateTime.MinValue, the
        /// value the fields would hold anyway. A consumer checking for a missing date must compare
        /// against that value, not null.
        /// </summary>
        public DTOVariazione()
        {
            // Font starts as a new DTOFont instead of null, so callers can set its members without
            // creating it first.
            this.Font = new DTOFont();
            this.DataCreaz = new DateTime();
            this.DataAgg = new DateTime();
            this.ListinoAggiunte1 = new List<Anagrafiche.DTOPrezzoFOOD>();
            this.ListinoAggiunte2 = new List<Anagrafiche.DTOPrezzoFOOD>();
            this.ListinoAggiunte3 = new List<Anagrafiche.DTOPrezzoFOOD>();
            this.ListinoDiminuzioni1 = new List<Anagrafiche.DTOPrezzoFOOD>();
            this.ListinoDiminuzioni2 = new List<Anagrafiche.DTOPrezzoFOOD>();
            this.ListinoDiminuzioni3 = new List<Anagrafiche.DTOPrezzoFOOD>();
        }

        public int Id { get; set; }

        public int IdCategoriaVariazione { get; set; }
        /// <summary>
        /// Codice accepts 1 to 30 characters. A 31-character code fails validation with a message
        /// naming the property and the 30 limit. An empty string fails because of MinimumLength,
        /// while null passes since StringLength ignores null.
        /// </summary>
        [StringLength(30, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Codice { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        /// <summary>
        /// Button text is limited to 38 characters, shorter than the 50 allowed for the other
        /// descriptions; the Lingua1 to Lingua4 button texts below use the same 38 limit.
        /// </summary>
        [StringLength(38, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoPc { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneInAggiunta { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneInDiminuzione { get; set; }

        public bool IsAggiuntaAttiva { get; set; }

        public bool IsDiminuzioneAttiva { get; set; }

        /// <summary>
        /// AliquotaIva is a decimal with no range rule here, and Um has only the 1-to-50 length
        /// rule.
        /// </summary>
        public decimal AliquotaIva { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Um { get; set; }

        public bool IsAttiva { get; set; }

        public bool IsVisibileSuMobile { get; set; }

        public int BackColor { get; set; }
        public int ForeColor { get; set; }

        public int OrdineTastoPc { get; set; }

        public int OrdineInStampaComanda { get; set; }
        /// <summary>
        /// Each of the four language variants repeats the same rule as its base field: 50
        /// characters for descriptions and 38 for button text.
        /// </summary>
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneLingua1 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneLingua2 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneLingua3 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneLingua4 { get; set; }
        [StringLength(38, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoPcLingua1 { get; set; }
        [StringLength(38, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoPcLingua2 { get; set; }
        [StringLength(38, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoPcLingua3 { get; set; }
        [StringLength(38, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoPcLingua4 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneAggiuntaLingua1 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneAggiuntaLingua2 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneAggiuntaLingua3 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneAggiuntaLingua4 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneDiminuzioneLingua1 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneDiminuzioneLingua2 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneDiminuzioneLingua3 { get; set; }
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneDiminuzioneLingua4 { get; set; }
        /// <summary>
        /// Paired lists 1 to 3 for additions and for reductions. The constructor fills all six with
        /// empty lists, but the public setters let a caller replace any of them with null.
        /// </summary>
        public ICollection<DTOPrezzoFOOD> ListinoAggiunte1 { get; set; }
        public ICollection<DTOPrezzoFOOD> ListinoAggiunte2 { get; set; }
        public ICollection<DTOPrezzoFOOD> ListinoAggiunte3 { get; set; }
        public ICollection<DTOPrezzoFOOD> ListinoDiminuzioni1 { get; set; }
        public ICollection<DTOPrezzoFOOD> ListinoDiminuzioni2 { get; set; }
        public ICollection<DTOPrezzoFOOD> ListinoDiminuzioni3 { get; set; }
        public bool IsNonStampareInComanda { get; set; }
        public bool IsNonStampareInConto { get; set; }
        public bool IsVariazionePerSconto { get; set; }
        public bool IsVariazionePerDescrizioneLibera { get; set; }
        public bool IsVariazionePerMaggiorazione { get; set; }
        public bool IsVariazioneVeloce { get; set; }
        public bool IsNascondiIconaAddDim { get; set; }
        public bool IsUsaTestoAddDimVariazione { get; set; }
        public DTOFont Font { get; set; }
        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }
        /// <summary>
        /// IdIngrediente is nullable, so a variation may have no ingredient. Ingrediente is not
        /// created by the constructor and stays null unless filled.
        /// </summary>
        public int? IdIngrediente { get; set; }
        public DTOIngrediente Ingrediente { get; set; }

        /// <summary>
        /// Both stock flags default to false on a new instance.
        /// </summary>
        public bool IsAttivaGiacenzaCivetta { get; set; }

        public bool IsAttivaGiacenzaLight { get; set; }
    }
}
