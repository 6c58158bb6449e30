/*
 * Defines the request and response objects for the picking operations: updating a picked quantity,
 * producing a document from selected order keys, validating barcodes against two lists of selected
 * keys plus barcodes not in the orders, and adding a detail from picking. Each constructor here
 * starts its collection properties as empty lists, so callers can add keys without null checks.
 * Other references stay null until set, and the Required rules apply only when a DataAnnotations
 * validator runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using static VelroVel.DTO.EnumeratoriDTO;

namespace VelroVel.DTO
{
    public class DTOAggiornaPicking
    {
        [Required]
        public int IdOrdineCliente { get; set; }

        [Required]
        public int IdRigaOrdineCliente { get; set; }

        /// <summary>
        /// Required on a string rejects null, empty and whitespace-only values by default, so a
        /// blank Barcode fails validation.
        /// </summary>
        [Required]
        public string Barcode { get; set; }

        [Required]
        public double QtaPicking { get; set; }

        /// <summary>
        /// Because the type is int?, IdUtente fails Required when null, whereas the non-nullable
        /// properties above always hold a value.
        /// </summary>
        [Required]
        public int? IdUtente { get; set; }
    }

    public class DTOEvadiBarcodePicking
    {
        public DTOEvadiBarcodePicking()
        {
            ChiaviOrdiniSelezionati = new List<int>();
        }

        public int? IdMovimentoMagazzino { get; set; }

        [Required]
        public TipoDocumento TipoDocumento { get; set; }

        /// <summary>
        /// IdUtente is a plain int with no Required here, so an omitted value becomes 0.
        /// </summary>
        public int IdUtente { get; set; }

        public int? IdCausale { get; set; }

        public int? IdBollettario { get; set; }

        public int? IdMagazzino { get; set; }

        public List<int> ChiaviOrdiniSelezionati { get; set; }

        public DTOStampaReport DtoStampaReport { get; set; }

        public DateTime? DataDocumentoDDT { get; set; }

        public string NumeroDocumentoDDT { get; set; }

        public DateTime? DataDocumentoFattura { get; set; }

        public string NumeroDocumentoFattura { get; set; }

        public DTOInfoDocumento DTOInfoDocumento { get; set; }

        public int? IdPagamento { get; set; }

        public int? IdBanca { get; set; }
    }

    public class DTOValidaBarcodePickingResponse
    {
        public DTOValidaBarcodePickingResponse()
        {
            DTOOrdineClienteDettagli = new List<DTOOrdineClienteDettaglio>();
            DTOOrdineFornitoreDettagli = new List<DTOOrdineFornitoreDettaglio>();
        }

        /// <summary>
        /// DtoListaAcquisibili has no initializer, so it is null unless set, unlike the two detail
        /// collections.
        /// </summary>
        public VelroVel.DTO.Documento.DTOListaAcquisibili DtoListaAcquisibili { get; set; }
        public ICollection<DTOOrdineClienteDettaglio> DTOOrdineClienteDettagli { get; set; }
        public ICollection<DTOOrdineFornitoreDettaglio> DTOOrdineFornitoreDettagli { get; set; }
    }

    public class DTOValidaBarcodePicking
    {
        public DTOValidaBarcodePicking()
        {
            ChiaviOrdiniClientiSelezionati = new List<int>();
            ChiaviOrdiniFornitoriSelezionati = new List<int>();
            DTOBarcodeEvasioneNonInOrdini = new List<DTOBarcodeEvasioneNonInOrdine>();
        }

        public DTOValidaBarcode DTOValidaBarcode { get; set; }

        public List<int> ChiaviOrdiniClientiSelezionati { get; set; }

        public List<int> ChiaviOrdiniFornitoriSelezionati { get; set; }

        /// <summary>
        /// Holds DTOBarcodeEvasioneNonInOrdine entries, each a barcode with a decimal quantity.
        /// </summary>
        public ICollection<DTOBarcodeEvasioneNonInOrdine> DTOBarcodeEvasioneNonInOrdini { get; set; }
    }

    public class DTOAggiungiDettaglioClienteDaPicking
    {
        [Required]
        public int IdOrdineCliente { get; set; }

        [Required]
        public double QtaPicking { get; set; }

        /// <summary>
        /// Because the type is Guid?, Required fails only when no value is given.
        /// </summary>
        [Required]
        public Guid? ValidaBarcodeGuid { get; set; }

        [Required]
        public int? IdUtente { get; set; }
    }
}
