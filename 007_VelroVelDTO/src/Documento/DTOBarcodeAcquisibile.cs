/*
 * Describes one scanned barcode line to acquire into a document: quantity, price, four discounts,
 * VAT code and type, plus the resolved product and any pending interaction.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace VelroVel.DTO.Documento
{
    public class DTOBarcodeAcquisibile
    {
        public Guid GuidRiga { get; set; }

        /// <summary>
        /// Data-annotations validation rejects a null, empty or whitespace-only Barcode; the
        /// attribute has no effect unless a validator runs.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Required]
        public String Barcode { get; set; }
        public double Quantita { get; set; }
        public string UserMessage { get; set; }
        public double Prezzo { get; set; }
        public double Sconto1 { get; set; }
        public double Sconto2 { get; set; }
        public double Sconto3 { get; set; }
        public double Sconto4 { get; set; }
        public EnumeratoriDTO.EnumTipoBarcode Tipo { get; set; }

        public String CodiceIva { get; set; }

        public string Descrizione { get; set; }

        public DTOProdotto DtoProdotto { get; set; }

        public DTOOperazioneInterazioneBarcode OperazioneInterazioneBarcode { get; set; }


    }
}
