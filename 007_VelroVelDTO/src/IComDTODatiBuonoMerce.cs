using System;
using System.Runtime.InteropServices;

namespace VelroVel.DTO
{
    /// <summary>
    /// Classe DTO per trasportare i dati di un buono merce.
    /// </summary>
    [Guid("85909D29-63A7-4263-B5DE-8DC83EB0F708")]
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComDTODatiBuonoMerce
    {
        DateTime dataFineValidita { get; set; }
        int idBuono { get; set; }
        double ImportoBuonoDaStampare { get; set; }
        int idTipoBuono { get; set; }
    }
}
