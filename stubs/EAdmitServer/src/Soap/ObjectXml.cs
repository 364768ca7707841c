// Stand-in for the eADMIT server: reflection helpers over the proxies' plain data classes.
// DeepCopy keeps the in-memory state apart from what goes on the wire; Read/Write turn such
// objects into a simple XML form (simple fields as attributes, arrays and objects as child
// elements, array items named after their type, "_type" naming a subtype) used by the data file
// and by the page export.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;

namespace EAdmitServer
{
    public static class ObjectXml
    {
        static readonly Dictionary<string, Dictionary<string, Type>> TypesByNamespace = new Dictionary<string, Dictionary<string, Type>>();

        public static T Copy<T>(T value)
        {
            return (T)DeepCopy(value);
        }

        public static object DeepCopy(object value)
        {
            if (value == null)
                return null;
            Type t = value.GetType();
            if (IsSimple(t))
                return value;
            if (t.IsArray)
            {
                var src = (Array)value;
                Array dst = Array.CreateInstance(t.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; i++)
                    dst.SetValue(DeepCopy(src.GetValue(i)), i);
                return dst;
            }
            object copy = Activator.CreateInstance(t, true);
            for (Type k = t; k != null && k != typeof(object); k = k.BaseType)
            {
                foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    f.SetValue(copy, DeepCopy(f.GetValue(value)));
            }
            return copy;
        }

        public static bool IsSimple(Type t)
        {
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(DateTime) || t == typeof(decimal) || t == typeof(Guid);
        }

        // ---------------------------------------------------------------- reading

        public static T Read<T>(XmlElement e)
        {
            return (T)Read(e, typeof(T));
        }

        /// <summary>Reads an object of the declared type (or a subtype named by _type or by the element name).</summary>
        public static object Read(XmlElement e, Type declared)
        {
            Type t = ResolveType(e, declared);
            if (IsSimple(t))
                return ParseSimple(e.InnerText, t);
            if (t.IsArray)
                return ReadArray(e, t.GetElementType());
            object o = Activator.CreateInstance(t, true);
            Fill(o, e);
            return o;
        }

        public static Array ReadArray(XmlElement e, Type elementType)
        {
            var items = new List<object>();
            foreach (XmlNode n in e.ChildNodes)
            {
                var c = n as XmlElement;
                if (c == null || c.LocalName.StartsWith("_", StringComparison.Ordinal))
                    continue;
                items.Add(Read(c, elementType));
            }
            Array a = Array.CreateInstance(elementType, items.Count);
            for (int i = 0; i < items.Count; i++)
                a.SetValue(items[i], i);
            return a;
        }

        /// <summary>Sets the fields of target from the attributes and child elements of e.</summary>
        public static void Fill(object target, XmlElement e)
        {
            Type t = target.GetType();
            foreach (XmlAttribute a in e.Attributes)
            {
                if (a.Name.StartsWith("_", StringComparison.Ordinal) || a.Name == "xmlns" || a.Prefix == "xmlns" || a.Prefix == "xml")
                    continue;
                FieldInfo f = t.GetField(a.LocalName, BindingFlags.Public | BindingFlags.Instance);
                if (f == null)
                    throw new FormatException(string.Format("<{0}>: {1} has no field '{2}'", e.Name, t.Name, a.LocalName));
                if (IsSimple(f.FieldType))
                    f.SetValue(target, ParseSimple(a.Value, f.FieldType));
                else if (f.FieldType.IsArray && IsSimple(f.FieldType.GetElementType()))
                    f.SetValue(target, ParseList(a.Value, f.FieldType.GetElementType()));
                else
                    throw new FormatException(string.Format("<{0}>: field '{1}' of {2} must be a child element", e.Name, a.LocalName, t.Name));
            }
            foreach (XmlNode n in e.ChildNodes)
            {
                var c = n as XmlElement;
                if (c == null || c.LocalName.StartsWith("_", StringComparison.Ordinal))
                    continue;
                FieldInfo f = t.GetField(c.LocalName, BindingFlags.Public | BindingFlags.Instance);
                if (f == null)
                    throw new FormatException(string.Format("<{0}>: {1} has no field '{2}'", e.Name, t.Name, c.LocalName));
                if (f.FieldType.IsArray)
                    f.SetValue(target, ReadArray(c, f.FieldType.GetElementType()));
                else
                    f.SetValue(target, Read(c, f.FieldType));
            }
        }

        static Type ResolveType(XmlElement e, Type declared)
        {
            string name = e.GetAttribute("_type");
            if (name.Length == 0)
                name = e.LocalName;
            Type t = FindType(declared, name);
            if (t != null)
                return t;
            if (e.HasAttribute("_type"))
                throw new FormatException(string.Format("<{0}>: no type '{1}' derived from {2}", e.Name, name, declared.Name));
            return declared;
        }

        /// <summary>A type of this name in the declared type's namespace that can stand for it.</summary>
        static Type FindType(Type declared, string name)
        {
            if (declared.Name == name)
                return declared;
            if (IsSimple(declared) || declared.IsArray || declared.Namespace == null)
                return null;
            Dictionary<string, Type> byName;
            string key = declared.Assembly.FullName + "|" + declared.Namespace;
            lock (TypesByNamespace)
            {
                if (!TypesByNamespace.TryGetValue(key, out byName))
                {
                    byName = new Dictionary<string, Type>();
                    foreach (Type x in declared.Assembly.GetTypes())
                        if (x.Namespace == declared.Namespace && !x.IsNested)
                            byName[x.Name] = x;
                    TypesByNamespace[key] = byName;
                }
            }
            Type t;
            if (byName.TryGetValue(name, out t) && declared.IsAssignableFrom(t) && !t.IsAbstract)
                return t;
            return null;
        }

        public static object ParseSimple(string text, Type t)
        {
            if (t == typeof(string)) return text;
            text = text.Trim();
            if (t == typeof(bool)) return XmlConvert.ToBoolean(text.ToLowerInvariant());
            if (t == typeof(int)) return int.Parse(text, CultureInfo.InvariantCulture);
            if (t == typeof(long)) return long.Parse(text, CultureInfo.InvariantCulture);
            if (t == typeof(double)) return double.Parse(text, CultureInfo.InvariantCulture);
            if (t == typeof(float)) return float.Parse(text, CultureInfo.InvariantCulture);
            if (t == typeof(decimal)) return decimal.Parse(text, CultureInfo.InvariantCulture);
            if (t == typeof(DateTime)) return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.Local);
            if (t.IsEnum) return Enum.Parse(t, text);
            return Convert.ChangeType(text, t, CultureInfo.InvariantCulture);
        }

        /// <summary>A ';'-separated attribute value as an array of a simple type.</summary>
        public static Array ParseList(string text, Type elementType)
        {
            string[] parts = text.Length == 0 ? new string[0] : text.Split(';');
            Array a = Array.CreateInstance(elementType, parts.Length);
            for (int i = 0; i < parts.Length; i++)
                a.SetValue(ParseSimple(elementType == typeof(string) ? parts[i] : parts[i].Trim(), elementType), i);
            return a;
        }

        // ---------------------------------------------------------------- writing

        public static string FormatSimple(object value)
        {
            if (value == null) return "";
            if (value is bool) return (bool)value ? "true" : "false";
            if (value is DateTime) return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
            if (value is IFormattable) return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
            return value.ToString();
        }

        /// <summary>Writes value as element name (null writes nothing), in the form Read accepts.</summary>
        public static void Write(XmlWriter w, string name, object value, Type declared)
        {
            if (value == null)
                return;
            Type t = value.GetType();
            if (IsSimple(t))
            {
                w.WriteElementString(name, FormatSimple(value));
                return;
            }
            w.WriteStartElement(name);
            if (t.IsArray)
            {
                WriteItems(w, (Array)value);
            }
            else
            {
                if (t != declared)
                    w.WriteAttributeString("_type", t.Name);
                FieldInfo[] fields = t.GetFields(BindingFlags.Public | BindingFlags.Instance);
                foreach (FieldInfo f in fields)
                {
                    object v = f.GetValue(value);
                    if (v != null && IsSimple(f.FieldType))
                        w.WriteAttributeString(f.Name, FormatSimple(v));
                }
                foreach (FieldInfo f in fields)
                {
                    object v = f.GetValue(value);
                    if (v != null && !IsSimple(f.FieldType))
                        Write(w, f.Name, v, f.FieldType);
                }
            }
            w.WriteEndElement();
        }

        static void WriteItems(XmlWriter w, Array items)
        {
            Type elementType = items.GetType().GetElementType();
            foreach (object item in items)
            {
                if (item == null)
                    continue;
                if (IsSimple(item.GetType()))
                    w.WriteElementString("item", FormatSimple(item));
                else
                    Write(w, item.GetType().Name, item, item.GetType());
            }
        }
    }
}
