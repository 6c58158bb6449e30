using VelroVel.DTO;
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [Guid("F245AF2A-CE11-43A6-B86A-9AE0F5FA50AE")]
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDtoDatiEan128
    {
        //
        // Sommario:
        //     Reperisce o imposta quantità di prodotto venduto. (doubleattribute)
        //
        // Valori restituiti:
        //     quantità di prodotto in vendita.
        double Quantita { get; set; }


        //
        // Sommario:
        //     Reperisce o imposta prezzo iva inclusa del prodotto. (doubleattribute)
        //
        // Valori restituiti:
        //     prezzo del prodotto incluso di iva.
        double PrezzoIvato { get; set; }


        //
        // Sommario:
        //     Reperisce o imposta importo di cortesia iva inclusa. (doubleattribute)
        //
        // Valori restituiti:
        //     Importo di cortesia inclusa di iva.
        double TotaleIvato { get; set; }


        //
        // Sommario:
        //     Reperisce o imposta codice articolo. (stringattribute)
        //
        // Valori restituiti:
        //     identificativo dell'articolo.
        string CodiceArticolo { get; set; }


        //
        // Sommario:
        //     Reperisce o imposta data di scadenza dell'articolo. (dateattribute)
        //
        // Valori restituiti:
        //     data di scadenza dell'articolo.
        DateTime DataScadenza { get; set; }


        //
        // Sommario:
        //     Reperisce o imposta identificativo del lotto dell'articolo. (stringattribute)
        //
        // Valori restituiti:
        //     identifciativo del lotto dell'articolo.
        string CodiceLotto { get; set; }


        //
        // Sommario:
        //     Reperisce o imposta numero seriale dell'articolo. (stringattribute)
        //
        // Valori restituiti:
        //     numero seriale dell'articolo.
        string NumeroSeriale { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta descrizione dell'articolo. (stringattribute)
        //
        // Valori restituiti:
        //     descrizine dell'articolo.
        string Descrizione { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta barcode dell'articolo. (stringattribute)
        //
        // Valori restituiti:
        //     barcode completo dell'articolo.
        string BarcodeEAN128 { get; set; }
    }
}
