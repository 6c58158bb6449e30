/*
 * Declares an IDispatch-only COM contract for one reminder detail line: its ID, the IDTestata
 * header link, the linked payment schedule entry and the amount flagged, plus payment id, date,
 * amount, settled flag, references, amount paid and payment-type id.
 */
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe di trasposto per sollecito dettaglio.
    /// </summary>
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICDTOSollecitoDettaglio
    {
        int ID { get; set; }

        int IDTestata { get; set; }

        int IDScadenzePagamenti { get; set; }

        double ImportoSegnalato { get; set; }

        int IdPagamento { get; set; }

        System.DateTime Datapagamento { get; set; }

        double ImportoPagamento { get; set; }

        bool SaldatoPagamento { get; set; }

        string Rifpagamento { get; set; }

        int RifRiba { get; set; }

        double ImportoPagato { get; set; }

        int idTipologiaPagamento { get; set; }
    }
}
