/*
 * Hands out one Option<T> per integer index, each built on first request with a key made from a
 * format template and the shared default value, and kept for later requests.
 */
using System.Collections.Generic;

namespace VelroVel.Service
{
    public class ArrayOption<T>
    {
        private T _defaultValue;

        private Dictionary<int, Option<T>> collezione = new Dictionary<int, Option<T>>();
        private string _templateImpostazione = "";
        public ArrayOption(string templateImpostazione, T defaultValue) {
            _templateImpostazione = templateImpostazione;
            _defaultValue = defaultValue;
        }

        public Option<T> this[int index]
        {
            get {
                if (!collezione.ContainsKey(index)) {
                    // The key is string.Format(template, index), so a template "Col{0}" with index
                    // 3 gives "Col3"; the new Option is cached, so later reads of the same index
                    // return that same instance.
                    collezione.Add(index, new Option<T>(string.Format(_templateImpostazione, index), _defaultValue));
                }
                return collezione[index];
            }
        }
    }
}
