/*
 * Declares an IDispatch-only COM contract for a reminder: its own ID, customer and reminder-type
 * ids, send date, interest percentage, message text and report.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICDTOSollecito
    {
        int ID { get; set; }

        int idCliente { get; set; }

        int idTipoSollecito { get; set; }

        System.DateTime DataInvioSollecito { get; set; }

        double PercentualeInteressi { get; set; }

        string TestoMessaggio { get; set; }

        string ReportMessaggio { get; set; }
    }
}
