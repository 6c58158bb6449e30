/*
 * Defines an attribute holding grid column settings: position, data and button type, format,
 * caption, colour and flags. Unset values keep their initializers, so a column with no Index
 * carries 999, and Visible and Sizable are true.
 */
using System.Drawing;

namespace VelroVel.DTO
{
    using System;

    /// <summary>
    /// Without an AttributeUsage declaration it can be placed on any target, but only once per
    /// member.
    /// </summary>
    public class GrdColAttr : Attribute
    {
        public int Index { get; set; } = 999;
        public EnumeratoriDTO.TipoProprietaDTO DataType { get; set; }
        public string CustomFormat { get; set; } = null;
        public EnumeratoriDTO.TipoPulsanteDTO ButtonType { get; set; }
        public bool Editable { get; set; } = false;
        public bool Visible { get; set; } = true;
        public bool Sizable { get; set; } = true;
        public bool SumOnFooterCol { get; set; } = false;

        public Color? BackColor { get; set; } = null;

        public string Caption { get; set; } = null;

        public bool FontBold { get; set; } = false;

        public bool Group { get; set; } = false;
        public bool IsColonnaRigaSelezionata { get; set; } = false;
    }
}
