/*
 * Keeps a process-wide, thread-safe dictionary of dynamic values keyed by CacheKey. Two keys match
 * only when their Chiave strings are equal.
 */
using System;
using System.Collections.Concurrent;
using System.Dynamic;

namespace VelroVel.Service
{
    public static class ListinoEasyposCache
    {
        public static ConcurrentDictionary<CacheKey, dynamic> Cache { get; set; } = new ConcurrentDictionary<CacheKey, dynamic>();
    }

    public class CacheKey
    {
        #region campi
        public string Chiave { get; set; }
        #endregion

        #region metodi e funzioni


        /// <summary>
        /// Hashes the Chiave string itself, which is consistent with Equals; a null Chiave throws
        /// here.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHash().GetHashCode();
        }

        public string GetHash()
        {
            return Chiave;
        }

        public override bool Equals(object obj)
        {
            var key = obj as CacheKey;
            if (key == null)
            {
                return false;
            }
            // Uses case-sensitive ordinal string comparison, so "A" and "a" are different keys.
            return Chiave.Equals(key.Chiave);

        }
        #endregion
    }
}
