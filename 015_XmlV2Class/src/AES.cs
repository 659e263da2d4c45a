/*
 * Wraps XML nodes in typed classes for an AES document schema: AES2 stands for the whole document
 * and loads from a file, string or bytes into an XmlDocument and saves back, while the smaller
 * classes wrap simple-typed values and expose schema metadata and enumerations. Each wrapper hands
 * its node to TypeBase and then builds its member accessors in instantiateMembers. Metadata comes
 * from AES_TypeInfo.binder, indexed by type or member constants. AES2's save, DTD and
 * schema-location methods cast Node to XmlDocument, so they need an AES2 built around a document
 * node rather than an element.
 */
using System;
using Altova.Types;
using System.Collections;
using System.Xml;
using Altova.Xml;
using System.Xml.Schema;
namespace XmlV2Class.AES
{
	#region PARTYType Class
	public class PARTYType : Altova.Xml.TypeBase {
		public PARTYType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Builds a new metadata wrapper on every read, looking up this type's entry in the
				// shared binder table.
				return new Altova.Xml.Meta.SimpleType(AES_TypeInfo.binder.Types[AES_TypeInfo._altova_ti_altova_PARTYType]);
			}
		}

		/// <summary>
		/// Invalid is pinned to -1, so the named values number from 0 in declaration order: eUSPPI
		/// is 0 and eintermediate_consignee is 3.
		/// </summary>
		public enum EnumValues
		{
			eUSPPI,
			eForwarding_agent,
			eUltimate_consignee,
			eintermediate_consignee,
			Invalid = -1
		}
	
		private void instantiateMembers() {
		}
	}	// PARTYType
	#endregion
	
	#region AES2 Class
	/// <summary>
	/// An XML document.
	/// </summary>
	public class AES2 : Altova.Xml.TypeBase {
		/// <summary>
		/// Current wraps the inner enumerator's node in a new AES2 on every read, so two reads give
		/// separate wrappers over one node.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new AES2(InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Holds no elements of its own: every count, fetch, append and removal goes through owner
		/// with the stored member info, so it always reflects the current tree.
		/// </summary>
		public class MemberElement_AES_Info : System.Collections.IEnumerable {
			public MemberElement_AES_Info(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public AES_InfoType this[int i] { get { return At(i); } }
			public AES_InfoType At(int index) {
				// Each call returns a fresh AES_InfoType over the node at that position, so edits
				// made through it land directly in the owner's tree.
				return new AES_InfoType(owner.GetElementAt(info, index));
			}
			public AES_InfoType First {
				get { return new AES_InfoType(owner.GetElementFirst(info)); }
			}
			public AES_InfoType Last {
				get { return new AES_InfoType(owner.GetElementLast(info)); }
			}
			public AES_InfoType Append() {
				return new AES_InfoType(owner.CreateElement(info));
			}
			/// <summary>
			/// Exists recounts the matching elements on each call rather than caching a flag.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			#region Implementation of IEnumerable
			public System.Collections.IEnumerator GetEnumerator() {
				// Collects the matching child elements of owner.Node at the moment of the call and
				// wraps each as it is enumerated.
				return new AES_InfoType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }

		} // AES_Info
		
		public MemberElement_AES_Info AES_Info;
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(AES_TypeInfo.binder.Types[AES_TypeInfo._altova_ti_altova_AES2]);
			}
		}

		public static AES2 LoadFromFile(string filename) {
			return new AES2(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
		}

		public static AES2 LoadFromString(string xmlstring) {
			return new AES2(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
		}

		public static AES2 LoadFromBinary(byte[] binary) {
			return new AES2(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
		}

		/// <summary>
		/// Reuses the encoding named in the XML declaration when there is one and it is not empty;
		/// otherwise it saves as UTF-8 with no big-endian flag and no BOM. For example,
		/// encoding="ISO-8859-1" in the declaration is saved with that encoding through the shorter
		/// overload.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint) {
			XmlDocument doc = (XmlDocument) this.Node;
			if (doc.FirstChild is System.Xml.XmlDeclaration) {
				string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == String.Empty)
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, String.Empty);
				else
					Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, String.Empty);
			}
			else
				Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, String.Empty);
		
		}
		
		public void SaveToFile(string filename, bool prettyPrint, string encoding) {
			// Derives the byte-order flags from the name, ignoring case: "utf-16be" gives
			// bBigEndian true and bBOM false, "UTF-16" gives false and true, and "UTF-8" gives
			// both false.
			SaveToFile(filename, prettyPrint, encoding, String.Compare(encoding, "UTF-16BE", true) == 0, String.Compare(encoding, "UTF-16", true) == 0);
		}
		
		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
			XmlDocument doc = (XmlDocument) this.Node;
			Altova.Xml.XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, String.Empty);
		}

		public string SaveToString(bool prettyPrint) {
			XmlDocument doc = (XmlDocument) this.Node;
			return Altova.Xml.XmlTreeOperations.SaveXml(doc, prettyPrint);
		}

		public byte[] SaveToBinary(bool prettyPrint) {
			XmlDocument doc = (XmlDocument) this.Node;
			// Chooses the encoding by the same rule as SaveToFile(string, bool), but returns the
			// bytes instead of writing a file.
			if (doc.FirstChild is System.Xml.XmlDeclaration) {
				string encoding = ((System.Xml.XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == String.Empty)
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
				else
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
			}
			else
				return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);
		
		}
		
		public byte[] SaveToBinary(bool prettyPrint, string encoding) {
			return SaveToBinary(prettyPrint, encoding, String.Compare(encoding, "UTF-16BE", true) == 0, String.Compare(encoding, "UTF-16", true) == 0);
		}
		
		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
			XmlDocument doc = (XmlDocument) this.Node;
			return Altova.Xml.XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
		}

		public static AES2 CreateDocument() {
			return CreateDocument("UTF-8");
		}
		
		/// <summary>
		/// The new document holds only a version 1.0 declaration with no root element, so
		/// SetDTDLocation and SetSchemaLocation throw until a root is added. The null standalone
		/// argument leaves that attribute out of the declaration.
		/// </summary>
		public static AES2 CreateDocument(string encoding) {
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
			return new AES2(doc);
		}
		
		public void SetDTDLocation(string dtdLocation) {
			XmlDocument doc = (XmlDocument) this.Node;
			string publicid = null;
			string subset = null;
			if (doc.DocumentElement == null)
				throw new InvalidOperationException("SetDTDLocation requires a root element.");
			// Keeps the public id and internal subset of any existing doctype and replaces only
			// the system id, removing the old node first so that a single doctype remains.
			if (doc.DocumentType != null)
			{
				publicid = doc.DocumentType.PublicId;
				subset = doc.DocumentType.InternalSubset;
				doc.RemoveChild(doc.DocumentType);
			}
			// The doctype takes the root element's name and is placed before the root, because
			// XmlDocument requires the doctype to come ahead of the document element.
			doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicid, dtdLocation, subset), doc.DocumentElement);
		}
		
		public void SetSchemaLocation(string schemaLocation) {
			XmlDocument doc = (XmlDocument) this.Node;
			if (doc.DocumentElement == null)
				throw new InvalidOperationException("SetSchemaLocation requires a root element.");
			XmlAttribute attr;
			// A root element with no namespace gets xsi:noNamespaceSchemaLocation set to the
			// location alone. Otherwise xsi:schemaLocation pairs the namespace with the location,
			// separated by one space, for example "urn:x aes.xsd".
			if (doc.DocumentElement.NamespaceURI == "") {
				attr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = schemaLocation;
			}
			else {
				attr = doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				attr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
				
			}
			// XmlAttributeCollection.Append removes any attribute with the same qualified name
			// first, so calling this again replaces the earlier location.
			doc.DocumentElement.Attributes.Append(attr);
		}
		
		public AES2(XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
			// Binds the AES_Info accessor to this wrapper's node, so it must run in the
			// constructor after base(init) has stored the node.
			AES_Info = new MemberElement_AES_Info(this, AES_TypeInfo.binder.Members[AES_TypeInfo._altova_mi_altova_AES2_altova_AES_Info]);
			
		} //instantiateMembers()
		public void SetXsiType() {
			// Writes xsi:type on this node as the qualified name AES in the empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(
				Node, "xsi:type", XmlSchema.InstanceNamespace, 
				new XmlQualifiedName("AES", ""));
		} // SetXsiType
	}	// AES2
	#endregion
	#region CountryofUltimateDestinationType Class
	public class CountryofUltimateDestinationType : Altova.Xml.TypeBase {
		public CountryofUltimateDestinationType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(AES_TypeInfo.binder.Types[AES_TypeInfo._altova_ti_altova_CountryofUltimateDestinationType]);
			}
		}
	
		private void instantiateMembers() {
		}
	}	// CountryofUltimateDestinationType
	#endregion
	#region U_S_StateofOriginCodeType Class
	public class U_S_StateofOriginCodeType : Altova.Xml.TypeBase {
		public U_S_StateofOriginCodeType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(AES_TypeInfo.binder.Types[AES_TypeInfo._altova_ti_altova_U_S_StateofOriginCodeType]);
			}
		}
	
		private void instantiateMembers() {
		}
	}	// U_S_StateofOriginCodeType
	#endregion
	#region PortofUnladingType Class
	public class PortofUnladingType : Altova.Xml.TypeBase {
		public PortofUnladingType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(AES_TypeInfo.binder.Types[AES_TypeInfo._altova_ti_altova_PortofUnladingType]);
			}
		}
	
		/// <summary>
		/// eD is 0 and eK is 1; Invalid sits outside that range at -1.
		/// </summary>
		public enum EnumValues
		{
			eD,
			eK,
			Invalid = -1
		}
		
		private void instantiateMembers() {
		}
	}	// PortofUnladingType
	#endregion
} // XmlV2Class.AES
