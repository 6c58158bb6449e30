using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Un barcode proposto in una selezione, con giacenza, scadenza o lotto, e la quantità scelta dall'operatore.
    /// </summary>
    public class DTOSelezioneBarcode
    {
        public string Barcode { get; set; }
        public DateTime DataScadenza { get; set; }
        public string CodiceLotto { get; set; }
        public double OutGiacenza { get; set; }
        public double InQtaUtente { get; set; }
    }
}
