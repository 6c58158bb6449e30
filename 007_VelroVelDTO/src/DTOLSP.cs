/*
 * Describes the two fixed-width record layouts of an LSP export: one header record (LspTestata)
 * holding the extraction period and store data, followed by its detail records (LspDettaglio) in
 * Dettagli, one per item. Each exported property carries a FormatoExport attribute giving its
 * start column, width, padding kind and, for decimals, digit counts. Both layouts run from column
 * 1 to column 98 with no gaps. The classes hold no formatting logic; the attributes only describe
 * the layout.
 */
using System;
using System.Collections.Generic;

namespace VelroVel.DTO
{
    /// <summary>
    /// DTO completo utilizzato per esportare in file a tracciato LSP per INAIL
    /// </summary>
    public class LspTestata
    {
        /// <summary>
        /// Dettagli da esportare in un file a tracciato LSP per INAIL
        /// </summary>
        public ICollection<LspDettaglio> Dettagli { get; set; }

        /// <summary>
        /// Starts with an empty detail list so callers can add rows without a null check.
        /// </summary>
        public LspTestata()
        {
            this.Dettagli = new List<LspDettaglio>();
        }
        /// <summary>
        /// Get-only constant marked IsFixed: every header begins with the same three characters,
        /// filling columns 1 to 3 (FinisceA = 1 + 3 - 1).
        /// </summary>
        [FormatoExport(IniziaDa = 1, Lunghezza = 3, Tipo = enmFillerTypeTracciatoExport.FillWithSpace, IsFixed = true)]
        public string TipoRecord
        {
            get { return "0RM"; }
        }
        /// <summary>
        /// The ddMMyyyy pattern yields exactly the 8 characters reserved for each period bound,
        /// columns 4-11 here and 12-19 for the end date.
        /// </summary>
        [FormatoExport(IniziaDa = 4, Lunghezza = 8, Tipo = enmFillerTypeTracciatoExport.FillWithZero, Formattazione = "ddMMyyyy")]
        public DateTime DataInizioEstrazione { get; set; }
        [FormatoExport(IniziaDa = 12, Lunghezza = 8, Tipo = enmFillerTypeTracciatoExport.FillWithZero, Formattazione = "ddMMyyyy")]
        public DateTime DataFineEstrazione { get; set; }
        [FormatoExport(IniziaDa = 20, Lunghezza = 6, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string CodiceNegozioInternoAllaCatena { get; set; }
        [FormatoExport(IniziaDa = 26, Lunghezza = 14, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string NomeInsegnaPuntoVendita { get; set; }
        [FormatoExport(IniziaDa = 40, Lunghezza = 22, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string IndirizzoPuntoVendita { get; set; }
        [FormatoExport(IniziaDa = 62, Lunghezza = 5, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string CapPuntoVendita { get; set; }
        [FormatoExport(IniziaDa = 67, Lunghezza = 20, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string ComunePuntoVendita { get; set; }
        [FormatoExport(IniziaDa = 87, Lunghezza = 2, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string ProvinciaPuntoVendita { get; set; }
        /// <summary>
        /// CifreIntere plus CifreDecimali equals Lunghezza (1 + 1 = 2), leaving room for one digit
        /// before the decimal and one after it, such as 6.5.
        /// </summary>
        [FormatoExport(IniziaDa = 89, Lunghezza = 2, Tipo = enmFillerTypeTracciatoExport.FillWithZero, CifreIntere = 1, CifreDecimali = 1)]
        public decimal NumeroGiorniAperturaPuntoVendita { get; set; }
        /// <summary>
        /// Always eight spaces, matching its Lunghezza, so the header ends at column 98 like the
        /// detail record.
        /// </summary>
        [FormatoExport(IniziaDa = 91, Lunghezza = 8, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string Filler { get { return new String(' ', 8); } }
    }
    /// <summary>
    /// Dettaglio da esportare in un file a tracciato LSP per INAIL
    /// </summary>
    public class LspDettaglio
    {
        /// <summary>
        /// Detail rows start with a single constant character in column 1, which sets them apart
        /// from the three-character header tag.
        /// </summary>
        [FormatoExport(IniziaDa = 1, Lunghezza = 1, Tipo = enmFillerTypeTracciatoExport.FillWithZero, IsFixed = true)]
        public string TipoRecord
        {
            get { return "2"; }
        }
        /// <summary>
        /// Barcode and article code are zero-filled fields of 13 and 9 characters (columns 2-14 and
        /// 15-23).
        /// </summary>
        [FormatoExport(IniziaDa = 2, Lunghezza = 13, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string Barcode { get; set; }
        [FormatoExport(IniziaDa = 15, Lunghezza = 9, Tipo = enmFillerTypeTracciatoExport.FillWithZero)]
        public string CodiceArticolo { get; set; }
        [FormatoExport(IniziaDa = 24, Lunghezza = 40, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string DescrizioneAnagrafica { get; set; }
        [FormatoExport(IniziaDa = 64, Lunghezza = 2, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string UMVendita { get; set; }
        /// <summary>
        /// In each decimal field the integer and decimal digit counts add up to the width: 7 + 2 =
        /// 9 here, and 6 + 2 = 8 and 4 + 2 = 6 for the two euro amounts below.
        /// </summary>
        [FormatoExport(IniziaDa = 66, Lunghezza = 9, Tipo = enmFillerTypeTracciatoExport.FillWithZero, CifreIntere = 7, CifreDecimali = 2)]
        public decimal QtaVendita { get; set; }
        [FormatoExport(IniziaDa = 75, Lunghezza = 8, Tipo = enmFillerTypeTracciatoExport.FillWithZero, CifreIntere = 6, CifreDecimali = 2)]
        public decimal VendutoInValoreEspressoInEuro { get; set; }
        [FormatoExport(IniziaDa = 83, Lunghezza = 6, Tipo = enmFillerTypeTracciatoExport.FillWithZero, CifreIntere = 4, CifreDecimali = 2)]
        public decimal PrezzoDiVenditaAlPubblicoEspressoInEuroUltimoDisponibile { get; set; }
        [FormatoExport(IniziaDa = 89, Lunghezza = 2, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string FlagProdottiVendutiInPromo { get; set; }
        /// <summary>
        /// Trailing blank padding that brings the detail row to column 98, the same length as the
        /// header.
        /// </summary>
        [FormatoExport(IniziaDa = 91, Lunghezza = 8, Tipo = enmFillerTypeTracciatoExport.FillWithSpace)]
        public string Filler { get { return new String(' ', 8); } }
    }
}
