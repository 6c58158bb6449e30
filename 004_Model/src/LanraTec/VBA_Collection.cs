using System.Runtime.InteropServices;

namespace VBA
{
    /// <summary>
    /// The VBA Collection interface of the VB6 type library that Vb6Collection implements,
    /// with the members the COM callers use.
    /// </summary>
    public interface _Collection
    {
        void Add(ref object Item, [Optional] ref object Key, [Optional] ref object Before, [Optional] ref object After);
        int Count();
        object Item(ref object Index);
        void Remove(ref object Index);
        System.Collections.IEnumerator GetEnumerator();
    }
}
