/*
 * Carries a CodiceTesseraFidelity and one document. The document holds a ValutaId and a list of
 * rows, each with an optional ProdottoId, a line total, a quantity and
 * IsEscludiDaConteggioFidelity.
 */
using VelroVel.DTO.Zefiro.Anagrafiche;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Zefiro.Fidelity
{
    public class SaldoFidelityConScontrinoInputDto
    {
        /// <summary>
        /// Under validation, [Required] rejects null codes and, by default, empty or
        /// whitespace-only ones.
        /// </summary>
        [Required]
        public string CodiceTesseraFidelity { get; set; }
        public DocumentoSaldoFidelityDtoSave ScontrinoDtoSave { get; set; }
         
    }

    public class DocumentoSaldoFidelityDtoSave
    {
        /// <summary>
        /// Starts the row list empty so rows can be added at once.
        /// </summary>
        public DocumentoSaldoFidelityDtoSave()
        {
            DocumentoDettagliDtoSave = new List<DocumentoDettaglioSaldoFidelityDtoSave>();
        }

        [Required]
        public long ValutaId { get; set; }

        public List<DocumentoDettaglioSaldoFidelityDtoSave> DocumentoDettagliDtoSave { get; set; }
    }

    public class DocumentoDettaglioSaldoFidelityDtoSave
    {
        public long? ProdottoId { get; set; }
        public decimal TotalePrezzoRigaConScontoConImposta { get; set; }
        public decimal Quantita { get; set; }
        public bool IsEscludiDaConteggioFidelity { get; set; }
    }
}
