using VelroVel.DTO;
using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [Guid("92D76D79-1192-46CD-A7C2-C0D6D1F657F6")]
    [ComVisible(true), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDtoDatiResoRT
    {
        //
        // Sommario:
        //     Reperisce o imposta numero di chiusura resa RT. (intattribute)
        //
        // Valori restituiti:
        //     numero di chiusura in cui è stato emesso lo scontrino.
        int NumeroChiusura { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta numero di scontrino della resa. (intattribute)
        //
        // Valori restituiti:
        //     numero dello scontrino .
        int NumeroScontrino { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta data dello scontrino. (dateattribute)
        //
        // Valori restituiti:
        //     data dello scontrino.
        DateTime DataScontrino { get; set; }

        //
        // Sommario:
        //     Reperisce o imposta matricola del misuratore fiscale su cui è stato emesso
        //     lo scontrino. (stringattribute)
        //
        // Valori restituiti:
        //     matricola del misuratore fiscale.
        string MatricolaFiscale { get; set; }
    }
}
