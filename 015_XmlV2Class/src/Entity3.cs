/*
 * Wraps an XML node as a typed element with four groups of child elements, and adds loading,
 * saving and document-creation helpers. Loaders parse a file, string or byte array into an
 * XmlDocument and wrap it; the constructor then calls instantiateMembers, which binds each
 * accessor object to this instance and to one MemberInfo entry from Entity_TypeInfo.binder. Each
 * accessor forwards reads, counts, appends and removals to the owner's TypeBase methods, and its
 * MemberInfo selects which children it works on. The save, DTD and schema-location methods cast
 * Node to XmlDocument, so they only work on an instance that wraps a whole document.
 */
using System;
using System.Collections;

namespace XmlV2Class.Entity {

	public class Entity3 : Altova.Xml.TypeBase {

		/// <summary>
		/// A new ComplexType wrapper is built on every read, from the entry that the Entity3 type
		/// index selects in the binder's type table.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_Entity3]);
			}
		}

		/// <summary>
		/// The three loaders differ only in their input source; each wraps the parsed document
		/// node.
		/// </summary>
		public static Entity3 LoadFromFile(string filename) {
			return new Entity3(Altova.Xml.XmlTreeOperations.LoadDocument(filename));
		}
		public static Entity3 LoadFromString(string xmlstring) {
			return new Entity3(Altova.Xml.XmlTreeOperations.LoadXml(xmlstring));
		}
		public static Entity3 LoadFromBinary(byte[] binary) {
			return new Entity3(Altova.Xml.XmlTreeOperations.LoadXmlBinary(binary));
		}

		/// <summary>
		/// Reuses the encoding named by a leading XML declaration. If there is no declaration, or
		/// it has no encoding attribute (Encoding is then empty), the document is written as UTF-8
		/// with the big-endian and BOM flags false. A document from CreateDocument("UTF-16") takes
		/// the middle branch.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint) {
			// Throws InvalidCastException when this instance wraps an element rather than a
			// document, such as one produced by an enumerator.
			System.Xml.XmlDocument xmlDoc = (System.Xml.XmlDocument) Node;
			if (xmlDoc.FirstChild is System.Xml.XmlDeclaration) {
				string encoding = ((System.Xml.XmlDeclaration) xmlDoc.FirstChild).Encoding;
				if (encoding == String.Empty)
					Altova.Xml.XmlTreeOperations.SaveDocument(xmlDoc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
				else
					Altova.Xml.XmlTreeOperations.SaveDocument(xmlDoc, filename, encoding, prettyPrint, string.Empty);
			}
			else
				Altova.Xml.XmlTreeOperations.SaveDocument(xmlDoc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
		}
		/// <summary>
		/// Derives the byte-order flags from the encoding name, ignoring case. "utf-16be" gives
		/// big-endian true and BOM false; "UTF-16" gives false and true; any other name, including
		/// "UTF-16LE", gives both false.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding) {
			SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}
		/// <summary>
		/// Ignores any XML declaration in the document and passes the caller's encoding and flags
		/// through unchanged.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
			System.Xml.XmlDocument xmlDoc = (System.Xml.XmlDocument) Node;
			Altova.Xml.XmlTreeOperations.SaveDocument(xmlDoc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
		}

		/// <summary>
		/// Unlike the file and binary savers, this does not consult the XML declaration.
		/// </summary>
		public string SaveToString(bool prettyPrint) {
			System.Xml.XmlDocument xmlDoc = (System.Xml.XmlDocument) Node;
			return Altova.Xml.XmlTreeOperations.SaveXml(xmlDoc, prettyPrint);
		}
		/// <summary>
		/// Uses the same declaration-based choice as SaveToFile(filename, prettyPrint), but returns
		/// the bytes instead of writing a file.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint) {
			System.Xml.XmlDocument xmlDoc = (System.Xml.XmlDocument) Node;
			if (xmlDoc.FirstChild is System.Xml.XmlDeclaration) {
				string encoding = ((System.Xml.XmlDeclaration) xmlDoc.FirstChild).Encoding;
				if (encoding == String.Empty)
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(xmlDoc, "UTF-8", false, false, prettyPrint);
				else
					return Altova.Xml.XmlTreeOperations.SaveXmlBinary(xmlDoc, encoding, prettyPrint);
			}
			else
				return Altova.Xml.XmlTreeOperations.SaveXmlBinary(xmlDoc, "UTF-8", false, false, prettyPrint);
		}
		/// <summary>
		/// Derives the flags the same way as the three-argument SaveToFile.
		/// </summary>
		public byte[] SaveToBinary(bool prettyPrint, string encoding) {
			return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}
		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
			System.Xml.XmlDocument xmlDoc = (System.Xml.XmlDocument) Node;
			return Altova.Xml.XmlTreeOperations.SaveXmlBinary(xmlDoc, encoding, bBigEndian, bBOM, prettyPrint);
		}

		public static Entity3 CreateDocument() {
			return CreateDocument ("UTF-8");
		}
		/// <summary>
		/// The new document holds only an XML declaration, with version 1.0 and no standalone
		/// attribute. It has no root element, so SetDTDLocation and SetSchemaLocation throw until a
		/// root is added.
		/// </summary>
		public static Entity3 CreateDocument(string encoding) {
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument(); 
			xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", encoding, null)); 
			return new Entity3(xmlDoc);
		}

		/// <summary>
		/// Replaces any existing DOCTYPE with one named after the root element. The old public id
		/// and internal subset are kept, and the system id becomes dtdLocation.
		/// </summary>
		public void SetDTDLocation(string dtdLocation) {
			System.Xml.XmlDocument xmlDoc = (System.Xml.XmlDocument) Node;
			string publicId = null;
			string internalSubset = null;
			if (xmlDoc.DocumentElement == null)
				throw new InvalidOperationException("SetDTDLocation requires a root element.");
			if (xmlDoc.DocumentType != null) {
				publicId = xmlDoc.DocumentType.PublicId;
				internalSubset = xmlDoc.DocumentType.InternalSubset;
				// The old node must go first, because an XmlDocument accepts only one document
				// type node.
				xmlDoc.RemoveChild(xmlDoc.DocumentType);
			}
			// Inserting the new node directly before the root keeps it ahead of the root element,
			// as XML requires.
			xmlDoc.InsertBefore(xmlDoc.CreateDocumentType(xmlDoc.DocumentElement.Name, publicId, dtdLocation, internalSubset), xmlDoc.DocumentElement);
		}

		/// <summary>
		/// Picks the xsi attribute from the root element's namespace. With no namespace, the value
		/// is the bare location. Otherwise it is a namespace-location pair: a root in "urn:a" with
		/// "a.xsd" gives "urn:a a.xsd".
		/// </summary>
		public void SetSchemaLocation (string schemaLocation) {
			System.Xml.XmlDocument xmlDoc = (System.Xml.XmlDocument) Node;
			if (xmlDoc.DocumentElement == null)
				throw new InvalidOperationException("SetSchemaLocation requires a root element.");
			System.Xml.XmlAttribute xmlAttr;
			if (xmlDoc.DocumentElement.NamespaceURI == "") {
				xmlAttr = xmlDoc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				xmlAttr.Value = schemaLocation;
			}
			else {
				xmlAttr = xmlDoc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				xmlAttr.Value = xmlDoc.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			// XmlAttributeCollection.Append removes an attribute with the same name before adding
			// the new one, so repeated calls leave a single attribute.
			xmlDoc.DocumentElement.Attributes.Append(xmlAttr);
		}

		/// <summary>
		/// Current creates a new Entity3 wrapper on every read, so two reads give distinct objects
		/// over the same node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object  Current {
				get { return new Entity3((System.Xml.XmlNode) InnerCurrent); }
			}

		}

		public Entity3(System.Xml.XmlNode init) : base(init)
		{
			// The accessors need this instance as their owner, so they can only be bound after the
			// base constructor has stored the node.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each index constant selects the MemberInfo that tells TypeBase which child elements
			// this accessor covers.
			Address2 = new MemberElement_Address2(this, Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_Entity3_altova_Address2]);
			Entities = new MemberElement_Entities(this, Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_Entity3_altova_Entities]);
			Locations = new MemberElement_Locations(this, Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_Entity3_altova_Locations]);
			Result2 = new MemberElement_Result2(this, Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_Entity3_altova_Result2]);
		}

		public MemberElement_Address2 Address2;
		/// <summary>
		/// Accessor for the Address children. It caches no nodes: every call queries the owner's
		/// current node, so it sees edits made through any other wrapper.
		/// </summary>
		public class MemberElement_Address2 : IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Address2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public Address this[int i] { get { return At(i); } }
			public Address At(int index) {
				// Each call wraps the found node in a new Address.
				return new Address(owner.GetElementAt(info, index));
			}
			public Address First {
				get { return new Address(owner.GetElementFirst(info)); }
			}
			public Address Last {
				get { return new Address(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Creates a new child element through the owner and returns it wrapped.
			/// </summary>
			public Address Append() {
				return new Address(owner.CreateElement(info));
			}
			public bool Exists {
				// Exists is derived from Count, so it costs a full count of the matching children.
				get { return Count > 0; }
			}
			public int Count {
				get { return owner.CountElement(info); }
			}
			public void Remove() {
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator() {
				// Elements are listed from the owner's node at the time of the call and wrapped
				// lazily by Address.Enumerator.
				return new Address.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		public MemberElement_Entities Entities;
		/// <summary>
		/// Same pattern as MemberElement_Address2, for the children wrapped as EntitiesType.
		/// </summary>
		public class MemberElement_Entities : IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Entities(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public EntitiesType this[int i] { get { return At(i); } }
			public EntitiesType At(int index) {
				return new EntitiesType(owner.GetElementAt(info, index));
			}
			public EntitiesType First {
				get { return new EntitiesType(owner.GetElementFirst(info)); }
			}
			public EntitiesType Last {
				get { return new EntitiesType(owner.GetElementLast(info)); }
			}
			public EntitiesType Append() {
				return new EntitiesType(owner.CreateElement(info));
			}
			public bool Exists {
				get { return Count > 0; }
			}
			public int Count {
				get { return owner.CountElement(info); }
			}
			public void Remove() {
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator() {
				return new EntitiesType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		public MemberElement_Locations Locations;
		/// <summary>
		/// Same pattern as MemberElement_Address2, for the children wrapped as LocationsType.
		/// </summary>
		public class MemberElement_Locations : IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Locations(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public LocationsType this[int i] { get { return At(i); } }
			public LocationsType At(int index) {
				return new LocationsType(owner.GetElementAt(info, index));
			}
			public LocationsType First {
				get { return new LocationsType(owner.GetElementFirst(info)); }
			}
			public LocationsType Last {
				get { return new LocationsType(owner.GetElementLast(info)); }
			}
			public LocationsType Append() {
				return new LocationsType(owner.CreateElement(info));
			}
			public bool Exists {
				get { return Count > 0; }
			}
			public int Count {
				get { return owner.CountElement(info); }
			}
			public void Remove() {
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator() {
				return new LocationsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		public MemberElement_Result2 Result2;
		/// <summary>
		/// Same pattern as MemberElement_Address2, for the children wrapped as Result.
		/// </summary>
		public class MemberElement_Result2 : IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public Result this[int i] { get { return At(i); } }
			public Result At(int index) {
				return new Result(owner.GetElementAt(info, index));
			}
			public Result First {
				get { return new Result(owner.GetElementFirst(info)); }
			}
			public Result Last {
				get { return new Result(owner.GetElementLast(info)); }
			}
			public Result Append() {
				return new Result(owner.CreateElement(info));
			}
			public bool Exists {
				get { return Count > 0; }
			}
			public int Count {
				get { return owner.CountElement(info); }
			}
			public void Remove() {
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator() {
				return new Result.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		/// <summary>
		/// Writes xsi:type on this node as the qualified name "Entity" with an empty namespace.
		/// </summary>
		public void SetXsiType () {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Entity", ""));
		}
	}

}
