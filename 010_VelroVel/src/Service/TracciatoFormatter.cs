/*
 * Formats one property of an object, found by name via reflection, as a field of a fixed-width
 * record according to the FormatoExportAttribute on that property.
 */
using VelroVel.DTO;
using System;
using System.Linq;

namespace VelroVel.Service
{
    public static class TracciatoFormatter
    {
        public static String GetString(object itm, String propName)
        {
            // An unknown property name makes this line throw; a null value becomes an empty
            // string.
            object propValue = itm.GetType().GetProperty(propName).GetValue(itm, null);
            String retVal = "";
            if (propValue != null) retVal = propValue.ToString();

            //Si ricava l'attributo della proprietà propName
            FormatoExportAttribute att = (FormatoExportAttribute)itm.GetType().GetProperty(propName).GetCustomAttributes(true).FirstOrDefault();

            // Only the first custom attribute is read and cast, so the property should carry no
            // other attribute.
            if (att == null)
                throw new Exception("Attributo mancante per la proprietà " + propName);

            if (att.IsFixed)
                return retVal;

            if (att.Lunghezza == 0)
                throw new Exception("Attributo lunghezza mancante per la proprietà " + propName);

            String r = "";

            var tipo = itm.GetType().GetProperty(propName).PropertyType;
            // Types are matched exactly, so a nullable DateTime goes to the string branch; an
            // unparsable value formats DateTime.MinValue.
            if (tipo == typeof(DateTime))
            {
                DateTime d;
                DateTime.TryParse(retVal, out d);
                r = d.ToString(att.Formattazione);
            }
            else if (tipo == typeof(bool))
            {
                bool b;
                bool.TryParse(retVal, out b);
                r = b ? "1" : "0";
            }
            else if (tipo == typeof(decimal) || tipo == typeof(float) || tipo == typeof(double))
            {
                // The value is scaled and truncated: 12.345 with 2 decimals and Lunghezza 6 gives
                // 1234, written "001234"; longer results keep their leftmost digits.
                if (att.CifreDecimali > 0)
                {
                    int bb = (int)Math.Pow(10, att.CifreDecimali);
                    int parteIntera = (int)(Convert.ToDecimal(propValue) * bb);
                    r = parteIntera.ToString().PadLeft(att.Lunghezza, '0').Substring(0, att.Lunghezza);
                }
                else
                {
                    r = ((int)Convert.ToDecimal(propValue)).ToString().PadLeft(att.CifreIntere, '0').Substring(0, att.Lunghezza);

                }
            }
            else
            {
                // FillWithZero right-aligns with zeros, otherwise the value is left-aligned with
                // spaces: "AB" at length 4 becomes "00AB" or "AB  ".
                if (att.Tipo == enmFillerTypeTracciatoExport.FillWithZero)
                    r = retVal.PadLeft(att.Lunghezza, '0').Substring(0, att.Lunghezza);
                else
                    r = retVal.PadRight(att.Lunghezza, ' ').Substring(0, att.Lunghezza);



            }

            return r;
        }

    }
}
