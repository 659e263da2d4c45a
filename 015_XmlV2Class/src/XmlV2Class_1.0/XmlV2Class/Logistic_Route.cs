using Altova.Xml;
using System;
using System.Collections;
using System.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Logistic_Route
{
	public class TypeOfMaterial : TypeBase
	{
		public enum EnumValues
		{
			eFERT, // FERT
			eHALB, // HALB
			eZERS, // ZERS
			eZFHM, // ZFHM
			eZHIB, // ZHIB
			eZROH, // ZROH
			Invalid = -1
		}
		
		public static new SimpleType StaticInfo {
			get {
				return new SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}
	
		public TypeOfMaterial(XmlNode init) : base(init) {instantiateMembers();}
	
		#region Internal members
		// instantiate member declarations
		private void instantiateMembers() {
		}
		
		#endregion	//Internal members
	}
	
	public class UpdateType : TypeBase
	{
		public enum EnumValues
		{
			eEXCEPTION, // EXCEPTION
			eTRANSACTION, // TRANSACTION
			eCOWORKERS, // COWORKERS
			eBUSINESS_NETWORK, // BUSINESS_NETWORK
			Invalid = -1
		}
		
		public static new SimpleType StaticInfo {
			get {
				return new SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_UpdateType]);
			}
		}
	
		public UpdateType(XmlNode init) : base(init) {instantiateMembers();}
	
		#region Internal members
		// instantiate member declarations
		private void instantiateMembers() {
		}
		
		#endregion	//Internal members
	}
	
	public class UsageType : TypeBase
	{
		public enum EnumValues
		{
			eDISTANCE, // DISTANCE
			eWEIGHT, // WEIGHT
			eFULL_EQUIPMENT, // 'FULL-EQUIPMENT'
			eCHARTER, // CHARTER
			Invalid = -1
		}
		
		public static new SimpleType StaticInfo {
			get {
				return new SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_UsageType]);
			}
		}
	
		public UsageType(XmlNode init) : base(init) {instantiateMembers();}
	
		#region Internal members
		// instantiate member declarations
		private void instantiateMembers() {
		}
		
		#endregion	//Internal members
	}
	
	public class VendorType : TypeBase
	{
		public enum EnumValues
		{
			eNational, // National
			eInternational, // International
			Invalid = -1
		}
		
		public static new SimpleType StaticInfo {
			get {
				return new SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_VendorType]);
			}
		}
	
		public VendorType(XmlNode init) : base(init) {instantiateMembers();}
	
		#region Internal members
		// instantiate member declarations
		private void instantiateMembers() {
		}
		
		#endregion	//Internal members
	}
	
	/// <summary>Root element of the document.</summary>
	public class Logistic_Route2 : TypeBase
	{
		new internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new Logistic_Route2((XmlNode)InnerCurrent); } }
		}
	
		/// <summary>Provides members for manipulating child elements named Entities in the scope of Logistic_Route2.</summary>
		public class MemberElement_Entities : IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info = null;
			public MemberElement_Entities(TypeBase owner, Altova.TypeInfo.MemberInfo info) {this.owner = owner; this.info = info;}
	
			/// <summary>Indexer in C#.</summary>
			public EntitiesType this[int i] {get {return At(i);}}
			/// <summary>Property in Visual Basic.</summary>
			public EntitiesType At(int index) {return new EntitiesType(owner.GetElementAt(info, index));}
	
			/// <summary>Returns whether this child element exists.</summary>
			public bool Exists {get { return Count > 0; }}
			/// <summary>Returns the number of elements in the collection.</summary>
			public int Count {get { return owner.CountElement(info); }}
			/// <summary>Returns the first node of this node collection.</summary>
			public EntitiesType First {get {return new EntitiesType(owner.GetElementFirst(info)); }}
			/// <summary>Returns the last node of this node collection.</summary>
			public EntitiesType Last {get {return new EntitiesType(owner.GetElementLast(info)); }}
			/// <summary>Removes all element in collection.</summary>
			public void Remove() { owner.RemoveElement(info); }
			/// <summary>Removes the idx element from the collection.</summary>
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>Appends a child to the collection.</summary>
			public EntitiesType Append() {return new EntitiesType(owner.CreateElement(info)); }
	
			public IEnumerator GetEnumerator() { return new EntitiesType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());     }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	
		/// <summary>Provides members for manipulating child elements named Locations in the scope of Logistic_Route2.</summary>
		public class MemberElement_Locations : IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info = null;
			public MemberElement_Locations(TypeBase owner, Altova.TypeInfo.MemberInfo info) {this.owner = owner; this.info = info;}
	
			/// <summary>Indexer in C#.</summary>
			public LocationsType this[int i] {get {return At(i);}}
			/// <summary>Property in Visual Basic.</summary>
			public LocationsType At(int index) {return new LocationsType(owner.GetElementAt(info, index));}
	
			/// <summary>Returns whether this child element exists.</summary>
			public bool Exists {get { return Count > 0; }}
			/// <summary>Returns the number of elements in the collection.</summary>
			public int Count {get { return owner.CountElement(info); }}
			/// <summary>Returns the first node of this node collection.</summary>
			public LocationsType First {get {return new LocationsType(owner.GetElementFirst(info)); }}
			/// <summary>Returns the last node of this node collection.</summary>
			public LocationsType Last {get {return new LocationsType(owner.GetElementLast(info)); }}
			/// <summary>Removes all element in collection.</summary>
			public void Remove() { owner.RemoveElement(info); }
			/// <summary>Removes the idx element from the collection.</summary>
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>Appends a child to the collection.</summary>
			public LocationsType Append() {return new LocationsType(owner.CreateElement(info)); }
	
			public IEnumerator GetEnumerator() { return new LocationsType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());     }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	
		/// <summary>Provides members for manipulating child elements named LogisticRoutes in the scope of Logistic_Route2.</summary>
		public class MemberElement_LogisticRoutes : IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info = null;
			public MemberElement_LogisticRoutes(TypeBase owner, Altova.TypeInfo.MemberInfo info) {this.owner = owner; this.info = info;}
	
			/// <summary>Indexer in C#.</summary>
			public LogisticRoutesType this[int i] {get {return At(i);}}
			/// <summary>Property in Visual Basic.</summary>
			public LogisticRoutesType At(int index) {return new LogisticRoutesType(owner.GetElementAt(info, index));}
	
			/// <summary>Returns whether this child element exists.</summary>
			public bool Exists {get { return Count > 0; }}
			/// <summary>Returns the number of elements in the collection.</summary>
			public int Count {get { return owner.CountElement(info); }}
			/// <summary>Returns the first node of this node collection.</summary>
			public LogisticRoutesType First {get {return new LogisticRoutesType(owner.GetElementFirst(info)); }}
			/// <summary>Returns the last node of this node collection.</summary>
			public LogisticRoutesType Last {get {return new LogisticRoutesType(owner.GetElementLast(info)); }}
			/// <summary>Removes all element in collection.</summary>
			public void Remove() { owner.RemoveElement(info); }
			/// <summary>Removes the idx element from the collection.</summary>
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>Appends a child to the collection.</summary>
			public LogisticRoutesType Append() {return new LogisticRoutesType(owner.CreateElement(info)); }
	
			public IEnumerator GetEnumerator() { return new LogisticRoutesType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());     }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	
		/// <summary>Provides members for manipulating child elements named Result2 in the scope of Logistic_Route2.</summary>
		public class MemberElement_Result2 : IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info = null;
			public MemberElement_Result2(TypeBase owner, Altova.TypeInfo.MemberInfo info) {this.owner = owner; this.info = info;}
	
			/// <summary>Indexer in C#.</summary>
			public Result this[int i] {get {return At(i);}}
			/// <summary>Property in Visual Basic.</summary>
			public Result At(int index) {return new Result(owner.GetElementAt(info, index));}
	
			/// <summary>Returns whether this child element exists.</summary>
			public bool Exists {get { return Count > 0; }}
			/// <summary>Returns the number of elements in the collection.</summary>
			public int Count {get { return owner.CountElement(info); }}
			/// <summary>Returns the first node of this node collection.</summary>
			public Result First {get {return new Result(owner.GetElementFirst(info)); }}
			/// <summary>Returns the last node of this node collection.</summary>
			public Result Last {get {return new Result(owner.GetElementLast(info)); }}
			/// <summary>Removes all element in collection.</summary>
			public void Remove() { owner.RemoveElement(info); }
			/// <summary>Removes the idx element from the collection.</summary>
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>Appends a child to the collection.</summary>
			public Result Append() {return new Result(owner.CreateElement(info)); }
	
			public IEnumerator GetEnumerator() { return new Result.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());     }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	
		/// <summary>Provides members for manipulating child elements named Services in the scope of Logistic_Route2.</summary>
		public class MemberElement_Services : IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info = null;
			public MemberElement_Services(TypeBase owner, Altova.TypeInfo.MemberInfo info) {this.owner = owner; this.info = info;}
	
			/// <summary>Indexer in C#.</summary>
			public ServicesType this[int i] {get {return At(i);}}
			/// <summary>Property in Visual Basic.</summary>
			public ServicesType At(int index) {return new ServicesType(owner.GetElementAt(info, index));}
	
			/// <summary>Returns whether this child element exists.</summary>
			public bool Exists {get { return Count > 0; }}
			/// <summary>Returns the number of elements in the collection.</summary>
			public int Count {get { return owner.CountElement(info); }}
			/// <summary>Returns the first node of this node collection.</summary>
			public ServicesType First {get {return new ServicesType(owner.GetElementFirst(info)); }}
			/// <summary>Returns the last node of this node collection.</summary>
			public ServicesType Last {get {return new ServicesType(owner.GetElementLast(info)); }}
			/// <summary>Removes all element in collection.</summary>
			public void Remove() { owner.RemoveElement(info); }
			/// <summary>Removes the idx element from the collection.</summary>
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>Appends a child to the collection.</summary>
			public ServicesType Append() {return new ServicesType(owner.CreateElement(info)); }
	
			public IEnumerator GetEnumerator() { return new ServicesType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());     }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	
		public Logistic_Route2.MemberElement_Entities Entities;
		public Logistic_Route2.MemberElement_Locations Locations;
		public Logistic_Route2.MemberElement_LogisticRoutes LogisticRoutes;
		public Logistic_Route2.MemberElement_Result2 Result2;
		public Logistic_Route2.MemberElement_Services Services;
		
		public static new ComplexType StaticInfo {
			get {
				return new ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_Logistic_Route2]);
			}
		}
	
		#region Static factory methods
		public static Logistic_Route2 LoadFromFile(string filename)
		{
			return new Logistic_Route2(XmlTreeOperations.LoadDocument(filename));
		}
		
		public static Logistic_Route2 LoadFromString(string xmlstring)
		{
			return new Logistic_Route2(XmlTreeOperations.LoadXml(xmlstring));
		}
		
		public static Logistic_Route2 LoadFromBinary(byte[] binary)
		{
			return new Logistic_Route2(XmlTreeOperations.LoadXmlBinary(binary));
		}
		
		public void SaveToFile(string filename, bool prettyPrint) {
			XmlDocument _doc = (XmlDocument)Node;
			if (_doc.FirstChild is XmlDeclaration) {
				string encoding = ((XmlDeclaration)_doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					XmlTreeOperations.SaveDocument(_doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
				else
					XmlTreeOperations.SaveDocument(_doc, filename, encoding, prettyPrint, string.Empty);
			}
			else {
				XmlTreeOperations.SaveDocument(_doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);
			}
		}
		
		public void SaveToFile(string filename, bool prettyPrint, string encoding) {
			this.SaveToFile(filename, prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}
		
		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
			XmlDocument _doc = (XmlDocument)Node;
			XmlTreeOperations.SaveDocument(_doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
		}
		
		public string SaveToString(bool prettyPrint)
		{
			XmlDocument _doc = (XmlDocument)Node;
			return XmlTreeOperations.SaveXml(_doc, prettyPrint);
		}
		
		public byte[] SaveToBinary(bool prettyPrint) {
			XmlDocument _doc = (XmlDocument)Node;
			if (_doc.FirstChild is XmlDeclaration) {
				string encoding = ((XmlDeclaration)_doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					return XmlTreeOperations.SaveXmlBinary(_doc, "UTF-8", false, false, prettyPrint);
				else
					return XmlTreeOperations.SaveXmlBinary(_doc, encoding, prettyPrint);
			}
			else {
				return XmlTreeOperations.SaveXmlBinary(_doc, "UTF-8", false, false, prettyPrint);
			}
		}
		
		public byte[] SaveToBinary(bool prettyPrint, string encoding) {
			return SaveToBinary(prettyPrint, encoding, string.Compare(encoding, "UTF-16BE", true) == 0, string.Compare(encoding, "UTF-16", true) == 0);
		}
		
		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM) {
			XmlDocument _doc = (XmlDocument)Node;
			return XmlTreeOperations.SaveXmlBinary(_doc, encoding, bBigEndian, bBOM, prettyPrint);
		}
		
		public static Logistic_Route2 CreateDocument() { return CreateDocument("UTF-8"); }
		public static Logistic_Route2 CreateDocument(string encoding)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateXmlDeclaration("1.0", encoding, null));
			return new Logistic_Route2(doc);
		}
		#endregion	//Static factory methods
	
		public void SetDTDLocation(string dtdLocation) {
			XmlDocument _doc = (XmlDocument)Node;
			string publicId = null;
			string internalSubset = null;
			// Check that the document has a root element
			if (_doc.DocumentElement == null)
				throw new System.InvalidOperationException("SetDTDLocation requires a root element.");
			
			// If the XML document already has a DTD, save the public ID and the internal subset
			if (_doc.DocumentType != null) {
				publicId = _doc.DocumentType.PublicId;
				internalSubset = _doc.DocumentType.InternalSubset;
				_doc.RemoveChild(_doc.DocumentType);
			}
			// Insert the DTD
			_doc.InsertBefore(_doc.CreateDocumentType(_doc.DocumentElement.Name, publicId, dtdLocation, internalSubset), _doc.DocumentElement);
		}
	
		/// <summary>Sets the xsi:noNamespaceSchemaLocation or xsi:schemaLocation attribute in the document element.</summary>
		public void SetSchemaLocation(string schemaLocation) {
			XmlDocument _doc = (XmlDocument)Node;
			// Check that the document has a root element
			if (_doc.DocumentElement == null)
				throw new System.InvalidOperationException("SetSchemaLocation requires a root element.");
			XmlAttribute xsiSchemaLocation;
			// If the root element has no namespace, use the noNamespaceSchemaLocation attribute
			if (_doc.DocumentElement.NamespaceURI == "") {
				xsiSchemaLocation = _doc.CreateAttribute("xsi", "noNamespaceSchemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				xsiSchemaLocation.Value = schemaLocation;
			// Otherwise use the schemaLocation attribute
			} else {
				xsiSchemaLocation = _doc.CreateAttribute("xsi", "schemaLocation", "http://www.w3.org/2001/XMLSchema-instance");
				xsiSchemaLocation.Value = _doc.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			_doc.DocumentElement.Attributes.Append(xsiSchemaLocation);
		}
	
		public Logistic_Route2(XmlNode init) : base(init) {instantiateMembers();}
	
		#region Internal members
		// instantiate member declarations
		private void instantiateMembers() {
			Entities = new MemberElement_Entities(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_Logistic_Route2_altova_Entities]);
			Locations = new MemberElement_Locations(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_Logistic_Route2_altova_Locations]);
			LogisticRoutes = new MemberElement_LogisticRoutes(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_Logistic_Route2_altova_LogisticRoutes]);
			Result2 = new MemberElement_Result2(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_Logistic_Route2_altova_Result2]);
			Services = new MemberElement_Services(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_Logistic_Route2_altova_Services]);
		}
		
		
		/// <summary>Sets the type name in the xsi:type attribute as QName.</summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(base.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", 
				new System.Xml.XmlQualifiedName("Logistic_Route", ""));
		}
		#endregion	//Internal members
	}
}
