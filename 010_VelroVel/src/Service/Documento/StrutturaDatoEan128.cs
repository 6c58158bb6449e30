/*
 * Holds one data field cut from an Ean128 barcode, together with the application identifier record
 * that matched it and its count of implied decimals, and turns the field's digit string into a
 * typed value. Format picks the conversion from the identifier's idTipoDato: numbers for quantity
 * and price, the raw string for text, and a date parsed with the identifier's own format pattern.
 * CreateEan128Frombarcode in Utilities fills the three fields before calling Format.
 */
using VelroVel.ORM;
using System;
using System.Linq;
using System.Text;
using static VelroVel.DTO.EnumeratoriDTO;
using System.Globalization;

namespace VelroVel.Service.Documento
{
    class StrutturaDatoEan128
    {
        /// <summary>
        /// il numero di cifre decimali
        /// </summary>
        public int NumeroCifreDecimali;
        /// <summary>
        /// la stringa numerica rappresentante il valore
        /// </summary>
        public string ValoreStringaDato;

        public ApplicationIdentifiers identifier;

        /// <summary>
        /// formatta il dato nella stringa con il suo tipo dato specifico, e con il formato numerico esatto
        /// </summary>
        /// <param name="barcode"></param>
        /// <returns></returns>
        public object Format(string barcode)
        {
            // The identifier's numeric type code is cast to the enum, so a code with no matching
            // case reaches the default branch and throws NotSupportedException.
            TipoDatoEan128 tipo = (TipoDatoEan128)this.identifier.idTipoDato;
            switch (tipo)
            {
                case TipoDatoEan128.kEan128TD_Quantita:
                case TipoDatoEan128.kEan128TD_Prezzo:
                    {
                        double retVal = 0;
                        string barcodevalore = barcode;
                        if (NumeroCifreDecimali > 0)
                        {
                            // The decimal point is implied by NumeroCifreDecimali, so it is
                            // inserted that many digits from the right using the current culture's
                            // separator, which double.TryParse then reads. Example: "001250" with
                            // 2 decimals becomes "0012" + separator + "50", which parses as 12.5.
                            barcodevalore = barcode.Substring(0, barcode.Length - NumeroCifreDecimali) + Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator) + barcode.Substring(barcode.Length - NumeroCifreDecimali);
                        }
                        if (double.TryParse(barcodevalore, out retVal))
                        {
                            return retVal;
                        }
                        return 0;
                    }
                case TipoDatoEan128.kEan128TD_Testo:
                    {
                        return barcode;
                    }
                case TipoDatoEan128.kEan128TD_Data:
                    {
                        DateTime? retVal;
                        try
                        {
                            StringBuilder cnv = new StringBuilder("");
                            // Translates the stored pattern, read case-insensitively, into .NET
                            // custom format specifiers: y for year, m to M for month, d for day, h
                            // for 12-hour hour, n to m for minutes, s for seconds, and any other
                            // character copied as is. Example: "YYMMDD" becomes "yyMMdd".
                            foreach (var c in this.identifier.FormattazioneDato.ToCharArray())
                            {
                                switch (c.ToString().ToLower())
                                {
                                    case "y": cnv.Append("y"); break;
                                    case "m": cnv.Append("M"); break;
                                    case "d": cnv.Append("d"); break;
                                    case "h": cnv.Append("h"); break;
                                    case "n": cnv.Append("m"); break;
                                    case "s": cnv.Append("s"); break;
                                    default: cnv.Append(c.ToString()); break;
                                }
                            }
                            // A null provider means the current culture. Any failure, including a
                            // null pattern or text that does not fit it, is caught and gives a
                            // null result.
                            retVal = DateTime.ParseExact(barcode, cnv.ToString(), null);
                        }
                        catch (Exception)
                        {
                            retVal = null;
                        }
                        return retVal;
                    }
                default:
                    throw new NotSupportedException();
            }
        }
    }
}
