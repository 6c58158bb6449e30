/*
 * IDispatch-exposed IOption<int> whose new members hide the generic ones: Impostazione is
 * get-only, and SetDbValue requires opt.
 */
using VelroVel.DTO;
using System.Runtime.InteropServices;

namespace VelroVel.Service
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOption_Int : IOption<int>
    {
        new void SetDbValue(int NuovoValore, OptionManagerIdentifier opt);

        new string Impostazione { get; }
        new int OptionValue { get; }
    }
}
