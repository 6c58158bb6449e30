// Stand-in for the outside FatturaElettronica library (not served by any registry): the XML
// read/write of the FatturaPA 1.2 object model. Written from the callers in 004_Model and the
// public FatturaPA 1.2 format: each public property is one element, in declaration order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace FatturaElettronica.Core
{
    public abstract class BaseClassSerializable
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        static IEnumerable<PropertyInfo> Properties(Type t) =>
            t == typeof(BaseClassSerializable) ? Enumerable.Empty<PropertyInfo>()
            : Properties(t.BaseType).Concat(t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).OrderBy(p => p.MetadataToken));

        public virtual void WriteXml(XmlWriter w)
        {
            foreach (var p in Properties(GetType()))
                WriteValue(w, p.Name, p.GetValue(this));
        }

        static void WriteValue(XmlWriter w, string name, object v)
        {
            switch (v)
            {
                case null: return;
                case string s: if (s.Length > 0) w.WriteElementString(name, s); return;
                case BaseClassSerializable b:
                    if (b.IsEmpty()) return;
                    w.WriteStartElement(name);
                    b.WriteXml(w);
                    w.WriteEndElement();
                    return;
                case IList l: foreach (var i in l) WriteValue(w, name, i); return;
                case decimal d: w.WriteElementString(name, d.ToString("0.00######", Inv)); return;
                case DateTime t: w.WriteElementString(name, t.ToString("yyyy-MM-dd", Inv)); return;
                default: w.WriteElementString(name, Convert.ToString(v, Inv)); return;
            }
        }

        /// <summary>True when no property holds a value: such an element is not written.</summary>
        public bool IsEmpty() => Properties(GetType()).All(p =>
        {
            var v = p.GetValue(this);
            return v == null || (v is string s && s.Length == 0) || (v is IList l && l.Count == 0) || (v is BaseClassSerializable b && b.IsEmpty());
        });

        public virtual void ReadXml(XmlReader r) => ReadElement(XElement.Load(r));

        void ReadElement(XElement e)
        {
            foreach (var c in e.Elements())
            {
                var p = GetType().GetProperty(c.Name.LocalName);
                if (p == null) continue;
                if (p.GetValue(this) is IList l && p.PropertyType.IsGenericType)
                    l.Add(ReadValue(p.PropertyType.GetGenericArguments()[0], c));
                else
                    p.SetValue(this, ReadValue(p.PropertyType, c));
            }
        }

        static object ReadValue(Type t, XElement c)
        {
            if (typeof(BaseClassSerializable).IsAssignableFrom(t))
            {
                var o = (BaseClassSerializable)Activator.CreateInstance(t);
                o.ReadElement(c);
                return o;
            }
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(string)) return c.Value;
            if (t == typeof(DateTime)) return DateTime.ParseExact(c.Value.Substring(0, 10), "yyyy-MM-dd", Inv);
            return Convert.ChangeType(c.Value.Trim(), t, Inv);
        }
    }
}
