/*
 * Describes a dish in the catalogue: codes and descriptions in a base form and four language
 * variants, tax rate and codes, three price lists, a recipe, display colours, button order,
 * behaviour flags, tare, image and extra data. The constructor fills every collection and the
 * font, so they start non-null. The StringLength attributes only take effect when a
 * DataAnnotations validator runs over the object; assigning a property never checks them.
 */
using System.Collections.Generic;
using VelroVel.DTO.Anagrafiche;
using System;
using System.Drawing;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{

    public class DTOPietanza
    {
        public DTOPietanza()
        {
            Font = new DTOFont();

            // Assigning default(DateTime) gives DateTime.MinValue, the same value the fields would
            // hold without these lines. It stays until a caller sets real timestamps.
            DataCreaz = default(DateTime);
            DataAgg = default(DateTime);

            Listino1 = new List<DTOPrezzoFOOD>();
            Listino2 = new List<DTOPrezzoFOOD>();
            Listino3 = new List<DTOPrezzoFOOD>();
            Ricetta = new List<DTOIngrediente>();
            DatiExtra = new List<DTOPietanzaDatoExtra>();
        }

        public int Id { get; set; }

        public int IdCategoriaPietanza { get; set; }

        /// <summary>
        /// MinimumLength = 1 makes an empty string fail validation, yet StringLengthAttribute
        /// treats null as valid, so a null Codice passes. In the message, {0} is the member name
        /// and {1} the maximum; a 31-character Codice yields "Codice -&gt; Lunghezza massima 30".
        /// </summary>
        [StringLength(30, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Codice { get; set; }


        [StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        /// <summary>
        /// Button texts allow 38 characters, against 100 for the full descriptions. The same pair
        /// of limits repeats for each of the four language variants below.
        /// </summary>
        [StringLength(38, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoPc { get; set; }


        [StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneLingua1 { get; set; }

        [StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneLingua2 { get; set; }

        [StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneLingua3 { get; set; }

        [StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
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
        public string Um { get; set; }

        /// <summary>
        /// Decimal here, unlike the double AliquotaIva of DTOComandaDettaglio.
        /// </summary>
        public decimal AliquotaIva { get; set; }

        public string CodiceIva { get; set; }
        public string CodiceIva_Asporto { get; set; }

        /// <summary>
        /// Same rule as the other strings: an empty note fails validation while null passes.
        /// </summary>
        [StringLength(4000, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Note { get; set; }

        public ICollection<DTOPrezzoFOOD> Listino1 { get; set; }
        public ICollection<DTOPrezzoFOOD> Listino2 { get; set; }
        public ICollection<DTOPrezzoFOOD> Listino3 { get; set; }

        public ICollection<DTOIngrediente> Ricetta { get; set; }

        /// <summary>
        /// Nullable, so null means no colour is stored, which is distinct from the value 0.
        /// </summary>
        public int? BackColor { get; set; }

        public int? ForeColor { get; set; } 

        public int OrdineTastoPc { get; set; }

        public int OrdineTastoMobile { get; set; }

        public bool IsAttiva { get; set; }

        public bool IsVisibileSuMobile { get; set; }

        public bool IsRicettaDisponibile { get; set; }

        public bool IsConfermaQtaPrezzoInConto { get; set; } 

        public bool IsRichiediPrezzoInInserimento { get; set; }

        public bool IsRichiediQtaInInserimento { get; set; }

        public bool IsInMenuDelGiorno { get; set; }

        public bool IsNonFiscale { get; set; }

        public bool IsNonStampareInComanda { get; set; }

        public bool IsNonStampareInConto { get; set; }

        public bool IsAttivaGiacenzaLight { get; set; }

        public bool IsAttivaGiacenzaCivetta { get; set; }

        public bool IsConcorreAlCalcoloDelServizioAlTavolo { get; set; }

        public bool IsGestitaAPeso { get; set; }

        public bool IsAttivaTara { get; set; }

        /// <summary>
        /// Stored on its own; nothing in this class ties it to IsAttivaTara or IsGestitaAPeso.
        /// </summary>
        public decimal Tara { get; set; }

        public bool IsPietanzaPerTrasporto { get; set; }

        public bool IsPietanzaPerServizio { get; set; }

        public bool IsPietanzaPerSconto { get; set; }

        public bool IsPietanzaPerMenuDelGiorno { get; set; }

        public bool IsIgnoraPrezziVariazioni { get; set; }

        public bool IsEscludiDaInvioApp { get; set; } 

        [StringLength(255, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Immagine { get; set; }

        public ICollection<DTOPietanzaDatoExtra> DatiExtra { get; set; }

        public DTOFont Font { get; set; }

        public DateTime DataCreaz { get; set; }

        public DateTime DataAgg { get; set; }
    }
}
