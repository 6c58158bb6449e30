/*
 * Groups two integration shapes: order data from JustEat with a processed flag, and the request
 * and result of sending a document.
 */
using static VelroVel.DTO.EnumeratoriDTO;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    #region JustEat
    public class DTOJustEatData
    {
        public DTOJustEatData() { }

        public string IdClienteJustEat { get; set; }

        public string IdExternalOrder { get; set; }

        public string EmailCliente { get; set; }

        public bool IsElaborata { get; set; }
    }
    #endregion

    #region Mail
    public class DTOInviaDocumentoResponse
    {
        /// <summary>
        /// Required on an enum never fails because the value cannot be null. An unset TipoDocumento
        /// holds the underlying value 0.
        /// </summary>
        [Required]
        public TipoDocumento TipoDocumento { get; set; }

        public int IdCliente { get; set; }

        public int IdDocumento { get; set; }

        [Required]
        public string NomeReport { get; set; }

        /// <summary>
        /// IsInviato and Errore carry no validation. Errore may be null.
        /// </summary>
        public bool IsInviato { get; set; }

        public string Errore { get; set; }
    }
    #endregion
}
