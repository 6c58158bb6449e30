using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;


namespace LanraTec
{
    public static class Util
    {
        public static string IntToLetters(long value)
        {
            string result = string.Empty;
            while (--value >= 0)
            {
                result = (char)('A' + value % 26) + result;
                value /= 26;
            }
            return result;
        }
    }
}



namespace LanraTec
{
    /// <summary>
    /// Implementazione della Collection VBA basata su un Dictionary
    /// </summary>
    public class Vb6Collection : VBA._Collection
    {
        /// <summary>
        /// Elementi della collezione, indicizzati per chiave
        /// </summary>
        private Dictionary<Object, Object> _items = new Dictionary<Object, Object>();


        public void Add(ref object Item, [Optional] ref object Key, [Optional] ref object Before, [Optional] ref object After)
        {
            this._items.Add(Key, Item);
        }

        public int Count()
        {
            return this._items.Count;
        }

        /// <summary>
        /// Ritorna il ttem attraverso l'indice/chiave
        /// </summary>
        /// <param name="Index">Indice o chiave</param>
        /// <returns></returns>
        public Object Item(ref object Index)
        {
            return this._items[Index];
        }

        public void Remove(ref object Index)
        {
            this._items.Remove(Index);
        }

        /// <summary>
        /// Enumeratore sui valori della collezione
        /// </summary>
        /// <returns>IEnumerator dei valori</returns>
        public global::System.Collections.IEnumerator GetEnumerator()
        {
            return this._items.Values.GetEnumerator();
        }
    }
}
