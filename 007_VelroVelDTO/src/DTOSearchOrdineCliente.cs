/*
 * Search criteria for customer orders, where every filter is nullable or optional. Validation
 * limits the first name line to 1 to 80 characters and the barcode to 1 to 30.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO
{
    public class DTOSearchOrdineCliente
    {
        [StringLength(80, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale1Cliente { get; set; }
        /// <summary>
        /// A MinimumLength of 0 lets the second name line be an empty string.
        /// </summary>
        [StringLength(80, MinimumLength = 0, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string RagioneSociale2Cliente { get; set; }
        public DateTime? DataOrdine { get; set; }
        public int? NumeroOrdine { get; set; }
        [StringLength(30, MinimumLength = 1, ErrorMessage = "{0} -> Lunghezza massima {1}")]
        public string BarcodeDocumentoOrdine { get; set; }
        public int? IdDTOCliente { get; set; }
        public int? IdDTODestinazione { get; set; }
    }
}
