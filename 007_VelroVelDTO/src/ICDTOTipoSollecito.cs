/*
 * Declares an IDispatch-only COM contract for a reminder type: its ID, description, interest
 * percentage, default message text and default report name.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe di trasposto per i tipi sollecito
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICDTOTipoSollecito
    {
        int ID { get; set; }

        string Descrizione { get; set; }

        double CPercentualeInteressi { get; set; }

        string TestoMessaggio { get; set; }

        string NomeReportPredefinito { get; set; }
    }
}
