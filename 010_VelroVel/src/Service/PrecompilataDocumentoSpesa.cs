/*
 * Enums for XML serialization, where the member names, or their XmlEnum overrides, are the
 * serialized text.
 */
using System.Xml.Serialization;

namespace VelroVel.Service
{
    [XmlType(AnonymousType = true)]
    public enum precompilataDocumentoSpesaFlagOperazione
    {
        I,
        V,
        R,
        C,
    }

    [XmlType(AnonymousType = true)]
    public enum precompilataDocumentoSpesaVoceSpesaFlagTipoSpesa
    {
        /// <summary>
        /// XmlEnum makes Item1 and Item2 serialize as the text 1 and 2 rather than as their member
        /// names.
        /// </summary>
        [XmlEnum("1")]
        Item1,
        [XmlEnum("2")]
        Item2,
    }

    [XmlType(AnonymousType = true)]
    public enum precompilataDocumentoSpesaVoceSpesaTipoSpesa
    {
        TK,
        FC,
        FV,
        AS,
        AD,
        SR,
        CT,
        PI,
        IC,
        AA,
        SV,
        SP,
    }
}
