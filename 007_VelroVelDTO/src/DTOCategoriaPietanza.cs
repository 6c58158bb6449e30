/*
 * Carries a dish category: its codes and optional parent and group ids, its dishes, variation
 * categories and portion combinations, and button texts for PC and mobile in a base and four extra
 * languages. It also holds print and display order, takeaway surcharge and price-limit settings,
 * colours, font, and creation and update times. Data annotations cap each text's length for
 * validation.
 */
using VelroVel.DTO.Anagrafiche;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOCategoriaPietanza
    {
        /// <summary>
        /// Creates every collection and the font up front so callers can add to them without null
        /// checks. The two dates start at DateTime.MinValue, since new DateTime() is the default
        /// value.
        /// </summary>
        public DTOCategoriaPietanza()
        {
            Font = new DTOFont();
            DataCreaz = new DateTime();
            DataAgg = new DateTime();
            LimitePrezzi = new List<VelroVel.DTO.Anagrafiche.DTOPrezzoFOOD>();
            Pietanze = new List<DTOPietanza>();
            CategorieVariazioni = new List<DTOCategoriaVariazione>();
            CombinazioniPorzione = new List<DTOCombinazionePorzione>();
        }

        public int Id { get; set; }
        public int Codice { get; set; }
        public int? IdSuperCategoria { get; set; }
        public int? IdGruppoCategoria { get; set; }

        public ICollection<DTOCategoriaVariazione> CategorieVariazioni { get; set; }
        public ICollection<DTOCombinazionePorzione> CombinazioniPorzione { get; set; }
        public ICollection<DTOPietanza> Pietanze { get; set; }

        /// <summary>
        /// StringLength rejects an empty string because MinimumLength is 1, but lets null through,
        /// as the attribute treats null as valid. The message fills {0} with the member name and
        /// {1} with the maximum, here 50.
        /// </summary>
        [StringLength(50, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        [StringLength(38, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoPc { get; set; }

        [StringLength(6, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoMobile { get; set; }

        /// <summary>
        /// Each of the four language variants repeats its base field's limit: 50 for descriptions,
        /// 38 for PC button text and 6 for mobile button text.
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

        [StringLength(6, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoMobileLingua1 { get; set; }
        [StringLength(6, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoMobileLingua2 { get; set; }
        [StringLength(6, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoMobileLingua3 { get; set; }
        [StringLength(6, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DescrizioneTastoMobileLingua4 { get; set; }

        /// <summary>
        /// The nullable amount lets the surcharge value be absent even when the flag is set;
        /// nothing here ties the two together.
        /// </summary>
        public bool IsMaggiorazioneAsporto { get; set; }
        public decimal? ImportoMaggiorazioneAsporto { get; set; }

        public int OrdineTastoPc { get; set; }
        public int OrdineInStampaComanda { get; set; }
        public int OrdineInStampaConto { get; set; }

        public int? TurnoConcorrente { get; set; }
        /// <summary>
        /// The price-limit list starts empty from the constructor regardless of this flag.
        /// </summary>
        public bool IsAttivoLimitePrezzo { get; set; }
        public ICollection<DTOPrezzoFOOD> LimitePrezzi { get; set; }

        public bool IsVisibileSuMobile { get; set; }
        /// <summary>
        /// Nullable, unlike the int colours of DTOCategoriaVariazione, so a category can leave
        /// either colour unset.
        /// </summary>
        public int? BackColor { get; set; }
        public int? ForeColor { get; set; }
        public bool IsTavoloInLiberazione { get; set; }

        public bool IsEscludiCalcoloScontoTotale { get; set; }
        public bool IsEscludiCalcoloMaggiorazioneTotale { get; set; }
        public bool IsVisualizzazioneElenco { get;  set; }
        public int? IdCategoriaSuccessiva { get; set; }

        /// <summary>
        /// Turno and TurnoPredefinito share the EnumTipoTurno type; when not set, both hold the
        /// enum's zero value.
        /// </summary>
        public EnumeratoriDTO.EnumTipoTurno Turno { get;  set; }
        public bool IsVisibileSuAppSelfOrder { get; set; }

        public bool IsApplicaFormati { get; set; }
        public bool IsApplicaComposizioni { get; set; }

        public bool IsConcorreCalcoloNumeroPietanzeDaAsporto { get; set; }

        public bool IsCategoriaSistema { get; set; }
        public bool IsCategoriaCoperti { get; set; }
        public EnumeratoriDTO.EnumTipoTurno TurnoPredefinito { get; set; }

        public DTOFont Font { get; set; }

        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }

    }
}
