/*
 * Wraps XmlNode trees in typed accessors for an address schema. Address2 exposes four string
 * attributes, Address3 acts as a document root holding repeated Address2 child elements, and four
 * simple types carry only metadata. Each member wrapper stores its owning TypeBase and a
 * MemberInfo looked up by index in Address_TypeInfo.binder.Members. Every read and write goes
 * through XmlTreeOperations or owner methods on owner.Node, so the wrappers keep no values of
 * their own. Constructors run instantiateMembers before returning, so member fields are usable as
 * soon as a wrapper exists.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class
{
namespace Address
{

	// Definition of XML Element: ComplexType "Address2"
	public class Address2 : Altova.Xml.TypeBase
	{

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds a new ComplexType meta object on every get, over the Types entry selected by
			// the Address2 type index, so callers should not rely on reference equality between
			// two reads.
			get {return new Altova.Xml.Meta.ComplexType(Address_TypeInfo.binder.Types[Address_TypeInfo._altova_ti_altova_Address2]);}
		}

		public Address2(System.Xml.XmlNode init) : base(init)
		{
			// Must run in the constructor so Street, Ext_No, Int_No and Neighborhood are bound to
			// the new node before any caller touches them.
			instantiateMembers();
		}

		// Definition of XML Attribute: Member 0 of ComplexType "Address2"
		public MemberAttribute_Street Street;

		// Definition of XML Attribute: Member 1 of ComplexType "Address2"
		public MemberAttribute_Ext_No Ext_No;

		// Definition of XML Attribute: Member 2 of ComplexType "Address2"
		public MemberAttribute_Int_No Int_No;

		// Definition of XML Attribute: Member 3 of ComplexType "Address2"
		public MemberAttribute_Neighborhood Neighborhood;

			// Definitions of wrappers for members of the ComplexType.
			public class MemberAttribute_Street
			{
				// Constructor
				public MemberAttribute_Street(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				// XML Value Access Methods
				
				public string Value
				{
					get
					{
						// FindAttribute locates the attribute described by info on the owner's
						// current node, and CastToString turns it into a string using the same
						// info.
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						// Writes straight into the owner's XML node, so the change is visible
						// through every other wrapper over that node.
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				// Existence-check and Remove operation
				public bool Exists()
				{
					// Reports presence only through owner.GetAttribute returning non-null, and
					// does not look at the attribute's value.
					return owner.GetAttribute(info) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				// Access Methods

				private Altova.Xml.TypeBase owner;

				/// <summary>
				/// Selects which attribute Value, Exists and Remove act on, and is fixed for the
				/// wrapper's lifetime.
				/// </summary>
				private Altova.TypeInfo.MemberInfo info;

				// Meta-info

				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						// Creates a fresh Attribute meta wrapper over the same MemberInfo on each
						// access.
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}
			
			/// <summary>
			/// Same pattern as MemberAttribute_Street, but bound to the Ext_No MemberInfo chosen in
			/// instantiateMembers.
			/// </summary>
			public class MemberAttribute_Ext_No
			{
				// Constructor
				public MemberAttribute_Ext_No(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				// XML Value Access Methods
				
				public string Value
				{
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				// Existence-check and Remove operation
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				// Access Methods

				private Altova.Xml.TypeBase owner;

				private Altova.TypeInfo.MemberInfo info;

				// Meta-info

				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}
			
			/// <summary>
			/// Same pattern as MemberAttribute_Street, but bound to the Int_No MemberInfo.
			/// </summary>
			public class MemberAttribute_Int_No
			{
				// Constructor
				public MemberAttribute_Int_No(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				// XML Value Access Methods
				
				public string Value
				{
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				// Existence-check and Remove operation
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				// Access Methods

				private Altova.Xml.TypeBase owner;

				private Altova.TypeInfo.MemberInfo info;

				// Meta-info

				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}
			
			/// <summary>
			/// Same pattern as MemberAttribute_Street, but bound to the Neighborhood MemberInfo.
			/// </summary>
			public class MemberAttribute_Neighborhood
			{
				// Constructor
				public MemberAttribute_Neighborhood(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}

				// XML Value Access Methods
				
				public string Value
				{
					get
					{
						return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						XmlTreeOperations.SetValue(owner.Node, info, value);
					}
				}

				// Existence-check and Remove operation
				public bool Exists()
				{
					return owner.GetAttribute(info) != null;
				}
				
				public void Remove()
				{
					owner.RemoveAttribute(info);
				}

				// Access Methods

				private Altova.Xml.TypeBase owner;

				private Altova.TypeInfo.MemberInfo info;

				// Meta-info

				public Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new Altova.Xml.Meta.Attribute(info);
					}
				}
			}
			

		/// <summary>
		/// Binds each attribute field to its MemberInfo by a fixed index into binder.Members, so
		/// these index constants must stay in step with that table.
		/// </summary>
		private void instantiateMembers()
		{
			// Instantiate members: 
			// Instantiate Attributes
			Street = new MemberAttribute_Street(this, Address_TypeInfo.binder.Members[Address_TypeInfo._altova_mi_altova_Address2_altova_Street]);
			Ext_No = new MemberAttribute_Ext_No(this, Address_TypeInfo.binder.Members[Address_TypeInfo._altova_mi_altova_Address2_altova_Ext_No]);
			Int_No = new MemberAttribute_Int_No(this, Address_TypeInfo.binder.Members[Address_TypeInfo._altova_mi_altova_Address2_altova_Int_No]);
			Neighborhood = new MemberAttribute_Neighborhood(this, Address_TypeInfo.binder.Members[Address_TypeInfo._altova_mi_altova_Address2_altova_Neighborhood]);

		}

		public void SetXsiType() 
		{
			// Sets xsi:type in the XMLSchema-instance namespace to the unqualified name "Address",
			// the same value Address3.SetXsiType writes.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Address", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current 
			{
				get 
				{
					// Wraps the inner enumerator's current node in a new Address2 on every read of
					// Current, so two reads give distinct wrappers over one node.
					return new Address2((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		
	} // Address2


	// Definition of XML Element: ComplexType "Address3"
	public class Address3 : Altova.Xml.TypeBase
	{

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Same per-call construction as Address2.StaticInfo, using the Address3 type index and
			// the Address3 member table.
			get {return new Altova.Xml.Meta.ComplexType(Address_TypeInfo.binder.Types[Address_TypeInfo._altova_ti_altova_Address3]);}
		}

	// Load a document

		public static new Address3 LoadFromFile(string filename)
		{
			// The loaded XmlDocument itself becomes the wrapper's node, which the save methods
			// depend on when they cast Node back to XmlDocument.
			XmlDocument doc = XmlTreeOperations.LoadDocument(filename);
			Address3 retNode = new Address3(doc);
			return retNode;
		}

		public static Address3 LoadFromString(string xmlstring)
		{
			XmlDocument doc = XmlTreeOperations.LoadXml(xmlstring);
			Address3 retNode = new Address3(doc);
			return retNode;
		}

		public static Address3 LoadFromBinary(byte[] binary)
		{
			XmlDocument doc = XmlTreeOperations.LoadXmlBinary(binary);
			Address3 retNode = new Address3(doc);
			return retNode;
		}

	// Save a document in UTF-8 encoding followed by a specific BOM (Byte-Order Mark)
	// Supports the case where no encoding has been specified

		public void SaveToFile(string filename, bool prettyPrint)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			// The encoding comes from a leading XML declaration only; with no declaration the
			// document is saved as UTF-8.
			if (doc.FirstChild is XmlDeclaration)
			{
				string enc = ((XmlDeclaration)doc.FirstChild).Encoding;
				// An empty declared encoding also falls back to UTF-8 with big-endian and BOM both
				// false, while a non-empty one goes to the shorter SaveDocument overload.
				if (enc == string.Empty)
					XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
				else
					XmlTreeOperations.SaveDocument(doc, filename, enc, prettyPrint, string.Empty);
			}
			else XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
		}

	// Save a document using a specific XML encoding and a specific BOM.
	// Supports the case where no encoding has been specified

		public void SaveToFile(string filename, bool prettyPrint, string encoding)
		{
			// Derives byte order and BOM from the encoding name, ignoring case: "utf-16be" gives
			// bBigEndian true and bBOM false, "UTF-16" gives false and true, and "UTF-8" gives
			// false for both.
			SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}

		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			// Throws an InvalidCastException if this wrapper was built over a node that is not an
			// XmlDocument.
			XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
		}

		public string SaveToString(bool prettyPrint)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			return XmlTreeOperations.SaveXml(doc, prettyPrint);
		}

		public byte[] SaveToBinary(bool prettyPrint)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			// Chooses the encoding exactly as SaveToFile(filename, prettyPrint) does, but returns
			// the bytes instead of writing a file.
			if (doc.FirstChild is XmlDeclaration)
			{
				string enc = ((XmlDeclaration)doc.FirstChild).Encoding;
				if (enc == string.Empty)
					return XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
				else
					return XmlTreeOperations.SaveXmlBinary(doc, enc, prettyPrint);
			}
			else return XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
		}

		public byte[] SaveToBinary(bool prettyPrint, string encoding)
		{
			// Uses the same case-insensitive name tests as the SaveToFile overload, so "UTF-16BE"
			// yields big-endian without BOM.
			return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}

		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			XmlDocument doc = (XmlDocument)this.Node;
			return XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
		}

		public static Address3 CreateDocument()
		{
			// Defaults the declaration's encoding to UTF-8.
			return CreateDocument("UTF-8");
		}

		public static Address3 CreateDocument(string encoding)
		{
			XmlDocument doc = new XmlDocument();
			// The declaration is the document's only child at this point, with no standalone
			// value, so a root element still has to be added before SetDTDLocation or
			// SetSchemaLocation can succeed.
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
			return new Address3(doc);
		}
		public void SetDTDLocation(string dtdLocation) 
		{
			XmlDocument doc = (XmlDocument)this.Node;
			string publicId = null;
			string doctypeSubset = null;
			// A DOCTYPE must name the root element, so the method refuses to run on a document
			// without one.
			if (doc.DocumentElement == null) throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
			// Keeps the old public identifier and internal subset and drops the old DOCTYPE, so
			// only the system identifier changes and the document never holds two DOCTYPE nodes.
			if (doc.DocumentType != null) 
			{
				publicId = doc.DocumentType.PublicId;
				doctypeSubset = doc.DocumentType.InternalSubset;
				doc.RemoveChild(doc.DocumentType);
			}
			// Places the new DOCTYPE directly before the root element, where XML requires it.
			doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, doctypeSubset), doc.DocumentElement);
		}
		public void SetSchemaLocation(string schemaLocation) 
		{
			XmlDocument doc = (XmlDocument)this.Node;
			if (doc.DocumentElement == null) throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
			System.Xml.XmlAttribute attr;
			// A root in no namespace gets xsi:noNamespaceSchemaLocation holding just the location.
			if (doc.DocumentElement.NamespaceURI == "") 
			{
				attr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = schemaLocation;
			}
			else
			{
				attr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				// Otherwise the value pairs namespace and location with a space, so namespace
				// "urn:a" and location "a.xsd" give "urn:a a.xsd".
				attr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			// XmlAttributeCollection.Append replaces an existing attribute with the same name, so
			// calling this again updates the location instead of duplicating it.
			doc.DocumentElement.Attributes.Append(attr);
		}

		public Address3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		// Definition of XML Element: Member 0 of ComplexType "Address3"
		public MemberElement_Address4 Address4;

		/// <summary>
		/// Presents the Address4 children as a live collection, in which every member asks the
		/// owner again instead of caching nodes.
		/// </summary>
		public class MemberElement_Address4 : System.Collections.IEnumerable
		{
			// Access by position index
			public Address2 this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public Address2 At(int index)
			{
				// Creates a new Address2 over the child at the given position each call, and
				// out-of-range behaviour is whatever GetElementAt does.
				return new Address2(owner.GetElementAt(info, index));
			}

			public Address2 First
			{
				get
				{
					return new Address2(owner.GetElementFirst(info));
				}
			}
			
			public Address2 Last
			{
				get
				{
					return new Address2(owner.GetElementLast(info));
				}
			}

			// Functions for child elements: append
			public Address2 Append()
			{
				// Adds a new child element through the owner and returns a wrapper whose
				// attributes can be filled in immediately.
				return new Address2(owner.CreateElement(info));
			}
			
			// Functions for child elements: remove
			public bool Exists
			{
				get
				{
					// Counts all matching children to answer, so it costs the same as Count.
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			
			public void Remove()
			{
				// Takes no index, unlike RemoveAt, so it relies on the owner's rule for which
				// matching child or children it removes.
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
		
			// IEnumerable interface
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Streams the matching child nodes through Address2.Enumerator, so foreach yields
				// Address2 wrappers, not raw XmlNode objects.
				return new Address2.Enumerator((Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info)).GetEnumerator());
			}

			// Constructor
			public MemberElement_Address4(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			// Access methods
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			// Meta-info

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		private void instantiateMembers()
		{
			// Instantiate members: 
			// Instantiate Elements
			Address4 = new MemberElement_Address4(this, Address_TypeInfo.binder.Members[Address_TypeInfo._altova_mi_altova_Address3_altova_Address4]);

		}

		public void SetXsiType() 
		{
			// Writes the same xsi:type name "Address" as Address2, so both types mark their node
			// with one name.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Address", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current 
			{
				get 
				{
					return new Address3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		
	} // Address3


	// Definition of XML Simple type: "StreetType"
	// Base class: "String"
	public class StreetType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Simple types expose only their meta information, so instantiateMembers has nothing to
		/// bind and stays empty.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Address_TypeInfo.binder.Types[Address_TypeInfo._altova_ti_altova_StreetType]);}
		}

		public StreetType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
	} // StreetType

	// Definition of XML Simple type: "Ext_NoType"
	// Base class: "String"
	public class Ext_NoType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Same shape as StreetType, pointed at the Ext_NoType entry.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Address_TypeInfo.binder.Types[Address_TypeInfo._altova_ti_altova_Ext_NoType]);}
		}

		public Ext_NoType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
	} // Ext_NoType

	// Definition of XML Simple type: "Int_NoType"
	// Base class: "String"
	public class Int_NoType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Same shape as StreetType, pointed at the Int_NoType entry.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Address_TypeInfo.binder.Types[Address_TypeInfo._altova_ti_altova_Int_NoType]);}
		}

		public Int_NoType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
	} // Int_NoType

	// Definition of XML Simple type: "NeighborhoodType"
	// Base class: "String"
	public class NeighborhoodType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Same shape as StreetType, pointed at the NeighborhoodType entry.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Address_TypeInfo.binder.Types[Address_TypeInfo._altova_ti_altova_NeighborhoodType]);}
		}

		public NeighborhoodType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
	} // NeighborhoodType

} // namespace Address
} // namespace XmlV2Class
