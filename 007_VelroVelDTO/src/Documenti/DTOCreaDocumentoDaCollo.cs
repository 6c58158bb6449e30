/*
 * Request to create a document of TipoDocumento from a DTOCollo, with optional causale, payment,
 * bank and bollettario ids, print settings, and separate date and number pairs for the DDT and the
 * Fattura.
 */
using VelroVel.DTO.Anagrafiche;
using Newtonsoft.Json;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace VelroVel.DTO.Documenti
{
    using static EnumeratoriDTO;

    public class DTOCreaDocumentoDaCollo
    {
        /// <summary>
        /// [Required] on a non-nullable enum always passes; only DtoCollo can fail it, by being
        /// null.
        /// </summary>
        [Required]
        public TipoDocumento TipoDocumento { get; set; }

        [Required]
        public DTOCollo DtoCollo { get; set; }
        public int? IdCausale { get; set; }
        public DTOStampaReport DtoStampaReport { get; set; }
        /// <summary>
        /// Defaults to true, so printing is requested unless the caller sets it to false.
        /// </summary>
        public bool IsEseguiStampa { get; set; } = true;
        public DTOInfoDocumento DTOInfoDocumento { get; set; }
        public int? IdPagamento { get; set; }
        public int? IdBanca { get; set; }
        public int? IdBollettario { get; set; }
        public DateTime? DataDocumentoDDT { get; set; }
        public string NumeroDocumentoDDT { get; set; }
        public DateTime? DataDocumentoFattura { get; set; }
        public string NumeroDocumentoFattura { get; set; }
    }
}
