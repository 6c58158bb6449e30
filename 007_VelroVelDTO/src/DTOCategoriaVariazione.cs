/*
 * Carries a category of dish variations: its code, description, list of variations, mobile
 * visibility, colours, and PC button text and order. It also holds switches for which variations
 * and additions appear, a mandatory flag, four language variants, font, and creation and update
 * times.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using VelroVel.ORM;

namespace VelroVel.DTO
{
    public class DTOCategoriaVariazione
    {
        /// <summary>
        /// Builds the font and an empty variation list so neither is null on a new instance. Both
        /// dates start at DateTime.MinValue.
        /// </summary>
        public DTOCategoriaVariazione()
        {
            Font = new DTOFont();
            DataCreaz = new DateTime();
            DataAgg = new DateTime();
            Variazioni = new List<DTOVariazione>();
        }

        public int Id { get; set; }

        public int Codice { get; set; }
        /// <summary>
        /// The base description allows 25 characters, while the language variants further down
        /// allow 50.
        /// </summary>
        [StringLength(25, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        public ICollection<DTOVariazione> Variazioni { get; set; }

        public bool IsVisibileSuMobile { get; set; }
        /// <summary>
        /// Non-nullable, so a colour left unset reads as 0 rather than as absent.
        /// </summary>
        public int BackColor { get; set; }
        public int ForeColor { get; set; }

        [StringLength(38, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoPc { get; set; }
        public bool IsMostraSoloVariazioniPietanzaDaVariare { get; set; }
        public bool IsMostraComunqueAggiunte { get; set; }

        public int OrdineTastoPc { get; set; }
        public bool IsCategoriaSistema { get; set; }


        public bool IsObbligatoria { get; set; }


        /// <summary>
        /// Null passes these length checks; only an empty string fails the minimum of 1.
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

        public DTOFont Font { get; set; }

        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }
    }
}
