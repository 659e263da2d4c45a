/*
 * Binds one XML node to a typed view of the certificate-of-origin header. The node is a whole
 * XmlDocument when it comes from the loaders or CreateDocument, and an element when it comes from
 * Enumerator. The constructor hands the node to TypeBase, and instantiateMembers then creates six
 * member accessors, each pairing this object with a MemberInfo from the shared
 * CertificateOfOriginHeader_TypeInfo.binder table. The accessors keep no copy of any element, so
 * every read, append or removal goes through the owner and the XML tree is the only state. The
 * save, DTD and schema methods cast Node to XmlDocument, so they only work on document-rooted
 * instances.
 */
using System;
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	/// <summary>
	/// Root wrapper type; its public accessor fields stay null until instantiateMembers runs inside
	/// the constructor.
	/// </summary>
	public class CertificateOfOriginHeader3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a fresh ComplexType descriptor on every read, built from the binder's Types
		/// table at this type's index, so two reads give separate objects.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CertificateOfOriginHeader3]);
			}
		}
		/// <summary>
		/// Loads the named file into a document and wraps it, so the result's Node is an
		/// XmlDocument, as the save methods below require.
		/// </summary>
		public static CertificateOfOriginHeader3 LoadFromFile(string filename)
		{
			return new CertificateOfOriginHeader3(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
		}
		
		/// <summary>
		/// Same as LoadFromFile, but takes the XML text itself instead of a path.
		/// </summary>
		public static CertificateOfOriginHeader3 LoadFromString(string xmlstring)
		{
			return new CertificateOfOriginHeader3(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
		}
		
		/// <summary>
		/// Same as LoadFromFile, but reads the document from a byte array.
		/// </summary>
		public static CertificateOfOriginHeader3 LoadFromBinary(byte[] binary)
		{
			return new CertificateOfOriginHeader3(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
		}
		
		/// <summary>
		/// Keeps the encoding named in the document's XML declaration. With encoding="ISO-8859-1",
		/// that name goes to the shorter SaveDocument overload. A missing declaration, or one
		/// without an encoding, falls back to UTF-8 with the big-endian and BOM flags both false.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint)
		{
			// This cast throws InvalidCastException when the wrapper holds an element rather than
			// a document, for example one produced by Enumerator.
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			if (doc.FirstChild is System.Xml.XmlDeclaration)
			{
				string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
				// XmlDeclaration.Encoding is the empty string when the declaration has no encoding
				// attribute, so this case is treated like having no declaration at all.
				if (encoding == string.Empty)
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
				else
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, string.Empty);
			}
			else
				Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
		}
		
		/// <summary>
		/// Derives the byte-order flags from the encoding name, ignoring case. "utf-16be" gives
		/// big-endian true and BOM false, and "UTF-16" gives big-endian false and BOM true. Any
		/// other name, such as "UTF-8" or "UTF-16LE", gives both false.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding)
		{
			SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}
		
		/// <summary>
		/// Passes the encoding and both flags straight to SaveDocument without checking that they
		/// agree with each other.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
		}
		
		/// <summary>
		/// Serializes the document to a string; unlike the file and binary paths, no encoding or
		/// byte-order choice is made here.
		/// </summary>
		public string SaveToString(bool prettyPrint)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
		}
		
		/// <summary>
		/// Byte-array twin of SaveToFile(string, bool): it does the same declaration lookup and
		/// uses the same UTF-8 fallback when the declaration is missing or has no encoding.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			if (doc.FirstChild is System.Xml.XmlDeclaration)
			{
				string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
				else
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
			}
			else
				return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
		}
		
		/// <summary>
		/// Uses the same case-insensitive name checks as SaveToFile(string, bool, string) to derive
		/// the big-endian and BOM flags.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint, string encoding)
		{
			return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}
		
		/// <summary>
		/// Hands the encoding and flags to SaveXmlBinary as given.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
		}
		
		/// <summary>
		/// Shorthand for CreateDocument("UTF-8").
		/// </summary>
		public static CertificateOfOriginHeader3 CreateDocument()
		{
			return CreateDocument("UTF-8");
		}
		/// <summary>
		/// Starts a document holding only an XML 1.0 declaration with the given encoding and no
		/// standalone attribute. It has no root element yet, so SetDTDLocation and
		/// SetSchemaLocation throw until one is added. SaveToFile(string, bool) later picks this
		/// encoding up from the declaration.
		/// </summary>
		public static CertificateOfOriginHeader3 CreateDocument(string encoding)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
			return new CertificateOfOriginHeader3(doc);
		}

		/// <summary>
		/// Writes or replaces the DOCTYPE. Its name is the root element's name and dtdLocation
		/// becomes the system identifier. An existing DOCTYPE's public identifier and internal
		/// subset are read before that old node is removed.
		/// </summary>
		public void SetDTDLocation(string dtdLocation)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			string publicId = null;
			string systemId = null;
			// The root is needed both for the DOCTYPE name and as the insertion point.
			if(doc.DocumentElement == null) throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
		 	if(doc.DocumentType != null)
		 	{
				publicId = doc.DocumentType.PublicId;
				// The variable named systemId holds the internal subset, and CreateDocumentType
				// receives it as its internal-subset argument, not as the system identifier.
				systemId = doc.DocumentType.InternalSubset;
				doc.RemoveChild(doc.DocumentType);
			}
			// Inserted before the root element, since XML requires the DOCTYPE to precede it.
			doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicId, dtdLocation, systemId), doc.DocumentElement);
		}

		/// <summary>
		/// Adds an xsi attribute to the root. A root in no namespace gets noNamespaceSchemaLocation
		/// set to schemaLocation; otherwise schemaLocation gets a namespace-location pair. For root
		/// namespace "urn:a" and location "a.xsd", the value is "urn:a a.xsd".
		/// </summary>
		public void SetSchemaLocation(string schemaLocation)
		{
			System.Xml.XmlDocument doc = (System.Xml.XmlDocument)Node;
			if(doc.DocumentElement == null) throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
			System.Xml.XmlAttribute schemaLocAttr;
			if(doc.DocumentElement.NamespaceURI == "")
			{
				schemaLocAttr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				schemaLocAttr.Value = schemaLocation;
			} 
			else
			{
				schemaLocAttr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				schemaLocAttr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			// XmlAttributeCollection.Append replaces an attribute with the same name, so calling
			// this again overwrites the earlier value rather than adding a second attribute.
			doc.DocumentElement.Attributes.Append(schemaLocAttr);
		}
		/// <summary>
		/// Base construction must finish first, because each accessor built in instantiateMembers
		/// keeps this object as its owner and works through its Node.
		/// </summary>
		public CertificateOfOriginHeader3(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		/// <summary>
		/// Accessor for the CertificateOfOriginDetails children; it is assigned in
		/// instantiateMembers, not here.
		/// </summary>
		public CertificateOfOriginHeader3.MemberElement_CertificateOfOriginDetails CertificateOfOriginDetails;
		
		/// <summary>
		/// Creates one accessor per child element, passing this object and the MemberInfo at its
		/// index in binder.Members. The six accessors are independent of each other, so their order
		/// here does not matter.
		/// </summary>
		private void instantiateMembers()
		{
			CertificateOfOriginDetails = new CertificateOfOriginHeader3.MemberElement_CertificateOfOriginDetails(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader3_altova_CertificateOfOriginDetails]);
			CertificatesOfOrigin = new CertificateOfOriginHeader3.MemberElement_CertificatesOfOrigin(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader3_altova_CertificatesOfOrigin]);
			Entities = new CertificateOfOriginHeader3.MemberElement_Entities(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader3_altova_Entities]);
			Locations = new CertificateOfOriginHeader3.MemberElement_Locations(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader3_altova_Locations]);
			PartsModels = new CertificateOfOriginHeader3.MemberElement_PartsModels(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader3_altova_PartsModels]);
			Result2 = new CertificateOfOriginHeader3.MemberElement_Result2(this, CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CertificateOfOriginHeader3_altova_Result2]);
		}
		/// <summary>
		/// Writes xsi:type on this node as the qualified name CertificateOfOriginHeader in the
		/// empty namespace; the written name has no trailing 3, unlike the class name.
		/// </summary>
		public void SetXsiType()
                {
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CertificateOfOriginHeader", ""));
		}
		
		/// <summary>
		/// Adapts a raw node enumerator. Every read of Current builds a new
		/// CertificateOfOriginHeader3 around the current node, so repeated reads return distinct
		/// wrappers over the same node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			
			public override object Current
			{
				get
				{
					return new CertificateOfOriginHeader3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		/// <summary>
		/// Accessors for the remaining child elements, also assigned in instantiateMembers.
		/// </summary>
		public CertificateOfOriginHeader3.MemberElement_CertificatesOfOrigin CertificatesOfOrigin;
		public CertificateOfOriginHeader3.MemberElement_Entities Entities;
		public CertificateOfOriginHeader3.MemberElement_Locations Locations;
		public CertificateOfOriginHeader3.MemberElement_PartsModels PartsModels;
		public CertificateOfOriginHeader3.MemberElement_Result2 Result2;
		
		/// <summary>
		/// Live view of the owner's CertificateOfOriginDetails children. It stores only owner and
		/// info, and every member below asks owner about the current tree, so counts and positions
		/// change as elements are appended or removed. The other MemberElement classes follow the
		/// same pattern with their own element types.
		/// </summary>
		public class MemberElement_CertificateOfOriginDetails : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CertificateOfOriginDetails(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			
			/// <summary>
			/// Indexer form of At.
			/// </summary>
			public CertificateOfOriginDetailsType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			/// <summary>
			/// Wraps whatever owner.GetElementAt returns for this member and index; range handling
			/// is left to owner.
			/// </summary>
			public CertificateOfOriginDetailsType At(int index)
			{
				return new CertificateOfOriginDetailsType(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// First and Last each build a new wrapper on every read.
			/// </summary>
			public CertificateOfOriginDetailsType First
			{
				get
				{
					return new CertificateOfOriginDetailsType(owner.GetElementFirst(info));
				}
			}
			
			public CertificateOfOriginDetailsType Last
			{
				get
				{
					return new CertificateOfOriginDetailsType(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Creates a new child element through owner.CreateElement and returns a wrapper,
			/// through which the caller fills that element.
			/// </summary>
			public CertificateOfOriginDetailsType Append()
			{
				return new CertificateOfOriginDetailsType(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Counts all matching children just to test for one.
			/// </summary>
			public bool Exists
			{
				get
				{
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
			
			/// <summary>
			/// Remove takes no index and acts on this member through owner.RemoveElement, while
			/// RemoveAt targets one position.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			/// <summary>
			/// Walks the child elements found under owner.Node for this member, wrapping each one
			/// through CertificateOfOriginDetailsType.Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new CertificateOfOriginDetailsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			/// <summary>
			/// Builds a new Element descriptor over info on each read.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		/// <summary>
		/// Same live accessor pattern as MemberElement_CertificateOfOriginDetails, yielding
		/// CertificatesOfOriginType wrappers.
		/// </summary>
		public class MemberElement_CertificatesOfOrigin : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CertificatesOfOrigin(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			
			public CertificatesOfOriginType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public CertificatesOfOriginType At(int index)
			{
				return new CertificatesOfOriginType(owner.GetElementAt(info, index));
			}
			
			public CertificatesOfOriginType First
			{
				get
				{
					return new CertificatesOfOriginType(owner.GetElementFirst(info));
				}
			}
			
			public CertificatesOfOriginType Last
			{
				get
				{
					return new CertificatesOfOriginType(owner.GetElementLast(info));
				}
			}
			
			public CertificatesOfOriginType Append()
			{
				return new CertificatesOfOriginType(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				get
				{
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
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new CertificatesOfOriginType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		/// <summary>
		/// Same live accessor pattern, yielding EntitiesType wrappers.
		/// </summary>
		public class MemberElement_Entities : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Entities(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			
			public EntitiesType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public EntitiesType At(int index)
			{
				return new EntitiesType(owner.GetElementAt(info, index));
			}
			
			public EntitiesType First
			{
				get
				{
					return new EntitiesType(owner.GetElementFirst(info));
				}
			}
			
			public EntitiesType Last
			{
				get
				{
					return new EntitiesType(owner.GetElementLast(info));
				}
			}
			
			public EntitiesType Append()
			{
				return new EntitiesType(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				get
				{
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
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new EntitiesType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		/// <summary>
		/// Same live accessor pattern, yielding LocationsType wrappers.
		/// </summary>
		public class MemberElement_Locations : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Locations(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			
			public LocationsType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public LocationsType At(int index)
			{
				return new LocationsType(owner.GetElementAt(info, index));
			}
			
			public LocationsType First
			{
				get
				{
					return new LocationsType(owner.GetElementFirst(info));
				}
			}
			
			public LocationsType Last
			{
				get
				{
					return new LocationsType(owner.GetElementLast(info));
				}
			}
			
			public LocationsType Append()
			{
				return new LocationsType(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				get
				{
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
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new LocationsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		/// <summary>
		/// Same live accessor pattern, yielding PartsModelsType wrappers.
		/// </summary>
		public class MemberElement_PartsModels : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartsModels(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			
			public PartsModelsType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public PartsModelsType At(int index)
			{
				return new PartsModelsType(owner.GetElementAt(info, index));
			}
			
			public PartsModelsType First
			{
				get
				{
					return new PartsModelsType(owner.GetElementFirst(info));
				}
			}
			
			public PartsModelsType Last
			{
				get
				{
					return new PartsModelsType(owner.GetElementLast(info));
				}
			}
			
			public PartsModelsType Append()
			{
				return new PartsModelsType(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				get
				{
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
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new PartsModelsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}

		/// <summary>
		/// Same live accessor pattern, yielding Result wrappers; each Result in turn exposes its
		/// own Message children.
		/// </summary>
		public class MemberElement_Result2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			
			public Result this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public Result At(int index)
			{
				return new Result(owner.GetElementAt(info, index));
			}
			
			public Result First
			{
				get
				{
					return new Result(owner.GetElementFirst(info));
				}
			}
			
			public Result Last
			{
				get
				{
					return new Result(owner.GetElementLast(info));
				}
			}
			
			public Result Append()
			{
				return new Result(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				get
				{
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
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Uses Result.Enumerator, so each enumerated item is a new Result built around the
				// child node.
				return new Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}
