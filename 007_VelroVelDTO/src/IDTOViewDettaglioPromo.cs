/*
 * COM dispatch contract for a flat row in which most values are strings, including Applicazione,
 * tipoPromo, Promozione and the three variant names. Costo, Prezzo and QuantitaMassima are
 * doubles, and IsListinoPredefinito is a flag.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOViewDettaglioPromo
    {
        int idPromo { get; set; }
        string primaryHash { get; set; }
        string Applicazione { get; set; }
        string barcode { get; set; }
        string CodiceArticolo { get; set; }
        /// <summary>
        /// DataScadenza is a string here, unlike the DateTime of the same name in
        /// IDTODatiElaborazionePromo, so no date type is enforced through this interface.
        /// </summary>
        string DataScadenza { get; set; }
        string Variante1 { get; set; }
        string Variante2 { get; set; }
        string Variante3 { get; set; }
        string tipoPromo { get; set; }
        double Costo { get; set; }
        double Prezzo { get; set; }
        string Promozione { get; set; }
        double QuantitaMassima { get; set; }
        string NomeListino { get; set; }
        bool IsListinoPredefinito { get; set; }
        string Discriminante { get; set; }
    }
}
