using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Schema di lettura di un barcode di bilancia: dove stanno prefisso, codice articolo, check digit,
    /// peso e prezzo.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class DTOBarcodePesoStruct : IDTOBarcodePesoStruct
    {
        public int idRiga { get; set; }
        public int Ordinamento { get; set; }
        public string Prefisso_Valore { get; set; }
        public int Prefisso_Inizio { get; set; }
        public int prefisso_lunghezza { get; set; }
        public int codiceArticolo_inizio { get; set; }
        public int codiceArticolo_Lunghezza { get; set; }
        public int checkDigit_inizio { get; set; }
        public int checkDigit_lunghezza { get; set; }
        public int pesata_inizio { get; set; }
        public int pesata_lunghezza { get; set; }
        public string pesata_Um { get; set; }
        public int prezzo_inizio { get; set; }
        public int prezzo_lunghezza { get; set; }
        public int prezzo_numeroCifreDecimali { get; set; }
        public int pesata_numeroCifreDecimali { get; set; }
        public EnumeratoriDTO.TipoBarcodeBilancia TipobcBilancia { get; set; }
    }
}
