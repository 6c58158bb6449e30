/*
 * A COM-visible promotion state with a description.
 */
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.InteropServices;
using VelroVel.DTO.DtoForCom;

namespace VelroVel.DTO
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.None)]
    public class DTOStatoPromozioni: IComDTOStatoPromozioni
    {
        public EnumeratoriDTO.StatoPromo Stato
        {
            get { return pStato; }
            set { SetStato(value); }
        }
        private EnumeratoriDTO.StatoPromo pStato;

        /// <summary>
        /// Setting Stato also overwrites Descrizione with the enum value's ToString, which is a
        /// member name or, for an undefined value, its number. A later write to Descrizione is kept
        /// until the next state change.
        /// </summary>
        private void SetStato(EnumeratoriDTO.StatoPromo stato)
        {
            pStato = stato;
            Descrizione = stato.ToString();
        }

        public string Descrizione { get; set; }
    }
}
