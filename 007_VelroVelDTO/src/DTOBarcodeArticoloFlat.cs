/*
 * Flattens a barcode with its article's id, code, descriptions, variant and location text, and
 * unit. It adds the flags IsBarcodeScatola, IsValidaOffline and IsNumSeriale, plus the time of the
 * last update.
 */
using System;

namespace VelroVel.DTO
{
    public class DTOBarcodeArticoloFlat
    {
        public bool IsBarcodeScatola { get; set; }
        public string Barcode { get; set; }
        public int IdArticolo { get; set; }
        public string CodiceArticolo { get; set; }
        public string DescrizioneArticolo { get; set; }
        public string DescrizioneVarianti { get; set; }
        public string DescrizioneUbicazioni { get; set; }
        public bool IsValidaOffline { get; set; }
        public string UM { get; set; }
        public DateTime DataOraUltimoAggiornamento { get; set; }
        public bool IsNumSeriale { get; set; }
    }
}
