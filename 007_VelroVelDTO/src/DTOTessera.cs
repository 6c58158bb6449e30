/*
 * Holds the shapes for loyalty and prepaid cards. DTOTransazioneTessera records a movement tied to
 * a warehouse, a till, a card and a transaction type id. DTOTipoTransazioneTessera describes that
 * type with an accumulation flag. DTOModelloTessera defines a card template with a type, an expiry
 * mode, an activation window, a validity span in days and a prepaid discount.
 */
using static VelroVel.DTO.EnumeratoriDTO;
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    #region Transazione Carte E Tessere Fedelta
    public class DTOTransazioneTessera
    {
        public int Id { get; set; }
        public int IdMagazzino { get; set; }
        public int IdCassa { get; set; }
        public int IdTessera { get; set; }
        public int IdTipoTransazione { get; set; }
        public DateTime DataTransazione { get; set; }
        public decimal ImportoTransazione { get; set; }
        public decimal MovimentoCard { get; set; }
        public string DescrizioneMovimentoCard { get; set; }
        /// <summary>
        /// The three Documento fields are nullable and independent, so a transaction can carry
        /// none, some or all of them.
        /// </summary>
        public EnumFormaDiChiusuraConto? DocumentoTipo { get; set; }
        public int? DocumentoNumero { get; set; }
        public DateTime? DocumentoData { get; set; }
        public bool IsElaborato { get; set; }
        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }
    }

    public class DTOTipoTransazioneTessera
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public bool IsAccumulo { get; set; }
        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }
    }
    #endregion

    #region Modello Tessere
    public class DTOModelloTessera
    {
        public int Id { get; set; }
        /// <summary>
        /// Descrizione must be non-null, non-blank and 1 to 100 characters. Required also rejects
        /// whitespace-only text that StringLength alone would accept.
        /// </summary>
        [Required]
        [StringLength(100, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string Descrizione { get; set; }
        public EnumTesseraTipologia Tipologia { get; set; }
        public EnumTesseraModoScadenza ModoScadenza { get; set; }
        /// <summary>
        /// AttivaDal, DisattivaDal and ValidaPerTotGiorni are all optional. No check ties them to
        /// ModoScadenza.
        /// </summary>
        public DateTime? AttivaDal { get; set; }
        public DateTime? DisattivaDal { get; set; }
        public int? ValidaPerTotGiorni { get; set; }

        public bool IsPredefinito { get; set; }

        /// <summary>
        /// ScontoPrepagata is a non-nullable decimal, so an unset value is 0.
        /// </summary>
        public decimal ScontoPrepagata { get; set; }

        public DateTime DataCreaz { get; set; }
        public DateTime DataAgg { get; set; }
    }
    #endregion
}
