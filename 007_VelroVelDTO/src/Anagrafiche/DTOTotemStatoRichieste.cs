/*
 * Records the state of one totem request: Guid keys for the request and its transaction, the
 * comanda and cassa it concerns, the operation type and outcome as enums, and optional payment,
 * error and guest-comanda data.
 */
using System;
using System.ComponentModel.DataAnnotations;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.DTO.Anagrafiche
{
    public class DTOTotemStatoRichieste
    {
        public System.Guid Id { get; set; }
        public System.Guid IdTransazione { get; set; }
        public int IdComanda { get; set; }
        public int? IdFormaPagamento { get; set; }
        public decimal? ImportoPagamento { get; set; }
        public int IdCassa { get; set; }
        public enmTotemOpType IdOperazione { get; set; }
        public enmEsitoTotem Stato { get; set; }
        public int? IdComandaGuest { get; set; }
        public bool IsOperatore { get; set; }
        public int? CodiceErrore { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        /// <summary>
        /// TransazionePos allows up to 4000 characters, far above the 255 of Descrizione and
        /// Segnaposto; on overflow, validation fills the property name and the limit into the
        /// message.
        /// </summary>
        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string TransazionePos { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Segnaposto { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
    }
}
