/*
 * IDispatch-exposed IOption<string> whose new members hide the generic ones: Impostazione is
 * get-only, and SetDbValue requires opt.
 */
using VelroVel.DTO;
using System.Runtime.InteropServices;

namespace VelroVel.Service
{
    [ComVisible(true)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOption_String : IOption<string>
    {
        new void SetDbValue(string NuovoValore, OptionManagerIdentifier opt);

        new string Impostazione { get; }
        new string OptionValue { get; }
    }
}
