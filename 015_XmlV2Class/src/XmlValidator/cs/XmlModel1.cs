/*
 * Wraps an XmlDocument in a typed tree: a GenericOutbound2 root holds GenericOutbound3 child
 * elements of type GenericOutboundType, each with a Type2 attribute and Parameter children of type
 * ParameterType, which carry Name and Value2 attributes. Each wrapper keeps its XmlNode through
 * TypeBase, and its constructor builds member accessors from entries in
 * GenericOutbound_TypeInfo.binder. The accessors store only the owner and a MemberInfo, and each
 * call hands the work to the owner or to XmlTreeOperations, so nothing is cached between calls.
 * The load methods parse the XML and wrap the result, and the save methods cast Node back to
 * XmlDocument.
 */
using System;
using System.Xml;
using System.Collections;
using System.Text;
using Altova.Xml;
using Altova.Types;
using System.CodeDom.Compiler;
using Altova.TypeInfo;

namespace XmlV2Class
{
	namespace GenericOutbound
	{
		public class GenericOutbound2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Assigned by instantiateMembers during construction, so it is ready as soon as the
			/// constructor returns.
			/// </summary>
			public MemberElement_GenericOutbound3 GenericOutbound3;
			/// <summary>
			/// Each get builds a new ComplexType from the binder's type table entry for this class.
			/// </summary>
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(GenericOutbound_TypeInfo.binder.Types[GenericOutbound_TypeInfo._altova_ti_altova_GenericOutbound2]);
				}
			}
			public static new GenericOutbound2 LoadFromFile(string filename)
			{
				return new GenericOutbound2(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
			}
			
			public static new GenericOutbound2 LoadFromString(string xmlstring)
			{
				return new GenericOutbound2(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
			}
			
			public static new GenericOutbound2 LoadFromBinary(byte[] binary)
			{
				return new GenericOutbound2(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
			}
			
			/// <summary>
			/// The encoding comes from the leading XmlDeclaration. With no declaration, or one
			/// whose encoding is empty, the file is UTF-8 with big-endian and BOM both false;
			/// otherwise the declared encoding goes to the shorter SaveDocument overload, e.g.
			/// CreateDocument("ISO-8859-1") saves as ISO-8859-1.
			/// </summary>
			public new void SaveToFile(string filename, bool prettyPrint)
			{
				// The cast throws InvalidCastException when this wrapper holds a node that is not
				// an XmlDocument, so only a root built over a whole document can be saved.
				XmlDocument doc = (XmlDocument)Node;
				if (doc.FirstChild is XmlDeclaration)
				{
					String encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
					// By default, if no encoding is set, XmlDoc.SaveXml produces UTF-16 XML (with a
					// UTF-16 declaration), which might be undesirable for the majority of cases. The
					// following produces UTF-8 XML (with a UTF-8 declaration) instead.
					//
					if (encoding == string.Empty)
						Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
					else
						Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, string.Empty);
				}
				else
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
			}
			/// <summary>
			/// The flags come from whole-string, case-insensitive compares: "utf-16be" gives
			/// big-endian true and BOM false, "UTF-16" gives BOM true and big-endian false, and any
			/// other name, such as "UTF-8", gives both false.
			/// </summary>
			new public void SaveToFile(string filename, bool prettyPrint, string encoding)
			{
				SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
			}
			
			/// <summary>
			/// The caller's flags are passed through unchanged, with no check against the encoding
			/// name.
			/// </summary>
			new public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
			{
				XmlDocument doc = (XmlDocument)Node;
				Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
			}
			
			/// <summary>
			/// No encoding is chosen here; the string is whatever SaveXml returns for the document.
			/// </summary>
			new public string SaveToString(bool prettyPrint)
			{
				XmlDocument doc = (XmlDocument)Node;
				return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
			}
			
			/// <summary>
			/// Picks the encoding by the same rule as the two-argument SaveToFile, but returns the
			/// bytes instead of writing a file.
			/// </summary>
			new public byte[] SaveToBinary(bool prettyPrint)
			{
				XmlDocument doc = (XmlDocument)Node;
				if (doc.FirstChild is XmlDeclaration)
				{
					String encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
					// By default, if no encoding is set, XmlDoc.SaveXml produces UTF-16 XML (with a
					// UTF-16 declaration), which might be undesirable for the majority of cases. The
					// following produces UTF-8 XML (with a UTF-8 declaration) instead.
					//
					if (encoding == string.Empty)
						return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
					else
						return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
				}
				else
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
			}
			
			/// <summary>
			/// Derives big-endian and BOM from the encoding name the same way as the three-argument
			/// SaveToFile.
			/// </summary>
			new public byte[] SaveToBinary(bool prettyPrint, string encoding)
			{
				return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
			}
			
			new public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
			{
				XmlDocument doc = (XmlDocument)Node;
				return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
			}
			
			public static new GenericOutbound2 CreateDocument()
			{
				return CreateDocument("UTF-8");
			}
			
			/// <summary>
			/// The new document holds only a declaration with the given encoding and has no root
			/// element, so SetDTDLocation and SetSchemaLocation throw until one is added. Because
			/// the declaration is the first child, the one-argument save methods use this encoding.
			/// </summary>
			public static new GenericOutbound2 CreateDocument(string encoding)
			{
				XmlDocument doc = new XmlDocument();
				doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
				return new GenericOutbound2(doc);
			}
			
			/// <summary>
			/// Replaces any existing document type, keeps its public id and internal subset, and
			/// names the new one after the root element. For example, with root "GenericOutbound"
			/// and location "g.dtd", the result is a DOCTYPE GenericOutbound with system id
			/// "g.dtd", placed before the root.
			/// </summary>
			new public void SetDTDLocation(string dtdLocation)
			{
				XmlDocument doc = (XmlDocument)Node;
				string publicId = null;
				string internalSubset = null;
				
				// The root is required because the document type takes the root's name and is
				// inserted in front of it.
				if (doc.DocumentElement == null)
					throw new InvalidOperationException("SetDTDLocation requires a root element.");
			
				if (doc.DocumentType != null)
				{
					publicId = doc.DocumentType.PublicId;
					internalSubset = doc.DocumentType.InternalSubset;
					// The old node is removed first because an XmlDocument accepts only one
					// document type node.
					doc.RemoveChild(doc.DocumentType);
				}
				doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, internalSubset), doc.DocumentElement);
			}
			
			/// <summary>
			/// The attribute depends on the root's namespace. With no namespace and "a.xsd", the
			/// root gets xsi:noNamespaceSchemaLocation="a.xsd". With root namespace "urn:x", it
			/// gets xsi:schemaLocation="urn:x a.xsd", a namespace and location pair.
			/// </summary>
			new public void SetSchemaLocation(string schemaLocation)
			{
				XmlDocument doc = (XmlDocument)Node;
				
				if (doc.DocumentElement == null)
					throw new InvalidOperationException("SetSchemaLocation requires a root element.");
				XmlAttribute att;
				if (doc.DocumentElement.NamespaceURI == "")
				{
					att = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
					att.Value = schemaLocation;
				}
				else
				{
					att = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
					att.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
				}
				// XmlAttributeCollection.Append replaces an attribute of the same name, so a
				// second call overwrites the first location instead of adding another.
				doc.DocumentElement.Attributes.Append(att);
			}
			/// <summary>
			/// The base constructor stores the node first, and then the member accessors are built
			/// with this instance as their owner.
			/// </summary>
			public GenericOutbound2(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			/// <summary>
			/// The accessor's MemberInfo is looked up by index in binder.Members.
			/// </summary>
			void instantiateMembers() {	GenericOutbound3 = new MemberElement_GenericOutbound3(this, GenericOutbound_TypeInfo.binder.Members[GenericOutbound_TypeInfo._altova_mi_altova_GenericOutbound2_altova_GenericOutbound3]);
			}
			
			/// <summary>
			/// Writes xsi:type naming the type GenericOutbound, with no namespace, on this
			/// wrapper's own node.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute(
					Node, 
					"xsi:type", 
					"http://www.w3.org/2001/XMLSchema-instance",
					new XmlQualifiedName("GenericOutbound", ""));
			}
			
			
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				/// <summary>
				/// Each read of Current wraps the same underlying node in a new GenericOutbound2.
				/// </summary>
				public override object Current { get { return new GenericOutbound2((XmlNode)InnerCurrent); } }
			}
			#region MemberElement_GenericOutbound3
			/// <summary>
			/// Indexer, At, First and Last wrap whatever the owner returns for this member, and
			/// Append wraps a new element the owner creates. Exists is Count &gt; 0, so each call
			/// counts the elements again.
			/// </summary>
			public class MemberElement_GenericOutbound3 : System.Collections.IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				
				public MemberElement_GenericOutbound3(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public GenericOutboundType this[int i] { get { return At(i); } }
				public GenericOutboundType At(int index) { return new GenericOutboundType(owner.GetElementAt(info, index)); }
				public GenericOutboundType First { get { return new GenericOutboundType(owner.GetElementFirst(info)); } }
				public GenericOutboundType Last { get { return new GenericOutboundType(owner.GetElementLast(info)); } }
				public GenericOutboundType Append() { return new GenericOutboundType(owner.CreateElement(info)); }
				public bool Exists { get { return Count > 0; } }
				public int Count { get { return owner.CountElement(info); } }
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
				
				/// <summary>
				/// Iterates the matching child elements of the owner's node, and the
				/// GenericOutboundType enumerator gives each item back as a typed wrapper.
				/// </summary>
				public System.Collections.IEnumerator GetEnumerator() { return new GenericOutboundType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
				
				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}
			#endregion //MemberElement_GenericOutbound3
		} // end of XmlV2Class.GenericOutbound.GenericOutbound2
		
		/// <summary>
		/// Element type with one Type2 attribute and a repeatable Parameter child element, each
		/// reached through a member accessor built in the constructor.
		/// </summary>
		public class GenericOutboundType : Altova.Xml.TypeBase
		{
			public MemberAttribute_Type2 Type2;
			public MemberElement_Parameter Parameter;
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(GenericOutbound_TypeInfo.binder.Types[GenericOutbound_TypeInfo._altova_ti_altova_GenericOutboundType]);
				}
			}
			public GenericOutboundType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			/// <summary>
			/// Both accessors take this instance as owner, so they always work on this wrapper's
			/// node.
			/// </summary>
			void instantiateMembers() {	Type2 = new MemberAttribute_Type2(this, GenericOutbound_TypeInfo.binder.Members[GenericOutbound_TypeInfo._altova_mi_altova_GenericOutboundType_altova_Type2]);
				Parameter = new MemberElement_Parameter(this, GenericOutbound_TypeInfo.binder.Members[GenericOutbound_TypeInfo._altova_mi_altova_GenericOutboundType_altova_Parameter]);
			}
			
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				/// <summary>
				/// A new GenericOutboundType is made for every read of Current.
				/// </summary>
				public override object Current { get { return new GenericOutboundType((XmlNode)InnerCurrent); } }
			}
			#region MemberAttribute_Type2
			/// <summary>
			/// Attribute accessor: Value finds the attribute on the owner's node and converts it to
			/// a string through the MemberInfo, and the setter writes through SetValue. Exists
			/// tests owner.GetAttribute for null.
			/// </summary>
			public class MemberAttribute_Type2
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				
				public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public string Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists() { return owner.GetAttribute(info) != null; }
				
				public void Remove() { owner.RemoveAttribute(info); }
				
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}
			#endregion //MemberAttribute_Type2
			#region MemberElement_Parameter
			/// <summary>
			/// Works the same way as the GenericOutbound3 accessor, but yields ParameterType
			/// wrappers for Parameter elements.
			/// </summary>
			public class MemberElement_Parameter : System.Collections.IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				
				public MemberElement_Parameter(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public ParameterType this[int i] { get { return At(i); } }
				public ParameterType At(int index) { return new ParameterType(owner.GetElementAt(info, index)); }
				public ParameterType First { get { return new ParameterType(owner.GetElementFirst(info)); } }
				public ParameterType Last { get { return new ParameterType(owner.GetElementLast(info)); } }
				public ParameterType Append() { return new ParameterType(owner.CreateElement(info)); }
				public bool Exists { get { return Count > 0; } }
				public int Count { get { return owner.CountElement(info); } }
				public void Remove() { owner.RemoveElement(info); }
				public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
				
				/// <summary>
				/// Items come back as ParameterType through its enumerator.
				/// </summary>
				public System.Collections.IEnumerator GetEnumerator() { return new ParameterType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
				
				public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
			}
			#endregion //MemberElement_Parameter
		} // end of XmlV2Class.GenericOutbound.GenericOutboundType
		
		/// <summary>
		/// Element type whose data is held in two attributes, Name and Value2; it has no child
		/// element members.
		/// </summary>
		public class ParameterType : Altova.Xml.TypeBase
		{
			public MemberAttribute_Name Name;
			public MemberAttribute_Value2 Value2;
			new public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(GenericOutbound_TypeInfo.binder.Types[GenericOutbound_TypeInfo._altova_ti_altova_ParameterType]);
				}
			}
			public ParameterType(XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			/// <summary>
			/// Both attribute accessors share this instance as owner and differ only in the
			/// MemberInfo taken from the binder.
			/// </summary>
			void instantiateMembers() {	Name = new MemberAttribute_Name(this, GenericOutbound_TypeInfo.binder.Members[GenericOutbound_TypeInfo._altova_mi_altova_ParameterType_altova_Name]);
				Value2 = new MemberAttribute_Value2(this, GenericOutbound_TypeInfo.binder.Members[GenericOutbound_TypeInfo._altova_mi_altova_ParameterType_altova_Value2]);
			}
			
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				/// <summary>
				/// Each read of Current wraps the node in a new ParameterType.
				/// </summary>
				public override object Current { get { return new ParameterType((XmlNode)InnerCurrent); } }
			}
			#region MemberAttribute_Name
			/// <summary>
			/// Reads and writes the Name attribute of the owning ParameterType node each time it is
			/// used, with no stored copy.
			/// </summary>
			public class MemberAttribute_Name
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				
				public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public string Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists() { return owner.GetAttribute(info) != null; }
				
				public void Remove() { owner.RemoveAttribute(info); }
				
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}
			#endregion //MemberAttribute_Name
			#region MemberAttribute_Value2
			/// <summary>
			/// Same pattern as MemberAttribute_Name, bound to the Value2 member's MemberInfo.
			/// </summary>
			public class MemberAttribute_Value2
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				
				public MemberAttribute_Value2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
				
				public string Value
				{
					get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists() { return owner.GetAttribute(info) != null; }
				
				public void Remove() { owner.RemoveAttribute(info); }
				
				public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			}
			#endregion //MemberAttribute_Value2
		} // end of XmlV2Class.GenericOutbound.ParameterType
	} // end of namespace XmlV2Class.GenericOutbound
}
