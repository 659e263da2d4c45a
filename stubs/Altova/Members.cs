// Altova runtime replacement (written from its callers): accessors of one member of a generated class, for the schema
// classes of 015 written by hand (the generated ones carry a nested MemberElement_X / MemberAttribute_X class per member).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.TypeInfo;

namespace Altova.Xml
{
	// The element children that one member names, each wrapped as T (enumerated typed: foreach (var x in member) gets T).
	public class MemberElement<T> : IEnumerable<T> where T : TypeBase
	{
		readonly TypeBase owner;
		readonly MemberInfo info;
		readonly Func<XmlNode, T> wrap;
		public MemberElement(TypeBase owner, MemberInfo info, Func<XmlNode, T> wrap) { this.owner = owner; this.info = info; this.wrap = wrap; }
		public T this[int i] { get { return At(i); } }
		public T At(int index) { return wrap(owner.GetElementAt(info, index)); }
		public T First { get { return wrap(owner.GetElementFirst(info)); } }
		public T Last { get { return wrap(owner.GetElementLast(info)); } }
		public T Append() { return wrap(owner.CreateElement(info)); }
		public bool Exists { get { return Count > 0; } }
		public int Count { get { return owner.CountElement(info); } }
		public void Remove() { owner.RemoveElement(info); }
		public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
		public IEnumerator<T> GetEnumerator()
		{
			foreach (XmlNode n in XmlTreeOperations.GetElements(owner.Node, info)) yield return wrap(n);
		}
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public Meta.Element Info { get { return new Meta.Element(info); } }
	}

	// One attribute of the owner, read and written as T (string, decimal, int, long, bool, double, Altova.Types.DateTime).
	public class MemberAttribute<T>
	{
		readonly TypeBase owner;
		readonly MemberInfo info;
		public MemberAttribute(TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
		public T Value
		{
			get { return ValueCast<T>.Read(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { ValueCast<T>.Write(owner.Node, info, value); }
		}
		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		public Meta.Attribute Info { get { return new Meta.Attribute(info); } }
	}
}

namespace Altova.Xml
{
	// Reads and writes a value as T (string, decimal, int, long, bool, double, byte[] as base64, Altova.Types.DateTime) through the casts.
	static class ValueCast<T>
	{
		public static T Read(XmlNode a, MemberInfo info)
		{
			object v;
			if (typeof(T) == typeof(string)) v = XmlTreeOperations.CastToString(a, info);
			else if (typeof(T) == typeof(decimal)) v = XmlTreeOperations.CastToDecimal(a, info);
			else if (typeof(T) == typeof(int)) v = XmlTreeOperations.CastToInt(a, info);
			else if (typeof(T) == typeof(long)) v = XmlTreeOperations.CastToInt64(a, info);
			else if (typeof(T) == typeof(bool)) v = XmlTreeOperations.CastToBool(a, info);
			else if (typeof(T) == typeof(double)) v = XmlTreeOperations.CastToDouble(a, info);
			else if (typeof(T) == typeof(byte[])) v = XmlTreeOperations.CastToBinary(a, info);
			else v = XmlTreeOperations.CastToDateTime(a, info);
			return (T)v;
		}
		public static void Write(XmlNode node, MemberInfo info, T value)
		{
			object v = value;
			if (v is string || typeof(T) == typeof(string)) XmlTreeOperations.SetValue(node, info, (string)v);
			else if (v is decimal) XmlTreeOperations.SetValue(node, info, (decimal)v);
			else if (v is int) XmlTreeOperations.SetValue(node, info, (int)v);
			else if (v is long) XmlTreeOperations.SetValue(node, info, (long)v);
			else if (v is bool) XmlTreeOperations.SetValue(node, info, (bool)v);
			else if (v is double) XmlTreeOperations.SetValue(node, info, (double)v);
			else if (v is byte[]) XmlTreeOperations.SetValue(node, info, (byte[])v);
			else XmlTreeOperations.SetValue(node, info, (Altova.Types.DateTime)v);
		}
	}

	// An element of simple content (an xs built-in type) read and written as T, for the hand-written schema classes.
	public class SimpleElement<T> : TypeBase<SimpleElement<T>>
	{
		public SimpleElement(XmlNode init) : base(init) { }
		public T Value { get { return ValueCast<T>.Read(Node, Named.Text); } set { ValueCast<T>.Write(Node, Named.Text, value); } }
	}

	// Members of a schema whose *_TypeInfo carries generated tables without them: looked up by their XML name.
	public static class Named
	{
		public static readonly MemberInfo Text = new MemberInfo(null, "", "", -1, -1, MemberFlags.IsAttribute, 0, -1);
		public static MemberInfo Element(string localName) { return new MemberInfo(null, "", localName, -1, -1, MemberFlags.None, 0, -1); }
		public static MemberInfo Attribute(string localName) { return new MemberInfo(null, "", localName, -1, -1, MemberFlags.IsAttribute, 0, -1); }
	}

	// The save and schema-location operations of a document class (its node is the XmlDocument).
	public class DocumentBase : TypeBase
	{
		public DocumentBase(XmlNode init) : base(init) { }
		XmlDocument Doc { get { return (XmlDocument)Node; } }
		string DeclaredEncoding
		{
			get { var d = Doc.FirstChild as XmlDeclaration; return d == null || d.Encoding.Length == 0 ? "UTF-8" : d.Encoding; }
		}
		public static XmlDocument NewDocument(string encoding)
		{
			var doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
			return doc;
		}
		public void SaveToFile(string filename, bool prettyPrint) { SaveToFile(filename, prettyPrint, DeclaredEncoding); }
		public void SaveToFile(string filename, bool prettyPrint, string encoding) { XmlTreeOperations.SaveDocument(Doc, filename, encoding, prettyPrint, "\r\n"); }
		public string SaveToString(bool prettyPrint) { return XmlTreeOperations.SaveXml(Doc, prettyPrint); }
		public byte[] SaveToBinary(bool prettyPrint) { return XmlTreeOperations.SaveXmlBinary(Doc, DeclaredEncoding, prettyPrint); }
		public void SetSchemaLocation(string schemaLocation)
		{
			XmlElement root = Doc.DocumentElement;
			if (root == null) throw new InvalidOperationException("SetSchemaLocation requires a root element.");
			const string xsi = "http://www.w3.org/2001/XMLSchema-instance";
			bool noNs = root.NamespaceURI.Length == 0;
			XmlAttribute a = Doc.CreateAttribute("xsi", noNs ? "noNamespaceSchemaLocation" : "schemaLocation", xsi);
			a.Value = noNs ? schemaLocation : root.NamespaceURI + " " + schemaLocation;
			root.SetAttributeNode(a);
		}
	}
}

namespace Altova.Xml
{
	// Base of hand-written schema classes: gives each the nested Enumerator that generated code names as X.Enumerator.
	public class TypeBase<TSelf> : TypeBase where TSelf : TypeBase
	{
		public TypeBase(XmlNode init) : base(init) { }
		public class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current { get { return Activator.CreateInstance(typeof(TSelf), (XmlNode)InnerCurrent); } }
		}
	}
}
