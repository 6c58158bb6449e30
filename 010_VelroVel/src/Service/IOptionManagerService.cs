/*
 * COM-visible interface that exposes settings as read-only properties of the types Option_Int,
 * Option_String and Option_TipoExport.
 */
using VelroVel.DTO;
using System.Runtime.InteropServices;

namespace VelroVel.Service
{
    /// <summary>
    /// IDispatch-only exposure means COM clients bind members by name at run time, so renaming a
    /// property breaks late-bound callers. The fixed Guid gives clients a stable interface
    /// identifier, and changing it breaks clients bound to the old one.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("3FB544E8-7D86-4E02-94E9-200AB01B4FED")]
    public interface IOptionManagerService
    {
        Option_Int CodiceDittaEsportazioneGamma { get; }
        Option_String ContabilitaGamma_PercorsoDati { get; }

        Option_String Tobago_ContoClienti { get; }
        Option_String Tobago_ContoRicavoDefault { get; }
        Option_String Tobago_ContoIvaDefault { get; }
        Option_Int Tobago_EsercizioIva { get; }
        Option_Int Tobago_EsercizioCoge { get; }

        Option_String SiglaGIS { get; }
        Option_String CodiceMastroClientiGIS { get; }
        Option_String ContoRicavoDefaultGIS { get; }


        Option_TipoExport TipoEsportazioneversoGestionaleEsterno { get; }

        Option_Int CausCont_IncassiCassa { get; }

        Option_Int CifreDecimaliQuantita { get; }

        Option_Int CifreDecimali { get; }

        Option_String ValutaAziendale { get; }

        Option_Int IdMagazzinoCorrente { get; }

        Option_Int Panificio_ChiudiOrdiniTipo { get; }
        Option_Int Panificio_ValoreScostamento { get; }
    }
}
