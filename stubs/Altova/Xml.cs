// Altova runtime replacement (written from its callers): the base of the generated classes (TypeBase), the XML tree
// operations they call (load, save, find, create, remove, cast and set values), the facet checks and the Meta wrappers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using Altova.TypeInfo;

namespace Altova.Xml
{
	public abstract class EnumeratorBase : IEnumerator
	{
		readonly IEnumerator inner;
		protected EnumeratorBase(IEnumerator inner) { this.inner = inner; }
		protected XmlNode InnerCurrent { get { return (XmlNode)inner.Current; } }
		public abstract object Current { get; }
		public bool MoveNext() { return inner.MoveNext(); }
		public void Reset() { inner.Reset(); }
	}

	public class TypeBase
	{
		public abstract class EnumeratorBase : Altova.Xml.EnumeratorBase
		{
			protected EnumeratorBase(IEnumerator inner) : base(inner) { }
		}

		readonly XmlNode node;
		public TypeBase(XmlNode init) { node = init; }
		public XmlNode Node { get { return node; } }

		public XmlAttribute GetAttribute(MemberInfo info) { return XmlTreeOperations.FindAttribute(node, info); }

		public void RemoveAttribute(MemberInfo info)
		{
			XmlAttribute a = GetAttribute(info);
			if (a != null) ((XmlElement)node).Attributes.Remove(a);
		}

		public XmlNode GetElementAt(MemberInfo info, int index)
		{
			List<XmlNode> l = XmlTreeOperations.GetElements(node, info);
			if (index < 0 || index >= l.Count) throw new IndexOutOfRangeException("Element " + info.LocalName + " [" + index + "] not found.");
			return l[index];
		}
		public XmlNode GetElementFirst(MemberInfo info) { return GetElementAt(info, 0); }
		public XmlNode GetElementLast(MemberInfo info) { return GetElementAt(info, CountElement(info) - 1); }
		public int CountElement(MemberInfo info) { return XmlTreeOperations.GetElements(node, info).Count; }

		public XmlNode CreateElement(MemberInfo info)
		{
			XmlDocument doc = node as XmlDocument ?? node.OwnerDocument;
			return node.AppendChild(doc.CreateElement(info.LocalName, info.NamespaceURI));
		}

		public void RemoveElement(MemberInfo info)
		{
			foreach (XmlNode n in XmlTreeOperations.GetElements(node, info)) node.RemoveChild(n);
		}
		public void RemoveElementAt(MemberInfo info, int index) { node.RemoveChild(GetElementAt(info, index)); }

		// Position of value among the enumeration facets [start, start + count) of the member's type, or -1.
		public static int GetEnumerationIndex(MemberInfo info, string value, int start, int count)
		{
			TypeInfo.TypeInfo t = info.DataType;
			if (t == null || value == null) return -1;
			for (int i = start; i < start + count && i < t.facets.Length; i++)
				if (t.facets[i].stringValue == value) return i - start;
			return -1;
		}
	}

	public static class XsValidation
	{
		public static bool facetCheck_string_enumeration(string value, FacetInfo facet) { return value == facet.stringValue; }
		public static bool facetCheck_string_length(string value, FacetInfo facet) { return value.Length == facet.intValue; }
		public static bool facetCheck_string_maxLength(string value, FacetInfo facet) { return value.Length <= facet.intValue; }
		public static bool facetCheck_string_minLength(string value, FacetInfo facet) { return value.Length >= facet.intValue; }
	}

	// Value formatters named by the type tables: each writes a value in its XML Schema lexical form.
	public static class Xs
	{
		public class Formatter
		{
			readonly Func<object, string> format;
			public Formatter(Func<object, string> format) { this.format = format; }
			public string Format(object value) { return format(value); }
		}
		static string Plain(object v) { return Convert.ToString(v, CultureInfo.InvariantCulture); }
		public static readonly Formatter AnySimpleTypeFormatter = new Formatter(Plain), DecimalFormatter = new Formatter(Plain),
			IntegerFormatter = new Formatter(Plain), DoubleFormatter = new Formatter(v => XmlConvert.ToString(Convert.ToDouble(v))),
			DateTimeFormatter = new Formatter(Plain), DateFormatter = new Formatter(v => v is Altova.Types.DateTime ? ((Altova.Types.DateTime)v).Value.ToString("yyyy-MM-dd") : Plain(v)),
			TimeFormatter = new Formatter(Plain), DurationFormatter = new Formatter(Plain), GDayFormatter = new Formatter(Plain),
			GMonthFormatter = new Formatter(Plain), GMonthDayFormatter = new Formatter(Plain), GYearFormatter = new Formatter(Plain),
			GYearMonthFormatter = new Formatter(Plain), HexBinaryFormatter = new Formatter(v => BitConverter.ToString((byte[])v).Replace("-", ""));
	}

	public static class XmlTreeOperations
	{
		static bool Is(XmlNode n, MemberInfo info)
		{
			return n.NodeType == (info.IsAttribute ? XmlNodeType.Attribute : XmlNodeType.Element)
				&& n.LocalName == info.LocalName && (n.NamespaceURI ?? "") == info.NamespaceURI;
		}

		public static XmlAttribute FindAttribute(XmlNode node, MemberInfo info)
		{
			if (node == null || node.Attributes == null) return null;
			foreach (XmlAttribute a in node.Attributes) if (Is(a, info)) return a;
			return null;
		}

		public static List<XmlNode> GetElements(XmlNode node, MemberInfo info)
		{
			var l = new List<XmlNode>();
			foreach (XmlNode c in node.ChildNodes) if (c.NodeType == XmlNodeType.Element && Is(c, info)) l.Add(c);
			return l;
		}

		public static void SetAttribute(XmlNode node, string qname, string ns, XmlQualifiedName value)
		{
			XmlElement e = (XmlElement)node;
			string prefix = value.Namespace.Length == 0 ? null : e.GetPrefixOfNamespace(value.Namespace);
			e.SetAttribute(qname.Substring(qname.IndexOf(':') + 1), ns, string.IsNullOrEmpty(prefix) ? value.Name : prefix + ":" + value.Name);
		}

		// Text of an attribute (from FindAttribute), of the text member or of a named attribute of an element; null if absent.
		public static string CastToString(XmlNode node, MemberInfo info)
		{
			if (node == null) return null;
			if (node is XmlAttribute || info == null || info.IsText) return node.InnerText;
			XmlAttribute a = info.IsAttribute ? FindAttribute(node, info) : null;
			return a == null ? null : a.Value;
		}
		public static string CastToString(object node, MemberInfo info) { return CastToString(node as XmlNode, info); }
		static string Collapsed(XmlNode node, MemberInfo info)
		{
			string s = CastToString(node, info);
			if (s == null) throw new InvalidOperationException("No value for " + (info == null ? "node" : info.LocalName) + ".");
			return s.Trim();
		}
		public static decimal CastToDecimal(XmlNode node, MemberInfo info) { return XmlConvert.ToDecimal(Collapsed(node, info)); }
		public static double CastToDouble(XmlNode node, MemberInfo info) { return XmlConvert.ToDouble(Collapsed(node, info)); }
		public static int CastToInt(XmlNode node, MemberInfo info) { return XmlConvert.ToInt32(Collapsed(node, info)); }
		public static long CastToInt64(XmlNode node, MemberInfo info) { return XmlConvert.ToInt64(Collapsed(node, info)); }
		public static bool CastToBool(XmlNode node, MemberInfo info) { return XmlConvert.ToBoolean(Collapsed(node, info)); }
		public static Altova.Types.DateTime CastToDateTime(XmlNode node, MemberInfo info) { return Altova.Types.DateTime.Parse(Collapsed(node, info)); }
		public static byte[] CastToBinary(XmlNode node, MemberInfo info) { return Convert.FromBase64String(Collapsed(node, info)); }

		// Sets the text member or the attribute of node after the facet checks of the member's type; a null string is
		// written empty, as Altova's runtime writes it.
		public static void SetValue(XmlNode node, MemberInfo info, string value)
		{
			if (value == null) value = "";
			if (info.DataType != null) info.DataType.Check(value);
			if (info.IsText) { node.InnerText = value; return; }
			XmlAttribute a = FindAttribute(node, info);
			if (a == null)
			{
				a = (node.OwnerDocument ?? (XmlDocument)node).CreateAttribute(info.LocalName, info.NamespaceURI);
				node.Attributes.Append(a);
			}
			a.Value = value;
		}
		public static void SetValue(XmlNode node, MemberInfo info, decimal value) { SetValue(node, info, XmlConvert.ToString(value)); }
		public static void SetValue(XmlNode node, MemberInfo info, double value) { SetValue(node, info, XmlConvert.ToString(value)); }
		public static void SetValue(XmlNode node, MemberInfo info, int value) { SetValue(node, info, XmlConvert.ToString(value)); }
		public static void SetValue(XmlNode node, MemberInfo info, long value) { SetValue(node, info, XmlConvert.ToString(value)); }
		public static void SetValue(XmlNode node, MemberInfo info, bool value) { SetValue(node, info, value ? "true" : "false"); }
		public static void SetValue(XmlNode node, MemberInfo info, byte[] value) { SetValue(node, info, Convert.ToBase64String(value)); }
		public static void SetValue(XmlNode node, MemberInfo info, Altova.Types.DateTime value) { SetValue(node, info, value.ToString()); }

		public static XmlDocument LoadDocument(string filename) { var d = new XmlDocument(); d.Load(filename); return d; }
		public static XmlDocument LoadXml(string xml) { var d = new XmlDocument(); d.LoadXml(xml); return d; }
		public static XmlDocument LoadXmlBinary(byte[] data) { var d = new XmlDocument(); d.Load(new MemoryStream(data)); return d; }

		static Encoding GetEncoding(string encoding, bool bigEndian, bool bom)
		{
			string e = encoding.ToUpperInvariant();
			if (e.StartsWith("UTF-16")) return new UnicodeEncoding(bigEndian || e == "UTF-16BE", bom);
			if (e == "UTF-8") return new UTF8Encoding(bom);
			return Encoding.GetEncoding(encoding);
		}

		static void Write(XmlDocument doc, Stream s, Encoding enc, bool prettyPrint, string lineend)
		{
			var settings = new XmlWriterSettings { Encoding = enc, Indent = prettyPrint, IndentChars = "\t", NewLineChars = lineend ?? "\r\n" };
			using (XmlWriter w = XmlWriter.Create(s, settings)) doc.Save(w);
		}

		public static void SaveDocument(XmlDocument doc, string filename, string encoding, bool bigEndian, bool bom, bool prettyPrint, string lineend)
		{
			using (var f = File.Create(filename)) Write(doc, f, GetEncoding(encoding, bigEndian, bom), prettyPrint, lineend);
		}
		public static void SaveDocument(XmlDocument doc, string filename, string encoding, bool prettyPrint, string lineend)
		{
			SaveDocument(doc, filename, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0, prettyPrint, lineend);
		}

		public static byte[] SaveXmlBinary(XmlDocument doc, string encoding, bool bigEndian, bool bom, bool prettyPrint)
		{
			var m = new MemoryStream();
			Write(doc, m, GetEncoding(encoding, bigEndian, bom), prettyPrint, "\r\n");
			return m.ToArray();
		}
		public static byte[] SaveXmlBinary(XmlDocument doc, string encoding, bool prettyPrint)
		{
			return SaveXmlBinary(doc, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0, prettyPrint);
		}

		public static string SaveXml(XmlDocument doc, bool prettyPrint)
		{
			var sw = new StringWriter(CultureInfo.InvariantCulture);
			var settings = new XmlWriterSettings { Indent = prettyPrint, IndentChars = "\t", OmitXmlDeclaration = !(doc.FirstChild is XmlDeclaration) };
			using (XmlWriter w = XmlWriter.Create(sw, settings)) doc.Save(w);
			return sw.ToString();
		}
	}
}

namespace Altova.Xml
{
	// A schema type as some generated files name it before wrapping it in a Meta.SimpleType or Meta.ComplexType.
	public class MetaType
	{
		public readonly Altova.TypeInfo.TypeInfo Info;
		MetaType(Altova.TypeInfo.TypeInfo info) { Info = info; }
		public static explicit operator MetaType(Altova.TypeInfo.TypeInfo info) { return new MetaType(info); }
	}
}

namespace Altova.Xml.Meta
{
	public class SimpleType
	{
		public readonly Altova.TypeInfo.TypeInfo Info;
		public SimpleType(Altova.TypeInfo.TypeInfo info) { Info = info; }
		public SimpleType(SimpleType other) : this(other.Info) { }
		public SimpleType(MetaType type) : this(type.Info) { }
		public SimpleType(SimpleTypeInfo info) : this(info.Info) { }
		public static explicit operator SimpleType(Altova.TypeInfo.TypeInfo info) { return new SimpleType(info); }
		public string LocalName { get { return Info.LocalName; } }
	}
	public class ComplexType
	{
		public readonly Altova.TypeInfo.TypeInfo Info;
		public ComplexType(Altova.TypeInfo.TypeInfo info) { Info = info; }
		public ComplexType(ComplexType other) : this(other.Info) { }
		public ComplexType(MetaType type) : this(type.Info) { }
		public ComplexType(ComplexTypeInfo info) : this((Altova.TypeInfo.TypeInfo)info) { }
		public static explicit operator ComplexType(Altova.TypeInfo.TypeInfo info) { return new ComplexType(info); }
		public string LocalName { get { return Info.LocalName; } }
	}
	public class Attribute
	{
		public readonly MemberInfo Info;
		public Attribute(MemberInfo info) { Info = info; }
		public string LocalName { get { return Info.LocalName; } }
	}
	public class Element
	{
		public readonly MemberInfo Info;
		public Element(MemberInfo info) { Info = info; }
		public string LocalName { get { return Info.LocalName; } }
	}
}
