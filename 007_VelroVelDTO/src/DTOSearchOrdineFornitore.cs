/*
 * Search criteria for supplier orders, adding warehouse and user ids to the customer search
 * fields. Validation limits the first name line to 1 to 80 characters, the second to 0 to 80, and
 * the barcode to 1 to 30.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOSearchOrdineFornitore
    {
        [StringLength(80, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale1Fornitore { get; set; }
        [StringLength(80, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale2Fornitore { get; set; }
        public DateTime? DataOrdine { get; set; }
        public int? NumeroOrdine { get; set; }
        [StringLength(30, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string BarcodeDocumentoOrdine { get; set; }
        public int? IdDTOFornitore { get; set; }
        public int? IdDTOMagazzino { get; set; }
        public int? IdUtente { get; set; }
    }
}
