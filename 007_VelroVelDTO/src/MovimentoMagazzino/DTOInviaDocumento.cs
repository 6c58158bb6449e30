using System;

namespace VelroVel.DTO.MovimentoMagazzino
{
    public class DTOInviaDocumento
    {


        #region "Proprieta"


        /// <summary>
        /// fornisce il tipo di documento per eseguire l'invio via mail 
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public EnumeratoriDTO.TipoDocumento TipoDocumento { get; set; }

        /// <summary>
        /// Identificatore del Documento da Inviare
        /// </summary>
        public Int32 IdDocumento { get; set; }

        [System.ComponentModel.DataAnnotations.Required]
        public String NomeReport { get; set; }

        #endregion


    }
}
