/*
 * Holds the criteria for searching warehouse movement validations, and IsAllFieldEmpty tells the
 * caller whether any criterion was filled in.
 */
using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe di ricerca per la validazione barcode e prodotti
    /// </summary>
    public class DTOSearchValidazioneMovimentoMagazzino
    {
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
        /// Returns true only when all sixteen criteria are unset, with ids and dates null and
        /// strings null or empty. Whitespace counts as content, so RicercaGenerica set to a single
        /// space makes it return false. A property added to the class is ignored until it is also
        /// added to this expression.
        /// </summary>
        public bool IsAllFieldEmpty()
        {
            return String.IsNullOrEmpty(BarcodeMovimentoMagazzino) && IdDTOCliente == null && IdDTODestinazione == null 
                && IdDTOFornitore == null && String.IsNullOrEmpty(RagioneSociale1Cliente) && String.IsNullOrEmpty(RagioneSociale2Cliente)
                && String.IsNullOrEmpty(RagioneSociale1Fornitore) && String.IsNullOrEmpty(RagioneSociale2Fornitore) && IdDTOCausale == null
                && NumeroDocumento == null && DataDocumento == null && String.IsNullOrEmpty(RicercaGenerica) && String.IsNullOrEmpty(NumeroDDTRiferimento)
                && DataDDTDocumento == null && String.IsNullOrEmpty(NumeroFatturaRiferimento) && DataFatturaRiferimento == null;
        }
    }
}
