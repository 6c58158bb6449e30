/*
 * COM-visible promotion type whose idTipoPromo setter keeps Descrizione and isPaniere derived from
 * the chosen type.
 */
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class DTOTipoPromozioni : IComDTOTipoPromozioni
    {

        public DTOTipoPromozioni()
        {
        }

        /// <summary>
        /// Runs on every idTipoPromo assignment: MixMatch gives Descrizione "Mix-match" and
        /// isPaniere true; a type To_String does not list throws NotImplementedException after
        /// _idTipoPromo is already stored.
        /// </summary>
        private void SetTipo(EnumeratoriDTO.TipoPromo tipo)
        {
            _idTipoPromo = tipo;
            this.Descrizione = tipo.To_String();
            this.isPaniere = tipo.isPaniere();
        }

        private EnumeratoriDTO.TipoPromo _idTipoPromo;
        public EnumeratoriDTO.TipoPromo idTipoPromo
        {
            get
            {
                return _idTipoPromo;
            }
            set
            {
                SetTipo(value);
            }
        }

        public String Descrizione { get; set; }

        public Boolean isPaniere { get; set; }





    }
}
