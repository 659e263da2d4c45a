/*
 * Wraps nodes of an XML DOM in typed classes for a material-variance document. MaterialVariances2
 * loads, creates and saves the whole document, while typed member objects give access to child
 * elements and attributes, as VarianceType does for its attributes and child lists. Each wrapper
 * holds only its node. Member objects keep a reference to the owning wrapper plus a MemberInfo
 * taken from MaterialVariances_TypeInfo.binder, and every read or write goes to owner.Node through
 * XmlTreeOperations, so changes land in the DOM at once. The usual order is LoadFromX or
 * CreateDocument, then navigation or Append, then SaveToX; schema and DTD locations can be set
 * only once a root element exists.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.MaterialVariances
{
	#region VarianceType Class
	/// <summary>
	/// Holds four attribute accessors and two repeatable child-element lists, all created in the
	/// constructor with this instance as owner. Each accessor reads owner.Node on every call, so it
	/// always acts on whatever node this wrapper holds.
	/// </summary>
	public class VarianceType : Altova.Xml.TypeBase
	{
		#region Class Attribute_CompanyNumber
		/// <summary>
		/// Accessor for one attribute of the owner node. Owner and info are fixed at construction
		/// and every member resolves the attribute afresh by info, so the accessor keeps working
		/// after the attribute is removed or added again.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase	owner;
			private MemberInfo info;	
		   public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				// The getter finds the attribute by info and converts it to a string according to
				// info. The setter goes through SetValue on the owner node rather than on a held
				// attribute node.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				// Tests for presence without converting the value; check it before reading Value
				// when the attribute may be absent.
				return (owner.GetAttribute(info) != null);			
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				// Each read builds a new metadata wrapper around the same MemberInfo.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Class Attribute_WorkOrderNumber
		/// <summary>
		/// Same pattern as the company-number accessor, bound to its own member info.
		/// </summary>
		public class MemberAttribute_WorkOrderNumber
		{
			private Altova.Xml.TypeBase	owner;
			private MemberInfo info;	
		   public MemberAttribute_WorkOrderNumber(Altova.Xml.TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);			
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Class Attribute_PartNumber
		/// <summary>
		/// Same pattern again, bound to the part-number member info.
		/// </summary>
		public class MemberAttribute_PartNumber
		{
			private Altova.Xml.TypeBase	owner;
			private MemberInfo info;	
		   public MemberAttribute_PartNumber(Altova.Xml.TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);			
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Class Attribute_VarianceQuantity
		/// <summary>
		/// Differs from the other attribute accessors only in its value type: the getter converts
		/// with CastToDecimal and the setter passes a decimal, so the text written into the XML
		/// comes from SetValue, not from this class.
		/// </summary>
		public class MemberAttribute_VarianceQuantity
		{
			private Altova.Xml.TypeBase	owner;
			private MemberInfo info;	
		   public MemberAttribute_VarianceQuantity(Altova.Xml.TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);			
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion

		#region Class Element_UnitOfMeasure
		/// <summary>
		/// List view over the owner's child elements that match info. It holds no nodes itself, so
		/// Count, At and enumeration reflect the DOM at the moment of the call.
		/// </summary>
		public class MemberElement_UnitOfMeasure : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase	owner;
			private MemberInfo info;	
			public MemberElement_UnitOfMeasure(Altova.Xml.TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public MeasureUnit this[int i]
			{
				get { return this.At(i); }
			}
			public MeasureUnit At(int index)
			{
				// Every call wraps the found node in a new MeasureUnit, so two calls with the same
				// index give distinct objects over one node; compare nodes, not wrappers.
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			public MeasureUnit First
			{
				get { return new MeasureUnit(owner.GetElementFirst(info)); }
			}
			public MeasureUnit Last
			{
				get { return new MeasureUnit(owner.GetElementLast(info)); }
			}
			public MeasureUnit Append()
			{
				// Creates the child through the owner and returns its wrapper for the caller to
				// fill in; Count grows by one, for example from 2 to 3.
				return new MeasureUnit(owner.CreateElement(info));
			}
			/// <summary>
			/// Counts every matching child just to test for at least one.
			/// </summary>
			public bool Exists { get { return (this.Count > 0); } }
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				// After removing an index, later matching children move down by one, so when
				// deleting several in a loop go from the highest index downward.
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Takes the matching nodes from XmlTreeOperations and hands their raw enumerator
				// to MeasureUnit.Enumerator, so callers iterate wrappers instead of XmlNodes.
				System.Collections.IEnumerable nodes = Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info);
				return new MeasureUnit.Enumerator(nodes.GetEnumerator());
			}

			public Element Info
			{
				get { return new Element(info); }
			}
		}
		#endregion

		#region Class Element_Log2
		/// <summary>
		/// Same list pattern as UnitOfMeasure, producing Log wrappers for the member bound as Log2
		/// in instantiateMembers.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase	owner;
			private MemberInfo info;	
			public MemberElement_Log2(Altova.Xml.TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Log this[int i]
			{
				get { return this.At(i); }
			}
			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}
			public Log First
			{
				get { return new Log(owner.GetElementFirst(info)); }
			}
			public Log Last
			{
				get { return new Log(owner.GetElementLast(info)); }
			}
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
			}
			public bool Exists { get { return (this.Count > 0); } }
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				System.Collections.IEnumerable nodes = Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info);
				return new Log.Enumerator(nodes.GetEnumerator());
			}

			public Element Info
			{
				get { return new Element(info); }
			}
		}
		#endregion

		/// <summary>
		/// Public fields assigned in the constructor; each holds this instance as owner.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberAttribute_WorkOrderNumber WorkOrderNumber;
		public MemberAttribute_PartNumber PartNumber;
		public MemberAttribute_VarianceQuantity VarianceQuantity;
		public MemberElement_UnitOfMeasure UnitOfMeasure;
		public MemberElement_Log2 Log2;

		public VarianceType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Looks up each member's MemberInfo in the binder's Members table by a generated index. A
		/// mismatched index would bind an accessor to another member, so these indexes must agree
		/// with the type-info tables.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber(this, MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_VarianceType_altova_CompanyNumber]);
			WorkOrderNumber = new MemberAttribute_WorkOrderNumber(this, MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_VarianceType_altova_WorkOrderNumber]);
			PartNumber = new MemberAttribute_PartNumber(this, MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_VarianceType_altova_PartNumber]);
			VarianceQuantity = new MemberAttribute_VarianceQuantity(this, MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_VarianceType_altova_VarianceQuantity]);
			UnitOfMeasure = new MemberElement_UnitOfMeasure(this, MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_VarianceType_altova_UnitOfMeasure]);
			Log2 = new MemberElement_Log2(this, MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_VarianceType_altova_Log2]);
		}

		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace with the qualified name
			// VarianceType in no namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("VarianceType", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read of Current wraps the inner enumerator's node in a new VarianceType; an
			/// item that is not an XmlNode makes the cast throw InvalidCastException.
			/// </summary>
			public override object Current { get { return new VarianceType((System.Xml.XmlNode)InnerCurrent); } }
		}

		public static ComplexType StaticInfo
		{
			get
			{
				// Builds a new ComplexType around the binder's type entry on every read.
				return new ComplexType(MaterialVariances_TypeInfo.binder.Types[MaterialVariances_TypeInfo._altova_ti_altova_VarianceType]);
			}
		}
	}
	#endregion

	#region VendorType Class
	/// <summary>
	/// Simple type with no members of its own. It offers only its enum and StaticInfo, which
	/// returns a SimpleType rather than a ComplexType.
	/// </summary>
	public class VendorType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			/// <summary>
			/// Invalid is -1, outside the run of valid values that starts at 0.
			/// </summary>
			eNational = 0, eInternational = 1, Invalid = -1
		}

		public VendorType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static SimpleType StaticInfo
		{
			get
			{
				return new SimpleType(MaterialVariances_TypeInfo.binder.Types[MaterialVariances_TypeInfo._altova_ti_altova_VendorType]);
			}
		}
	}
	#endregion

	#region MaterialVariances2 Class
	/// <summary>
	/// Document-level wrapper whose Node is the XmlDocument itself. The save and location methods
	/// rely on this when they cast this.Node.
	/// </summary>
	public class MaterialVariances2 : Altova.Xml.TypeBase
	{
		#region Class Element_MaterialVariances3
		/// <summary>
		/// List view over matching children of the document node, producing MaterialVariancesType
		/// wrappers, with the same behaviour as the other element lists.
		/// </summary>
		public class MemberElement_MaterialVariances3 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase	owner;
			private MemberInfo info;	
			public MemberElement_MaterialVariances3(Altova.Xml.TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public MaterialVariancesType this[int i]
			{
				get { return this.At(i); }
			}
			public MaterialVariancesType At(int index)
			{
				return new MaterialVariancesType(owner.GetElementAt(info, index));
			}
			public MaterialVariancesType First
			{
				get { return new MaterialVariancesType(owner.GetElementFirst(info)); }
			}
			public MaterialVariancesType Last
			{
				get { return new MaterialVariancesType(owner.GetElementLast(info)); }
			}
			public MaterialVariancesType Append()
			{
				return new MaterialVariancesType(owner.CreateElement(info));
			}
			public bool Exists { get { return (this.Count > 0); } }
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				System.Collections.IEnumerable nodes = Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info);
				return new MaterialVariancesType.Enumerator(nodes.GetEnumerator());
			}

			public Element Info
			{
				get { return new Element(info); }
			}
		}
		#endregion

		#region Class Element_Result2
		/// <summary>
		/// Same list pattern, producing Result wrappers.
		/// </summary>
		public class MemberElement_Result2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase	owner;
			private MemberInfo info;	
			public MemberElement_Result2(Altova.Xml.TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Result this[int i]
			{
				get { return this.At(i); }
			}
			public Result At(int index)
			{
				return new Result(owner.GetElementAt(info, index));
			}
			public Result First
			{
				get { return new Result(owner.GetElementFirst(info)); }
			}
			public Result Last
			{
				get { return new Result(owner.GetElementLast(info)); }
			}
			public Result Append()
			{
				return new Result(owner.CreateElement(info));
			}
			public bool Exists { get { return (this.Count > 0); } }
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				System.Collections.IEnumerable nodes = Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info);
				return new Result.Enumerator(nodes.GetEnumerator());
			}

			public Element Info
			{
				get { return new Element(info); }
			}
		}
		#endregion

		public MemberElement_MaterialVariances3 MaterialVariances3;
		public MemberElement_Result2 Result2;

		public static MaterialVariances2 LoadFromFile(string filename)
		{
			// Each loader passes the parsed document to the constructor, so the returned wrapper's
			// Node is the document, not its root element.
			return new MaterialVariances2(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
		}

		public static MaterialVariances2 LoadFromString(string xmlstring)
		{
			return new MaterialVariances2(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
		}

		public static MaterialVariances2 LoadFromBinary(byte[] binary)
		{
			return new MaterialVariances2(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
		}

		public void SaveToFile(string filename, bool prettyPrint)
		{
			// The explicit cast throws InvalidCastException if this wrapper was built on a node
			// other than an XmlDocument.
			XmlDocument doc = (XmlDocument)this.Node;
			// A leading declaration with a nonempty encoding is saved with that encoding.
			// Otherwise the file is UTF-8 without big-endian order or byte-order mark. For
			// example, a declaration with encoding ISO-8859-1 is saved as ISO-8859-1, and a
			// document with no declaration is saved as UTF-8.
			if (doc.FirstChild is XmlDeclaration)
			{
				string encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
				else
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, string.Empty);
			}
			else
				Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
		}

		public void SaveToFile(string filename, bool prettyPrint, string encoding)
		{
			// Both flags come from the encoding name, ignoring case. "UTF-16BE" gives big-endian
			// true and BOM false, "utf-16" gives big-endian false and BOM true, and "UTF-8" gives
			// both false.
			SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}

		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			// Passes the caller's flags through unchanged; they are not checked against the
			// encoding name here.
			Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
		}

		public string SaveToString(bool prettyPrint)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			// Returns the document as a string, with no encoding choice made here, unlike the file
			// and binary savers.
			return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
		}

		public byte[] SaveToBinary(bool prettyPrint)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			// Applies the same encoding rule as the two-argument SaveToFile, producing a byte
			// array instead of a file.
			if (doc.FirstChild is XmlDeclaration)
			{
				string encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
				else
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
			}
			else
				return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
		}

		public byte[] SaveToBinary(bool prettyPrint, string encoding)
		{
			// Derives the flags as SaveToFile does with an encoding: only the case-insensitive
			// names "UTF-16BE" and "UTF-16" turn a flag on.
			return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}

		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
		}

		public static MaterialVariances2 CreateDocument()
		{
			return CreateDocument("UTF-8");
		}

		public static MaterialVariances2 CreateDocument(string encoding)
		{
			XmlDocument doc = new XmlDocument();
			// The new document holds only a version 1.0 declaration with the given encoding and no
			// standalone attribute. The later save methods reuse that encoding. Because there is
			// no root element yet, SetDTDLocation and SetSchemaLocation throw until one is added.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));

			return new MaterialVariances2(doc);
		}

		public void SetDTDLocation(string dtdLocation)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			
			// SetDTDLocation requires a root element.
			if (doc.DocumentElement == null)
				throw new System.InvalidOperationException("SetDTDLocation requires a root element.");

			// Keeps the public id and internal subset of any existing document type, so only the
			// system id changes.
			string publicId = null;
			string internalSubset = null;

			if (doc.DocumentType != null)
			{
				publicId = doc.DocumentType.PublicId;
				internalSubset = doc.DocumentType.InternalSubset;
				// The old node is removed before inserting, because a document may hold only one
				// document type node.
				doc.RemoveChild(doc.DocumentType);
			}
			// The new document type takes the root element's name and goes directly before the
			// root. For example, root MaterialVariances with dtdLocation mv.dtd gives a doctype
			// naming MaterialVariances with system id mv.dtd.
			doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, internalSubset), doc.DocumentElement);
		}
		
		public void SetSchemaLocation(string schemaLocation)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			if (doc.DocumentElement == null)
				throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");

			XmlAttribute attr;
			// A root with no namespace gets xsi:noNamespaceSchemaLocation set to the location
			// alone. Otherwise xsi:schemaLocation holds the namespace and the location separated
			// by a space, so namespace urn:mv with location mv.xsd gives "urn:mv mv.xsd".
			if (doc.DocumentElement.NamespaceURI == "")
			{
				attr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = schemaLocation;
			}
			else
			{
				attr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			// Appending an attribute whose name already exists on the element replaces the old
			// one, so calling this twice leaves a single schema location.
			doc.DocumentElement.Attributes.Append(attr);		
		}

		public MaterialVariances2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Both lists share this document wrapper as owner and take their member infos from the
			// binder by generated index.
			MaterialVariances3 = new MemberElement_MaterialVariances3(this, MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_MaterialVariances2_altova_MaterialVariances3]);
			Result2 = new MemberElement_Result2(this, MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_MaterialVariances2_altova_Result2]);
		}

		public void SetXsiType()
		{
			// The xsi:type name written here is MaterialVariances, not the class name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MaterialVariances", ""));
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new MaterialVariances2((System.Xml.XmlNode)InnerCurrent); } }
		}
		
		public static ComplexType StaticInfo
		{
			get
			{
				return new ComplexType(MaterialVariances_TypeInfo.binder.Types[MaterialVariances_TypeInfo._altova_ti_altova_MaterialVariances2]);
			}
		}
	}
	#endregion

	#region LogTextType Class
	/// <summary>
	/// Complex type whose content is a single text value, read and written through the binder's
	/// unnamed member info.
	/// </summary>
	public class LogTextType : Altova.Xml.TypeBase
	{
		public LogTextType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				MemberInfo info = MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				// Value is the node's own content converted to a string, not an attribute or a
				// child element. The setter replaces that content through SetValue.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
			}
			set
			{
				MemberInfo info = MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new LogTextType((System.Xml.XmlNode)InnerCurrent); } }
		}

		public static ComplexType StaticInfo
		{
			get
			{
				return new ComplexType(MaterialVariances_TypeInfo.binder.Types[MaterialVariances_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}
	}
	#endregion

	#region LogTextType2 Class
	/// <summary>
	/// Simple type wrapper that offers only StaticInfo.
	/// </summary>
	public class LogTextType2 : Altova.Xml.TypeBase
	{
		public LogTextType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static SimpleType StaticInfo
		{
			get
			{
				return new SimpleType(MaterialVariances_TypeInfo.binder.Types[MaterialVariances_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}
	}
	#endregion

	#region LogMessageType Class
	/// <summary>
	/// Enumerated message type. Enum numbers 0 to 3 serve as positions in the data type's facet
	/// list, and Invalid (-1) marks a value outside it.
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eERROR = 0, eOK = 1, eUSER_PASSWORD_NOT_AUTHORIZED = 2, eXML_NOT_VALID = 3, Invalid = -1
		}

		public LogMessageType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo info = MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				string lexicalValue = Altova.Xml.XmlTreeOperations.CastToString(Node, info);
				// GetEnumerationIndex receives the text together with 0 and 4, matching the four
				// valid enum members, and its result is cast straight to EnumValues.
				return (EnumValues)GetEnumerationIndex(info, lexicalValue, 0, 4);
			}
			set
			{
				MemberInfo info = MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Only 0 to 3 are written. The value's number picks the facet whose stringValue
				// becomes the node's text, so eXML_NOT_VALID (3) writes facet 3. Invalid (-1), or
				// any other number cast in outside that range, throws IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 4) Altova.Xml.XmlTreeOperations.SetValue(Node, info, info.DataType.facets[(int)value].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				MemberInfo info = MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Gives raw text access without enum mapping. The setter passes the string as
				// given, without the range check that EnumerationValue applies.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
			}
			set
			{
				MemberInfo info = MaterialVariances_TypeInfo.binder.Members[MaterialVariances_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
			}
		}
		
		public void SetXsiType()
		{
			// The xsi:type name written here is LogMessage.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new LogMessageType((System.Xml.XmlNode)InnerCurrent); } }
		}

		public static ComplexType StaticInfo
		{
			get
			{
				return new ComplexType(MaterialVariances_TypeInfo.binder.Types[MaterialVariances_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}
	}
	#endregion

	#region CompanyNumberType Class
	/// <summary>
	/// CompanyNumberType, WorkOrderNumberType and PartNumberType share one shape: a node wrapper
	/// with no members whose StaticInfo returns a SimpleType from the binder.
	/// </summary>
	public class CompanyNumberType : Altova.Xml.TypeBase
	{
		public CompanyNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static SimpleType StaticInfo
		{
			get
			{
				return new SimpleType(MaterialVariances_TypeInfo.binder.Types[MaterialVariances_TypeInfo._altova_ti_altova_CompanyNumberType]);
			}
		}
	}
	#endregion

	#region WorkOrderNumberType Class
	public class WorkOrderNumberType : Altova.Xml.TypeBase
	{
		public WorkOrderNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static SimpleType StaticInfo
		{
			get
			{
				return new SimpleType(MaterialVariances_TypeInfo.binder.Types[MaterialVariances_TypeInfo._altova_ti_altova_WorkOrderNumberType]);
			}
		}
	}
	#endregion

	#region PartNumberType Class
	public class PartNumberType : Altova.Xml.TypeBase
	{
		public PartNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static SimpleType StaticInfo
		{
			get
			{
				return new SimpleType(MaterialVariances_TypeInfo.binder.Types[MaterialVariances_TypeInfo._altova_ti_altova_PartNumberType]);
			}
		}
	}
	#endregion

}
