/*
 * Holds the filters for searching stock movements to validate: customer, destination, supplier,
 * barcode, document or reference data, or a free-text term. It can also report whether the caller
 * filled any of them.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOSearchValidazioneMovimentoMagazzino
    {
        public bool? IsCaricaSoloMovimentiDaValidare { get; set; } 
        public int? IdDTOCliente { get; set; }
        public int? IdDTODestinazione { get; set; }
        public int? IdDTOFornitore { get; set; }
        public string RagioneSociale1Cliente { get; set; }
        public string RagioneSociale2Cliente { get; set; }
        public string RagioneSociale1Fornitore { get; set; }
        public string RagioneSociale2Fornitore { get; set; }
        public string BarcodeMovimentoMagazzino { get; set; }
        public int? IdDTOCausale { get; set; }
        public int? NumeroDocumento { get; set; }
        public DateTime? DataDocumento { get; set; }
        public string NumeroFatturaRiferimento { get; set; }
        public DateTime? DataFatturaRiferimento { get; set; }
        public string NumeroDDTRiferimento { get; set; }
        public DateTime? DataDDTDocumento { get; set; }
        public string RicercaGenerica { get; set; }

        /// <summary>
        /// A text filter counts as empty when it is null or an empty string, while an id, number or
        /// date filter counts as empty only when null. So NumeroDocumento = 0 or DataDocumento =
        /// DateTime.MinValue makes the result false, and so does a whitespace-only string.
        /// </summary>
        public bool IsAllFieldEmpty()
        {
            return String.IsNullOrEmpty(BarcodeMovimentoMagazzino) && IdDTOCliente == null && IdDTODestinazione == null && IdDTOFornitore == null 
                   && string.IsNullOrEmpty(RagioneSociale1Cliente) && string.IsNullOrEmpty(RagioneSociale2Cliente) && string.IsNullOrEmpty(RagioneSociale1Fornitore) && string.IsNullOrEmpty(RagioneSociale2Fornitore) 
                   && IdDTOCausale == null && NumeroDocumento == null && DataDocumento == null && string.IsNullOrEmpty(RicercaGenerica) && string.IsNullOrEmpty(NumeroDDTRiferimento) 
                   && DataDDTDocumento == null && string.IsNullOrEmpty(NumeroFatturaRiferimento) && DataFatturaRiferimento == null && IsCaricaSoloMovimentiDaValidare != null;
        }
    }
}
