using System.Collections.Generic;

namespace VelroVel.DTO
{
    /// <summary>
    /// Domanda di selezione posta all'operatore (seriali, scadenze, lotti): i campi Out* li imposta il servizio,
    /// InAggiunti (i barcode aggiunti dall'operatore) e InQtaUtente dei disponibili li riempie la risposta.
    /// </summary>
    public class DTOSelezioneMultipla
    {
        public string OutDomanda { get; set; }
        public double OutQuantitaTotale { get; set; }
        public double OutQuantitaMassimaPerBarcode { get; set; }
        public bool OutPossoSuperareGiacenza { get; set; }
        public bool OutPossoAggiungereBarcode { get; set; }
        public bool OutPossoAggiungereScadenze { get; set; }
        public List<DTOSelezioneBarcode> OutDisponibili { get; set; }
        public List<DTOSelezioneBarcode> InAggiunti { get; set; }
    }
}
