using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Anagrafiche
{
    /// <summary>
    /// DTO che contiene dati su una specifica tipologia di pagamento.
    /// </summary>
    public class DTOTipologiaPagamento
    {
        /// <summary>
        /// Id identificativo della tipologia di pagamento (Identity - PK - int);
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Descrizione della tipologia del pagamento.
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }

        /// <summary>
        /// Data creazione del record in anagrafica.
        /// </summary>
        public DateTime? DataCreaz { get; set; }

        /// <summary>
        /// Data di ultima modifica delle informazioni del record.
        /// </summary>
        public DateTime? DataAgg { get; set; }

        /// <summary>
        /// Utente che ha effettuato l'ultima modifica del record.
        /// </summary>
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }

        /// <summary>
        /// Priorità delle spese di incasso.
        /// </summary>       
        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PrioritaSpeseIncasso { get; set; }

        /// <summary>
        /// Priorità delle spese di bollo.
        /// </summary>
        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string PrioritaSpeseBollo { get; set; }

        /// <summary>
        /// Codice contabilità della tipologia di pagamento
        /// </summary>
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string CodiceContabilita { get; set; }
    }
}
