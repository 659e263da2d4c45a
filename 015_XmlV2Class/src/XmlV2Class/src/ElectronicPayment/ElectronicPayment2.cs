/*
 * Wraps a whole ElectronicPayment XML document. The Load and Create factories produce an
 * XmlDocument and wrap it, so Node is the document itself, and the save, DTD and schema methods
 * depend on that when they cast it. Five child accessors, built in the constructor, give live,
 * typed access to the BankAccounts, Banks, Currencies, ElectronicPaymentsResponse and Result2
 * children, and each returns new wrapper objects over the current nodes. Saving without an
 * explicit encoding takes it from the XML declaration and falls back to UTF-8. The
 * explicit-encoding overloads derive the byte-order and BOM flags from the encoding name.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.ElectronicPayment
{
	public class ElectronicPayment2 : Altova.Xml.TypeBase
	{
		public MemberElement_BankAccounts BankAccounts;
		public MemberElement_Banks Banks;
		public MemberElement_Currencies Currencies;
		public MemberElement_ElectronicPaymentsResponse ElectronicPaymentsResponse;
		public MemberElement_Result2 Result2;

		// static info
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds a new ComplexType from the binder's type table on each access. The new
			// modifier hides the base StaticInfo.
			get { return new Altova.Xml.Meta.ComplexType(
				ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_ElectronicPayment2]); }
		}

 		// Factory methods

		public static ElectronicPayment2 LoadFromFile(string filename)
		{
			// The loaded document node itself becomes Node, which is what lets the save methods
			// later cast it to XmlDocument.
			return new ElectronicPayment2(XmlTreeOperations.LoadDocument(filename));
		}

		public static ElectronicPayment2 LoadFromString(string xmlstring)
		{
			return new ElectronicPayment2(XmlTreeOperations.LoadXml(xmlstring));
		}

		public static ElectronicPayment2 LoadFromBinary(byte[] binary)
		{
			return new ElectronicPayment2(XmlTreeOperations.LoadXmlBinary(binary));
		}

		public void SaveToFile(string filename, bool prettyPrint)
		{
			// The cast needs Node to be the document, as the factories give. A wrapper built
			// around an element node would throw InvalidCastException here.
			XmlDocument doc = (XmlDocument)Node;
			// A declaration, when present, is the document's first child, so only FirstChild is
			// checked. An empty or absent encoding saves as UTF-8 with neither byte-order flag
			// set. A declared encoding goes to the SaveDocument overload that takes no byte-order
			// flags.
			if (doc.FirstChild is XmlDeclaration)
			{
				string encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);	// default encoding is UTF-8
				else
					XmlTreeOperations.SaveDocument(doc, filename, encoding, prettyPrint, string.Empty);	// encoding is specified in xml declaration
			}
			else
				XmlTreeOperations.SaveDocument(doc, filename, "UTF-8", false, false, prettyPrint, string.Empty);			// default encoding is UTF-8
		}

		public void SaveToFile(string filename, bool prettyPrint, string encoding)
		{
			// Derives the flags from the name, ignoring case: "UTF-16BE" gives big-endian without
			// BOM, "utf-16" gives little-endian with BOM, and any other name such as "UTF-8"
			// leaves both false.
			SaveToFile(filename, prettyPrint, encoding, (string.Compare(encoding, "UTF-16BE", true) == 0), (string.Compare(encoding, "UTF-16", true) == 0));
		}

		/// <summary>
		/// Passes the flags through as given, so a caller can ask for combinations the shorter
		/// overload never produces, such as big-endian with a BOM.
		/// </summary>
		public void SaveToFile(string filename, bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			XmlDocument doc = (XmlDocument)Node;
			XmlTreeOperations.SaveDocument(doc, filename, encoding, bBigEndian, bBOM, prettyPrint, string.Empty);
		}

		public string SaveToString(bool prettyPrint)
		{
			XmlDocument doc = (XmlDocument)Node;
			// Takes no encoding argument, unlike the file and binary saves.
			return XmlTreeOperations.SaveXml(doc, prettyPrint);
		}

		public byte[] SaveToBinary(bool prettyPrint)
		{
			XmlDocument doc = (XmlDocument)Node;
			// Same declaration check as SaveToFile: a missing or empty encoding gives UTF-8 bytes
			// with both flags false, and a declared one uses the overload without flags.
			if (doc.FirstChild is XmlDeclaration)
			{
				string encoding = ((XmlDeclaration)doc.FirstChild).Encoding;
				if (encoding == string.Empty)
					return XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);	// default encoding is UTF-8
				else														// encoding is specified in xml declaration
					return XmlTreeOperations.SaveXmlBinary(doc, encoding, prettyPrint);
			}
			else
				return XmlTreeOperations.SaveXmlBinary(doc, "UTF-8", false, false, prettyPrint);		// default encoding is UTF-8
		}

		public byte[] SaveToBinary(bool prettyPrint, string encoding)
		{
			// Flags come from the name exactly as in SaveToFile. For example, "UTF-16" yields
			// bBigEndian false and bBOM true.
			return SaveToBinary(prettyPrint, encoding, (string.Compare(encoding, "UTF-16BE", true) == 0), (string.Compare(encoding, "UTF-16", true) == 0));
		}

		public byte[] SaveToBinary(bool prettyPrint, string encoding, bool bBigEndian, bool bBOM)
		{
			XmlDocument doc = (XmlDocument)Node;
			return XmlTreeOperations.SaveXmlBinary(doc, encoding, bBigEndian, bBOM, prettyPrint);
		}

		public static ElectronicPayment2 CreateDocument()
		{
			// UTF-8 ends up in the declaration, where the parameterless-encoding save methods
			// later read it back.
			return CreateDocument("UTF-8");
		}

		public static ElectronicPayment2 CreateDocument(string encoding)
		{
			XmlDocument xdoc = new XmlDocument();
			// The declaration is the only child, so it sits where the save methods look for it.
			// There is no root element yet, so SetDTDLocation and SetSchemaLocation throw until
			// one is added.
			xdoc.AppendChild(xdoc.CreateXmlDeclaration("1.0", encoding, null));
			return new ElectronicPayment2(xdoc);
		}

		// Sets the DOCTYPE declaration that refers to a DTD
		public void SetDTDLocation(string dtdLocation)
		{
			XmlDocument doc = (XmlDocument)Node;

			string publicID = null;
			string internalSubset = null;

			// Checked first because the DOCTYPE takes its name from the root element and is
			// inserted directly before it.
			if (doc.DocumentElement == null) throw new InvalidOperationException("SetDTDLocation requires a root element.");

			// An existing DOCTYPE keeps its public ID and internal subset, and only the system ID
			// becomes dtdLocation. The old node is removed first because an XmlDocument accepts
			// only one DOCTYPE node.
			if (doc.DocumentType != null)
			{
				publicID = doc.DocumentType.PublicId;
				internalSubset = doc.DocumentType.InternalSubset;
				doc.RemoveChild(doc.DocumentType);
			}
			// Suppose the root is named ElectronicPayment, there is no earlier DOCTYPE, and
			// dtdLocation is "ep.dtd". The result is <!DOCTYPE ElectronicPayment SYSTEM "ep.dtd">
			// placed ahead of the root.
			doc.InsertBefore(doc.CreateDocumentType(doc.DocumentElement.Name, publicID, dtdLocation, internalSubset), doc.DocumentElement);
		}

		// Adds an attribute for a schema namespace and for the schema location to the root element
		public void SetSchemaLocation(string schemaLocation)
		{
			XmlDocument doc = (XmlDocument)Node;
			if (doc.DocumentElement == null) throw new InvalidOperationException("SetSchemaLocation requires a root element.");

			XmlAttribute xsiAttr;
			// A root with no namespace gets xsi:noNamespaceSchemaLocation holding just the
			// location. A namespaced root gets xsi:schemaLocation holding a space-separated pair:
			// namespace urn:x and location a.xsd give "urn:x a.xsd".
			if (doc.DocumentElement.NamespaceURI == "")
			{
				xsiAttr = doc.CreateAttribute("xsi", "noNamespaceSchemaLocation" , "http://www.w3.org/2001/XMLSchema-instance");
				xsiAttr.Value = schemaLocation;
			}
			else
			{
				xsiAttr = doc.CreateAttribute("xsi", "schemaLocation" , "http://www.w3.org/2001/XMLSchema-instance");
				xsiAttr.Value = doc.DocumentElement.NamespaceURI + " " + schemaLocation;
			}
			// Appending an attribute whose qualified name already exists on the element replaces
			// the earlier one, so repeating the call for the same case leaves a single attribute.
			doc.DocumentElement.Attributes.Append(xsiAttr);
		}

		// constructor
		public ElectronicPayment2(XmlNode init) : base(init)
		{
			// Every factory goes through this constructor, so all five accessors are ready on any
			// returned object.
			instantiateMembers();
		}

		// member info instances
		private void instantiateMembers()
		{
			BankAccounts = new MemberElement_BankAccounts(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPayment2_altova_BankAccounts]);
			Banks = new MemberElement_Banks(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPayment2_altova_Banks]);
			Currencies = new MemberElement_Currencies(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPayment2_altova_Currencies]);
			ElectronicPaymentsResponse = new MemberElement_ElectronicPaymentsResponse(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPayment2_altova_ElectronicPaymentsResponse]);
			Result2 = new MemberElement_Result2(this, ElectronicPayment_TypeInfo.binder.Members[ElectronicPayment_TypeInfo._altova_mi_altova_ElectronicPayment2_altova_Result2]);
		}

		// Preset @xsi:type
		public void SetXsiType()
		{
			// Writes xsi:type on Node with the qualified name ElectronicPayment in the empty
			// namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ElectronicPayment", ""));
		}

      
		internal class Enumerator: EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each step wraps the inner enumerator's XmlNode in a new ElectronicPayment2.
				get { return new ElectronicPayment2((XmlNode)InnerCurrent); }
			}
		}


		#region Child Element Class (BankAccounts)
 		/// <summary>
 		/// Live view of the BankAccounts children as BankAccountsType wrappers. Every lookup
 		/// queries the owner node anew and creates a new wrapper.
 		/// </summary>
 		public class MemberElement_BankAccounts : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_BankAccounts(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ this.owner = owner; this.info = info; }
			public BankAccountsType this[int i] { get{return At(i);} }
			public BankAccountsType At(int index) { return (new BankAccountsType(owner.GetElementAt(info, index))); }
			public BankAccountsType First { get {return (new BankAccountsType(owner.GetElementFirst(info)));} }
			public BankAccountsType Last { get {return (new BankAccountsType(owner.GetElementLast(info)));} }
			public BankAccountsType Append() { return (new BankAccountsType(owner.CreateElement(info))); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public System.Collections.IEnumerator GetEnumerator()
			{ return (new BankAccountsType.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator())); }
			public Altova.Xml.Meta.Element Info { get{ return new Altova.Xml.Meta.Element(info);} }
		}
		#endregion // Child Element Class (BankAccounts)

		#region Child Element Class (Banks)
 		/// <summary>
 		/// Same live pattern for the Banks children, wrapped as BanksType. Exists is derived from
 		/// Count.
 		/// </summary>
 		public class MemberElement_Banks : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Banks(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ this.owner = owner; this.info = info; }
			public BanksType this[int i] { get{return At(i);} }
			public BanksType At(int index) { return (new BanksType(owner.GetElementAt(info, index))); }
			public BanksType First { get {return (new BanksType(owner.GetElementFirst(info)));} }
			public BanksType Last { get {return (new BanksType(owner.GetElementLast(info)));} }
			public BanksType Append() { return (new BanksType(owner.CreateElement(info))); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public System.Collections.IEnumerator GetEnumerator()
			{ return (new BanksType.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator())); }
			public Altova.Xml.Meta.Element Info { get{ return new Altova.Xml.Meta.Element(info);} }
		}
		#endregion // Child Element Class (Banks)

		#region Child Element Class (Currencies)
 		/// <summary>
 		/// Live view of the Currencies children as CurrenciesType. RemoveAt and At use the same
 		/// positional index over the matching children.
 		/// </summary>
 		public class MemberElement_Currencies : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Currencies(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ this.owner = owner; this.info = info; }
			public CurrenciesType this[int i] { get{return At(i);} }
			public CurrenciesType At(int index) { return (new CurrenciesType(owner.GetElementAt(info, index))); }
			public CurrenciesType First { get {return (new CurrenciesType(owner.GetElementFirst(info)));} }
			public CurrenciesType Last { get {return (new CurrenciesType(owner.GetElementLast(info)));} }
			public CurrenciesType Append() { return (new CurrenciesType(owner.CreateElement(info))); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public System.Collections.IEnumerator GetEnumerator()
			{ return (new CurrenciesType.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator())); }
			public Altova.Xml.Meta.Element Info { get{ return new Altova.Xml.Meta.Element(info);} }
		}
		#endregion // Child Element Class (Currencies)

		#region Child Element Class (ElectronicPaymentsResponse)
 		/// <summary>
 		/// Live view of the ElectronicPaymentsResponse children, each returned as a new
 		/// ElectronicPaymentsResponseType.
 		/// </summary>
 		public class MemberElement_ElectronicPaymentsResponse : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ElectronicPaymentsResponse(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ this.owner = owner; this.info = info; }
			public ElectronicPaymentsResponseType this[int i] { get{return At(i);} }
			public ElectronicPaymentsResponseType At(int index) { return (new ElectronicPaymentsResponseType(owner.GetElementAt(info, index))); }
			public ElectronicPaymentsResponseType First { get {return (new ElectronicPaymentsResponseType(owner.GetElementFirst(info)));} }
			public ElectronicPaymentsResponseType Last { get {return (new ElectronicPaymentsResponseType(owner.GetElementLast(info)));} }
			public ElectronicPaymentsResponseType Append() { return (new ElectronicPaymentsResponseType(owner.CreateElement(info))); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public System.Collections.IEnumerator GetEnumerator()
			{ return (new ElectronicPaymentsResponseType.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator())); }
			public Altova.Xml.Meta.Element Info { get{ return new Altova.Xml.Meta.Element(info);} }
		}
		#endregion // Child Element Class (ElectronicPaymentsResponse)

		#region Child Element Class (Result2)
 		/// <summary>
 		/// Children of member Result2 are wrapped as Result, and enumeration uses Result.Enumerator
 		/// to do the same for each node.
 		/// </summary>
 		public class MemberElement_Result2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Result2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{ this.owner = owner; this.info = info; }
			public Result this[int i] { get{return At(i);} }
			public Result At(int index) { return (new Result(owner.GetElementAt(info, index))); }
			public Result First { get {return (new Result(owner.GetElementFirst(info)));} }
			public Result Last { get {return (new Result(owner.GetElementLast(info)));} }
			public Result Append() { return (new Result(owner.CreateElement(info))); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public System.Collections.IEnumerator GetEnumerator()
			{ return (new Result.Enumerator(XmlTreeOperations.GetElements(owner.Node,info).GetEnumerator())); }
			public Altova.Xml.Meta.Element Info { get{ return new Altova.Xml.Meta.Element(info);} }
		}
		#endregion // Child Element Class (Result2)

	}

} // namespace XmlV2Class.ElectronicPayment
