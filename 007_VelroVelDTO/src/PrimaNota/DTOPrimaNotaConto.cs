/*
 * One account line of a journal entry: its position, an account code split into Mastro, Conto and
 * SottoConto, an amount and a debit/credit marker, with length limits declared by data
 * annotations.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.PrimaNota
{
    public class DTOPrimaNotaConto
    {
        public int Id { get; set; }
        public Nullable<int> IdPrimaNota { get; set; }
        public Nullable<int> Riga { get; set; }
        public Nullable<int> IdImputazione { get; set; }
        public Nullable<int> IdConto { get; set; }
        /// <summary>
        /// StringLength with MinimumLength 0 enforces only the maximum, and a null value passes.
        /// The message puts the field name at {0} and the limit at {1}, so a five-character Mastro
        /// fails with "Mastro -&gt; Lunghezza massima 4". The check applies only when a validator
        /// runs.
        /// </summary>
        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Mastro { get; set; }
        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Conto { get; set; }
        [StringLength(4, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string SottoConto { get; set; }
        [StringLength(4000, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public Nullable<double> Importo { get; set; }
        /// <summary>
        /// DareAvere holds at most one character.
        /// </summary>
        [StringLength(1, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DareAvere { get; set; }
        public Nullable<System.DateTime> DataCreaz { get; set; }
        public Nullable<System.DateTime> DataAgg { get; set; }
        [StringLength(255, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string UtenteUltimoAccesso { get; set; }
        [StringLength(50, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string DenominazioneConto { get; set; }
        public Nullable<int> IdScadenza { get; set; }
        public Nullable<int> IdCDC { get; set; }
    }
}
