/*
 * Generic typed setting contract: a name string, a read-only T value and SetDbValue.
 */
using VelroVel.DTO;

namespace VelroVel.Service
{
    public interface IOption<T>
    {
        void SetDbValue(T NuovoValore, OptionManagerIdentifier opt = null);

        string Impostazione { get; set; }
        T OptionValue { get; }
    }
}
