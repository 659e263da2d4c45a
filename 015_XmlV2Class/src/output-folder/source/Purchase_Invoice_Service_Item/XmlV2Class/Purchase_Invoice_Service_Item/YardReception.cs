/*
 * Gives a typed read/write view over one XML element that holds a yard reception: six attributes
 * and seven kinds of repeating child elements. The constructor passes the node to the base class
 * and then builds one accessor object per member. Each accessor keeps only the owning wrapper and
 * a MemberInfo taken from the shared binder table. Accessors hold no copies of values: every get,
 * set, count or remove goes to owner.Node when it is called. Edits made elsewhere in the same XML
 * tree therefore show up at once, and writes land straight in the document. Enumerator turns a raw
 * node enumerator into YardReception views.
 */
using System;
using System.Collections;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	/// <summary>
	/// Wraps an existing XmlNode, which the base class exposes as Node; it holds no data of its own
	/// beyond the accessor objects.
	/// </summary>
	public class YardReception : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Attribute accessors; each is set once by instantiateMembers and reads or writes one
		/// attribute of Node on demand.
		/// </summary>
		public MemberAttribute_Date Date;
		public MemberAttribute_ReceivedBy ReceivedBy;
		public MemberAttribute_Condition Condition;
		public MemberAttribute_DriverName DriverName;
		public MemberAttribute_SendTo SendTo;
		public MemberAttribute_ReceptionWithPackingList ReceptionWithPackingList;
		/// <summary>
		/// Child-element accessors; each one presents every child of one member as an indexable,
		/// enumerable collection of typed wrappers.
		/// </summary>
		public MemberElement_Guardhouse2 Guardhouse2;
		public MemberElement_Location2 Location2;
		public MemberElement_Company Company;
		public MemberElement_InOuts InOuts;
		public MemberElement_Items Items;
		public MemberElement_Comments Comments;
		public MemberElement_File File;

		/// <summary>
		/// Builds a fresh ComplexType wrapper on each call from the binder's type table, and hides
		/// the base member of the same name through new.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_YardReception]); } }
	
		#region Constructors and Destructors
		/// <summary>
		/// The base constructor runs first and stores init; the accessor fields stay null until
		/// instantiateMembers runs right after it.
		/// </summary>
		public YardReception(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Each accessor is bound by a fixed index into
		/// Purchase_Invoice_Service_Item_TypeInfo.binder.Members, so the index constant alone
		/// decides which schema member a field reads and writes.
		/// </summary>
		void instantiateMembers()
		{
					Date = new MemberAttribute_Date(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_Date]);
					ReceivedBy = new MemberAttribute_ReceivedBy(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_ReceivedBy]);
					Condition = new MemberAttribute_Condition(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_Condition]);
					DriverName = new MemberAttribute_DriverName(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_DriverName]);
					SendTo = new MemberAttribute_SendTo(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_SendTo]);
					ReceptionWithPackingList = new MemberAttribute_ReceptionWithPackingList(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_ReceptionWithPackingList]);
					Guardhouse2 = new MemberElement_Guardhouse2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_Guardhouse2]);
					Location2 = new MemberElement_Location2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_Location2]);
					Company = new MemberElement_Company(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_Company]);
					InOuts = new MemberElement_InOuts(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_InOuts]);
					Items = new MemberElement_Items(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_Items]);
					Comments = new MemberElement_Comments(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_Comments]);
					File = new MemberElement_File(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReception_altova_File]);
		}
	
		#endregion // Constructors and Destructors
	
		#region Structure Functions
		/// <summary>
		/// Writes xsi:type in the XML Schema instance namespace as the unqualified name
		/// YardReception, with an empty namespace URI; other attributes and children are not
		/// touched.
		/// </summary>
		public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReception", "")); }
		#endregion // Structure Functions
		
		#region Simple type access functions
		#endregion	// Simple type access functions

		/// <summary>
		/// Hides the base Enumerator so that enumeration yields YardReception wrappers instead of
		/// raw nodes.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {  }
			/// <summary>
			/// Creates a new wrapper on every read of Current, so two reads at the same position
			/// give two distinct objects over one node.
			/// </summary>
			public override object Current { get { return new YardReception((System.Xml.XmlNode)InnerCurrent); } }
		}

		/// <summary>
		/// Date attribute accessor; Value parses the attribute text into Altova.Types.DateTime, and
		/// the setter hands the value to SetValue for writing onto Node.
		/// </summary>
		public class MemberAttribute_Date
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Date(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Types.DateTime Value { 
				// FindAttribute locates the attribute by the member info and CastToDateTime
				// converts it; the result for a missing attribute is whatever CastToDateTime
				// returns for that input.
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Presence is checked through owner.GetAttribute, a different call from the
			/// FindAttribute used by Value; test this before reading Value on optional attributes.
			/// </summary>
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Returns a new metadata wrapper around the same MemberInfo on every call.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// String attribute accessor built the same way as MemberAttribute_Date, but Value goes
		/// through CastToString.
		/// </summary>
		public class MemberAttribute_ReceivedBy
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_ReceivedBy(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public String Value { 
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// String attribute accessor that adds EnumerationValue, which maps the text to and from
		/// ReceptionCondition.EnumValues.
		/// </summary>
		public class MemberAttribute_Condition
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Condition(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public String Value { 
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			/// <summary>
			/// The enumeration's strings are stored in info.DataType.facets starting at index 1;
			/// the getter and the setter both use this offset of 1 and the count of 2.
			/// </summary>
			public ReceptionCondition.EnumValues EnumerationValue {
				get {
				    // Reads the attribute as a string, looks it up with GetEnumerationIndex using
				    // offset 1 and count 2, and casts the resulting index to EnumValues.
				    return (ReceptionCondition.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 2);
				}
				set {
				    // Only indices 0 and 1 are accepted. Value 0 writes facets[1].stringValue and
				    // value 1 writes facets[2].stringValue. Any other value throws
				    // IndexOutOfRangeException before anything is written.
				    if ((int)value >= 0 && (int)value < 2)
				        Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
				    else
				        throw new IndexOutOfRangeException();
				}
			}
		}
		/// <summary>
		/// String attribute accessor with the same get, set, Exists and Remove behaviour as
		/// ReceivedBy.
		/// </summary>
		public class MemberAttribute_DriverName
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_DriverName(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public String Value { 
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// String attribute accessor; it reads through CastToString and writes through SetValue,
		/// like ReceivedBy.
		/// </summary>
		public class MemberAttribute_SendTo
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_SendTo(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public String Value { 
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Boolean attribute accessor; Value converts the attribute text with CastToBool, and the
		/// setter passes the bool to SetValue.
		/// </summary>
		public class MemberAttribute_ReceptionWithPackingList
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_ReceptionWithPackingList(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public bool Value { 
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Collection view over Guardhouse child elements. Indexing, First and Last each wrap the
		/// node the owner returns in a new Guardhouse object. Append creates a child element and
		/// returns a wrapper for it.
		/// </summary>
		public class MemberElement_Guardhouse2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_Guardhouse2(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			/// <summary>
			/// The indexer only forwards to At, so both share the same range behaviour from
			/// GetElementAt.
			/// </summary>
			public Guardhouse this[int i] { get { return At(i); } }
			public Guardhouse At(int index) { return new Guardhouse(owner.GetElementAt(info, index)); }
			public Guardhouse First { get { return new Guardhouse(owner.GetElementFirst(info)); } }
			public Guardhouse Last { get { return new Guardhouse(owner.GetElementLast(info)); } }
			public Guardhouse Append() { return new Guardhouse(owner.CreateElement(info)); }
			/// <summary>
			/// Unlike the attribute Exists() methods, this is a property, and it is true when Count
			/// is above zero.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			/// <summary>
			/// Counted again from the XML tree on every call, so the value reflects any earlier
			/// Append or Remove at once.
			/// </summary>
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Takes the matching child nodes from owner.Node and wraps their enumerator, so each
			/// step yields a new Guardhouse view.
			/// </summary>
			public IEnumerator GetEnumerator() { return new Guardhouse.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Same collection pattern as Guardhouse2, yielding CompanyLocation wrappers.
		/// </summary>
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_Location2(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public CompanyLocation this[int i] { get { return At(i); } }
			public CompanyLocation At(int index) { return new CompanyLocation(owner.GetElementAt(info, index)); }
			public CompanyLocation First { get { return new CompanyLocation(owner.GetElementFirst(info)); } }
			public CompanyLocation Last { get { return new CompanyLocation(owner.GetElementLast(info)); } }
			public CompanyLocation Append() { return new CompanyLocation(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Same collection pattern, yielding Entity wrappers for the Company children.
		/// </summary>
		public class MemberElement_Company : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_Company(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public Entity this[int i] { get { return At(i); } }
			public Entity At(int index) { return new Entity(owner.GetElementAt(info, index)); }
			public Entity First { get { return new Entity(owner.GetElementFirst(info)); } }
			public Entity Last { get { return new Entity(owner.GetElementLast(info)); } }
			public Entity Append() { return new Entity(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Same collection pattern, yielding InOutsType wrappers.
		/// </summary>
		public class MemberElement_InOuts : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_InOuts(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public InOutsType this[int i] { get { return At(i); } }
			public InOutsType At(int index) { return new InOutsType(owner.GetElementAt(info, index)); }
			public InOutsType First { get { return new InOutsType(owner.GetElementFirst(info)); } }
			public InOutsType Last { get { return new InOutsType(owner.GetElementLast(info)); } }
			public InOutsType Append() { return new InOutsType(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new InOutsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Same collection pattern, yielding ItemsType4 wrappers.
		/// </summary>
		public class MemberElement_Items : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_Items(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public ItemsType4 this[int i] { get { return At(i); } }
			public ItemsType4 At(int index) { return new ItemsType4(owner.GetElementAt(info, index)); }
			public ItemsType4 First { get { return new ItemsType4(owner.GetElementFirst(info)); } }
			public ItemsType4 Last { get { return new ItemsType4(owner.GetElementLast(info)); } }
			public ItemsType4 Append() { return new ItemsType4(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new ItemsType4.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Same collection pattern for Comments children, each wrapped as xs.stringType.
		/// </summary>
		public class MemberElement_Comments : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_Comments(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType this[int i] { get { return At(i); } }
			public XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType At(int index) { return new XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType(owner.GetElementAt(info, index)); }
			public XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType First { get { return new XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType(owner.GetElementFirst(info)); } }
			public XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType Last { get { return new XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType(owner.GetElementLast(info)); } }
			public XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType Append() { return new XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Enumeration uses the xs.stringType enumerator, so each comment node comes back as a
			/// stringType view.
			/// </summary>
			public IEnumerator GetEnumerator() { return new XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		/// <summary>
		/// Same collection pattern, yielding AttachedDocument wrappers for the File children.
		/// </summary>
		public class MemberElement_File : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_File(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public AttachedDocument this[int i] { get { return At(i); } }
			public AttachedDocument At(int index) { return new AttachedDocument(owner.GetElementAt(info, index)); }
			public AttachedDocument First { get { return new AttachedDocument(owner.GetElementFirst(info)); } }
			public AttachedDocument Last { get { return new AttachedDocument(owner.GetElementLast(info)); } }
			public AttachedDocument Append() { return new AttachedDocument(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new AttachedDocument.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	}
}
