/*
 * Turns a sequence of T into one XML string holding a rowset schema, with one column per flattened
 * property, and a data section with one row per item. The constructor builds the fixed skeleton
 * and keeps the column-definition and data elements. SerializeAsRecordset walks T's properties by
 * reflection to add the columns, then adds a row for each item and returns the document as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace VelroVel.DTO
{
    public class ComSerializer<T>
    {
        /// <summary>
        /// Row ElementType that receives the column AttributeType elements.
        /// </summary>
        public XElement DefinizioneColonne;
        /// <summary>
        /// Data element that receives one z:row per item.
        /// </summary>
        public XElement DefinizioneRighe;
        XNamespace s;
        XNamespace rs;
        XNamespace dt;
        XNamespace z;
        XDocument doc;
        /// <summary>
        /// Never cleared, so it grows on each SerializeAsRecordset call.
        /// </summary>
        List<XElement> listaCampi = new List<XElement>();

        public ComSerializer()
        {
            s = "uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882";
            dt = "uuid:C2F41010-65B3-11d1-A29F-00AA00C14882";
            rs = "urn:schemas-microsoft-com:rowset";
            z = "#RowsetSchema";
            doc = new XDocument(new XElement("xml", new XAttribute(XNamespace.Xmlns + "s", s.ToString())));
            doc.Root.Add(new XAttribute(XNamespace.Xmlns + "dt", dt.ToString()));
            doc.Root.Add(new XAttribute(XNamespace.Xmlns + "rs", rs.ToString()));
            doc.Root.Add(new XAttribute(XNamespace.Xmlns + "z", z.ToString()));
            var schemaroot = new XElement(s + "Schema", new XAttribute("id", "RowSetSchema"));
            var eltype = new XElement(s + "ElementType");
            DefinizioneColonne = eltype;
            eltype.Add(new XAttribute("name", "row"));
            eltype.Add(new XAttribute("content", "eltOnly"));
            eltype.Add(new XElement(s + "extends", new XAttribute("type", "rs:rowbase")));
            schemaroot.Add(eltype);
            doc.Root.Add(schemaroot);
            DefinizioneRighe = new XElement(rs + "data");
            doc.Root.Add(DefinizioneRighe);
        }

        /// <summary>
        /// Example: a DTOFont property named Font yields columns Font_Name, Font_Size and so on.
        /// The recursion passes only the property's own name, so deeper columns carry just their
        /// immediate parent as prefix.
        /// </summary>
        private void AddColumns(Type oggetto, string parentname = "")
        {
            if (!string.IsNullOrEmpty(parentname))
            {
                parentname += "_";
            }
            foreach (var t in oggetto.GetProperties())
            {
                if (IsSimpleType(t.PropertyType))
                {
                    var nodo = new XElement(s + "AttributeType", new XAttribute("name", parentname + t.Name));
                    string tipometa = mapType(t);
                    if (tipometa == "string")
                    {
                        // The 255 maxLength is attached to the AttributeType element itself, not
                        // to its datatype child.
                        nodo.Add(new XElement(s + "datatype", new XAttribute(dt + "type", tipometa)), new XAttribute(dt + "maxLength", "255"));
                    }
                    else
                    {
                        nodo.Add(new XElement(s + "datatype", new XAttribute(dt + "type", tipometa)));
                    }
                    listaCampi.Add(nodo);
                }
                else if (t.PropertyType.IsEnum)
                {
                    var nodo = new XElement(s + "AttributeType", new XAttribute("name", parentname + t.Name));
                    string tipometa = "int";
                    nodo.Add(new XElement(s + "datatype", new XAttribute(dt + "type", tipometa)));
                    listaCampi.Add(nodo);
                }
                else
                {
                    AddColumns(t.PropertyType, t.Name);
                }
            }
        }
        /// <summary>
        /// A null or empty sequence returns the skeleton with columns and no rows. Columns and rows
        /// stay in this instance's document, so a second call appends them again; use a new
        /// instance each time.
        /// </summary>
        public string SerializeAsRecordset(IEnumerable<T> obj)
        {
            AddColumns(typeof(T), "");
            foreach (var xElement in listaCampi)
            {
                DefinizioneColonne.Add(xElement);
            }

            if (obj != null && obj.Any())
            {
                foreach (var element in obj)
                {
                    AddRows(element);
                }
            }
            return doc.ToString();
        }
        /// <summary>
        /// Every integer and floating type, decimal included, becomes double. A Nullable type has
        /// type code Object, so it falls to string, as do char and TimeSpan.
        /// </summary>
        string mapType(PropertyInfo t)
        {
            switch (Type.GetTypeCode(t.PropertyType))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                case TypeCode.Single:
                case TypeCode.Double:
                case TypeCode.Decimal:
                    return "double";
                case TypeCode.Boolean:
                    return "boolean";
                case TypeCode.DateTime:
                    return "dateTime";
                default:
                    return "string";
            }
        }
        bool IsSimpleType(Type type)
        {
            return
                type.IsPrimitive ||
                new Type[] {
                typeof(Enum),
                typeof(String),
                typeof(Decimal),
                typeof(DateTime),
                typeof(DateTimeOffset),
                typeof(TimeSpan),
                }.Contains(type) ||
                Convert.GetTypeCode(type) != TypeCode.Object ||
                (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>) && IsSimpleType(type.GetGenericArguments()[0]));
        }


        void AddRows(T oggetto)
        {
            var riga = new XElement(z + "row");
            AddFields(riga, oggetto, "");
            DefinizioneRighe.Add(riga);
        }



        /// <summary>
        /// Uses the runtime type, unlike AddColumns. A null nested object or a null simple value
        /// leaves its attributes out of the row.
        /// </summary>
        void AddFields(XElement riga, object oggetto, string prefixname = "")
        {
            if (oggetto == null)
            {
                return;
            }
            if (!string.IsNullOrEmpty(prefixname))
            {
                prefixname += "_";
            }
            foreach (var p in oggetto.GetType().GetProperties())
            {
                if (IsSimpleType(p.PropertyType))
                {
                    var valore = p.GetValue(oggetto);
                    if (valore != null)
                    {
                        double numero;
                        // Non-string values that parse as double are rewritten from the number, so
                        // decimal 12.50 becomes "12.5". Bool or DateTime text does not parse and
                        // is kept as is. Both steps use the current culture.
                        if (double.TryParse(valore.ToString(), out numero) && p.PropertyType != typeof(string))
                        {
                            riga.Add(new XAttribute(prefixname + p.Name, numero.ToString()));
                        }
                        else
                        {
                            riga.Add(new XAttribute(prefixname + p.Name, valore.ToString()));
                        }
                    }
                }
                else if (p.PropertyType.IsEnum)
                {
                    var valore = p.GetValue(oggetto);
                    // Written as the integral value, e.g. a member with value 2 becomes "2",
                    // matching the int column.
                    riga.Add(new XAttribute(prefixname + p.Name, Convert.ToInt64(valore).ToString()));
                }
                else
                {
                    AddFields(riga, p.GetValue(oggetto), p.Name);
                }
            }
        }
    }
}
