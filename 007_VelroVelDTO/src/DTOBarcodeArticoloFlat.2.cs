/*
 * Holds one barcode row with its article id and code and the DescrizioneArticolo,
 * DescrizioneVarianti and DescrizioneUbicazioni texts as strings. IsValidaOffline, UM and a
 * last-update timestamp complete the row.
 */
using VelroVel.ORM.Interfaces;
using System;
using System.Web;

namespace VelroVel.DTO
{
    public class DTOBarcodeArticoloFlat 
    {
        public string Barcode { get; set; }
        public int IdArticolo { get; set; }
        public string CodiceArticolo { get; set; }
        public string DescrizioneArticolo { get; set; }
        public string DescrizioneVarianti { get; set; }
        public string DescrizioneUbicazioni { get; set; }
        public bool IsValidaOffline { get; set; }
        public string UM { get; set; }
        public DateTime DataOraUltimoAggiornamento { get; set; }
        public DTOBarcodeArticoloFlat() { }
    }
}
