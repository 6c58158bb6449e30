/*
 * Gives an option an identity made of its owning identifier's Hash plus its setting string, and
 * turns stored text into typed values. Equals and GetHashCode both rely on that same pair, so
 * options that match on both collapse together in hashed collections. DbValueConverter reports
 * every conversion as a success flag plus a value instead of throwing on bad text. It throws only
 * for target types it does not handle.
 */
using VelroVel.DTO;
using System;

namespace VelroVel.Service
{
    public class Option
    {
        protected string _impostazione;
        protected OptionManagerIdentifier _optionManagerIdentifier;

        /// <summary>
        /// The code is taken from the GetHash string, so two options that Equals calls equal always
        /// produce the same code.
        /// </summary>
        public override int GetHashCode()
        {
            return GetHash().GetHashCode();
        }

        /// <summary>
        /// Plain concatenation: an identifier Hash "AB" with setting "X" gives "ABX".
        /// </summary>
        public string GetHash()
        {
            return _optionManagerIdentifier.Hash + _impostazione;

        }
        public string Impostazione
        {
            get
            {
                return _impostazione;
            }
            set
            {
                _impostazione = value;
            }
        }

        /// <summary>
        /// A null or non-Option argument fails the `as` cast and returns false. The setting text is
        /// compared case-sensitively.
        /// </summary>
        public override bool Equals(object obj)
        {
            var castedObj = obj as Option;
            if (castedObj == null)
            {
                return false;
            }

            return (this._impostazione.Equals(castedObj._impostazione) &&
            this._optionManagerIdentifier.Hash == castedObj._optionManagerIdentifier.Hash);
        }

    }

    internal static class DbValueConverter
    {
        /// <summary>
        /// For example, int "abc" gives (false, 0), and bool "VERO" gives (true, true). String and
        /// bool conversions always report success; for bool, any text other than "1", "-1", "true"
        /// or "vero" becomes false.
        /// </summary>
        public static Tuple<bool, T> CustomConvert<T>(string valore)
        {
            T val = default(T);
            var success = true;
            if (typeof(T) == typeof(string))
            {
                val = (T)Convert.ChangeType(valore, typeof(T));

            }
            else if (typeof(T) == typeof(int))
            {
                int value = 0;
                success = int.TryParse(valore, out value);
                // Routing through Convert.ChangeType lets the parsed int be returned as the
                // generic T.
                val = (T)Convert.ChangeType(value, typeof(T));

            }
            else if (typeof(T) == typeof(Decimal))
            {
                Decimal value = 0;
                success = Decimal.TryParse(valore, out value);
                val = (T)Convert.ChangeType(value, typeof(T));

            }
            else if (typeof(T) == typeof(bool))
            {
                val = (T)Convert.ChangeType((valore == "1" || valore.ToLower() == "true" || valore.ToLower() == "vero" || valore == "-1"), typeof(T));

            }
            else if (typeof(T).IsEnum)
            {
                T value = default(T);
                success = TryParseEnum<T>(valore, ref value);
                val = value;
            }
            else
            {
                throw new NotSupportedException("Il Type dell'opzione non è gestito");
            }
            return new Tuple<bool, T>(success, val);
        }

        /// <summary>
        /// Only numeric text is accepted, so an enum member name fails, and outVal is left
        /// untouched on failure. Unboxing via object requires the enum's underlying type to be int.
        /// </summary>
        private static bool TryParseEnum<T>(string value, ref T outVal)
        {
            int? res = TryParseInt(value);
            if (!res.HasValue)
            {
                return false;
            }
            outVal = (T)(object)res.Value;
            return true;
        }


        /// <summary>
        /// Returns null rather than 0, so the text "0" is told apart from unparsable text.
        /// </summary>
        private static int? TryParseInt(string value)
        {
            int ret = 0;
            if (int.TryParse(value, out ret))
            {
                return ret;
            }

            return null;
        }
    }

    internal class OpzionePesata : OptionManagerIdentifier
    {
        public string Valore { get; set; }

        public OpzionePesata()
        {
        }
    }
}
