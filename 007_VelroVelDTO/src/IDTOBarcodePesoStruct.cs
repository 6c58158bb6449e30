using VelroVel.ORM;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDTOBarcodePesoStruct
    {
        //
        // Sommario:
        //     Reperisce o imposta identificativo dettaglio dello schema Barcode bilancia.
        //     (intattribute)
        //
        // Valori restituiti:
        //     identificativo dettaglio dello schema Barcode bilancia.
        int idRiga { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta ordinamento utilizzato per la riconoscimento dello schema.
        //     (intattribute)
        //
        // Valori restituiti:
        //     ordinamento in relazione sl barcode utilizzato per la riconoscimento dello schema..
        int Ordinamento { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta valore prefissoda riconoscere dello schema di lattura
        //     barcode. (stringattribute)
        //
        // Valori restituiti:
        //     prefisso da riconoscere dello schema di lettura barcode bilancia.
        string Prefisso_Valore { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta posizione di inizio del prefisso dello schema di lettura.
        //     (intattribute)
        //
        // Valori restituiti:
        //     posizione di inizio del prefisso.
        int Prefisso_Inizio { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta lunghezza del prefisso. (intattribute)
        //
        // Valori restituiti:
        //     lunghezza del prefisso dello schema.
        int prefisso_lunghezza { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta posizione di inizio del codice articolo. (intattribute)
        //
        // Valori restituiti:
        //     posizione d'inizio del codice articolo.
        int codiceArticolo_inizio { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta lunghezza codice articolo. (intattribute)
        //
        // Valori restituiti:
        //     lunghezza codice articolo.
        int codiceArticolo_Lunghezza { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta posizione di inizio del checkDigit. (intattribute)
        //
        // Valori restituiti:
        //     posizione d'inizio del checkDigit.
        int checkDigit_inizio { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta lunghezza checkDigit. (intattribute)
        //
        // Valori restituiti:
        //     lunghezza checkDigit.
        int checkDigit_lunghezza { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta posizione di inizio della pesata. (intattribute)
        //
        // Valori restituiti:
        //     Posizione d'inizio della pesata.
        int pesata_inizio { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta lunghezza della pesata. (intattribute)
        //
        // Valori restituiti:
        //     lunghezza della pesata.
        int pesata_lunghezza { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta unità di misura della pesata. (stringattribute)
        //
        // Valori restituiti:
        //     unità di misura della pesata.
        string pesata_Um { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta posizione di inizio del prezzo. (intattribute)
        //
        // Valori restituiti:
        //     posizione d'inizio del prezzo.
        int prezzo_inizio { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta lunghezza del prezzo. (intattribute)
        //
        // Valori restituiti:
        //     lunghezza del prezzo.
        int prezzo_lunghezza { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta numero di cifre decimali del prezzo. (intattribute)
        //
        // Valori restituiti:
        //     numero di cifre decimali del prezzo.
        int prezzo_numeroCifreDecimali { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta numero di cifre decimali della pesata. (intattribute)
        //
        // Valori restituiti:
        //     numero di cifre decimali della pesata.
        int pesata_numeroCifreDecimali { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta tipo di lettura barcode. (TipoBarcodeBilanciaattribute)
        //
        // Valori restituiti:
        //     Tipo di lettura barcode.
        EnumeratoriDTO.TipoBarcodeBilancia TipobcBilancia { get; set; }
    }
}
