/*
 * IDispatch-exposed IOption<bool> whose new members hide the generic ones: Impostazione is
 * get-only, and SetDbValue requires opt.
 */
using VelroVel.DTO;
using System.Runtime.InteropServices;

namespace VelroVel.Service
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOption_Bool : IOption<bool>
    {
        new void SetDbValue(bool NuovoValore, OptionManagerIdentifier opt);

        new string Impostazione { get; }
        new bool OptionValue { get; }
    }
}
