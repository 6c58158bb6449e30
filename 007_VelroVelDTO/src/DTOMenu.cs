/*
 * Describes one menu: its flags, colours, type and management mode, plus its detail rows and rules
 * as child collections.
 */
using System.Collections.Generic;

namespace VelroVel.DTO
{
    public class DTOMenu
    {
        public DTOMenu()
        {
            // Only DettagliMenu is created empty here; RegoleMenu stays null until assigned.
            DettagliMenu = new List<DTOMenuDettaglio>();
        }

        public int Id { get; set; }

        public string Descrizione { get; set; }

        public bool IsAttivo { get; set; }

        /// <summary>
        /// Colours are kept as plain int values; nothing in this class converts them.
        /// </summary>
        public int BackColor { get; set; }
        public int ForeColor { get; set; }

        public EnumeratoriDTO.EnumTipoMenu Tipo { get; set; }

        public EnumeratoriDTO.EnumTipoGestioneMenu ModoGestione { get; set; }

        public bool IsMenuControllato { get; set; }

        #region REGOLE APPLICATE AL MENU
        public bool IsApplicaPrezzoVariazioneAggiunta { get; set; }
        public bool IsApplicaPrezzoVariazioneDiminuzione { get; set; }
        public bool IsUtilizzaComposizioni { get; set; }
        public bool IsUtilizzaFormati { get; set; }
        public ICollection<DTOMenuDettaglio> DettagliMenu { get; set; }
        public ICollection<DTOMenuRegole> RegoleMenu { get; set; }
        #endregion

    }
}
