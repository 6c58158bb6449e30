/*
 * Holds settable layout metadata for one fixed-width field; it only stores values and does no
 * checking.
 */
using System;

namespace VelroVel.DTO
{
    /// <summary>
    /// Without AttributeUsage, it can be applied to any target, at most once each.
    /// </summary>
    public class LspAttrTrackAttribute : Attribute
    {
        public bool IsFixed { get; set; }
        public int IniziaDa { get; set; }
        public int FinisceA { get; set; }
        public int Lunghezza { get; set; }
        public enmTracciatoLspAttribute Tipo { get; set; }
        public int CifreIntere { get; set; }
        public int CifreDecimali { get; set; }
        public String Formattazione { get; set; }
    }
}
