/*
 * IDispatch-exposed IOption<TipoExport>, where TipoExport comes in through using static. Its new
 * members hide the generic ones: Impostazione is get-only, and SetDbValue requires opt.
 */
using VelroVel.DTO;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Runtime.InteropServices;

namespace VelroVel.Service
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOption_TipoExport : IOption<TipoExport>
    {
        new void SetDbValue(TipoExport NuovoValore, OptionManagerIdentifier opt);

        new string Impostazione { get; }
        new TipoExport OptionValue { get; }
    }
}
