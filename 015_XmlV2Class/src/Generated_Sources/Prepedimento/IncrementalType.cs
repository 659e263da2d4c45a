/*
 * Wraps one XML element and exposes six attributes and two repeating child elements through small
 * accessor objects. The constructor hands the node to TypeBase, then instantiateMembers binds each
 * accessor to this wrapper and to its member info from the Prepedimento_TypeInfo binder. Attribute
 * accessors convert the attribute text to a string, an Altova DateTime or a decimal on each read.
 * Element accessors wrap child nodes as Currency or Service objects. Nothing is cached, and every
 * call goes back to the owner node.
 */
namespace XmlV2Class.Prepedimento {
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova;
using Altova.Types;
using Altova.Xml;
using Altova.XmlSupport;
using Altova.Xsd;
using Altova.Xsd.Xsi;
	
public class IncrementalType : Altova.Xml.TypeBase
{
	// reference to static type info for the schema type in the TypeInfoProvider

	public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_IncrementalType]); }}


	// constructors
	public IncrementalType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}


	// Attributes
	public MemberAttribute_IncrementalType2 IncrementalType2;
	/// <summary>
	/// Attribute accessors hold only the owner and their member info and read the node on demand.
	/// </summary>
	public MemberAttribute_InvoiceNumber InvoiceNumber;
	public MemberAttribute_Date Date;
	public MemberAttribute_Description2 Description2;
	public MemberAttribute_Amount Amount;
	public MemberAttribute_ExchangeRate ExchangeRate;


	// Elements
	public MemberElement_Currency2 Currency2;
	/// <summary>
	/// Element accessors act as live, index-based views over the matching child elements.
	/// </summary>
	public MemberElement_Service2 Service2;


	/// <summary>
	/// Runs from the constructor after the base has stored the node; without it every accessor
	/// field stays null and any use throws NullReferenceException. Each accessor receives this
	/// wrapper as its owner, so its reads and writes reach the node held by this instance.
	/// </summary>
	private void instantiateMembers()
	{
		IncrementalType2 = new MemberAttribute_IncrementalType2(this, Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_IncrementalType_altova_IncrementalType2]);
		InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_IncrementalType_altova_InvoiceNumber]);
		Date = new MemberAttribute_Date(this, Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_IncrementalType_altova_Date]);
		Description2 = new MemberAttribute_Description2(this, Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_IncrementalType_altova_Description2]);
		Amount = new MemberAttribute_Amount(this, Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_IncrementalType_altova_Amount]);
		ExchangeRate = new MemberAttribute_ExchangeRate(this, Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_IncrementalType_altova_ExchangeRate]);
		Currency2 = new MemberElement_Currency2(this, Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_IncrementalType_altova_Currency2]);
		Service2 = new MemberElement_Service2(this, Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_IncrementalType_altova_Service2]);
	}

	/// <summary>
	/// Lets code that walks raw nodes get IncrementalType wrappers, one new wrapper per item.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		public override object Current
		{
			get
			{
				return new IncrementalType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}

	#region Attribute Accessors
	/// <summary>
	/// Besides the raw string, this accessor maps the attribute text onto
	/// IncrementalTypeType.EnumValues by facet position.
	/// </summary>
	public class MemberAttribute_IncrementalType2
	{
		private TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_IncrementalType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public string Value
		{
			get {
				// The getter first locates the attribute with FindAttribute and then converts it.
				// The setter passes the owner node itself and leaves placing the attribute to
				// SetValue.
				return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set {
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		/// <summary>
		/// Exists and Remove go through the owner's TypeBase helpers rather than XmlTreeOperations,
		/// but use the same member info.
		/// </summary>
		public bool Exists() { return owner.GetAttribute(info) != null; }

		public void Remove() { owner.RemoveAttribute(info); }
		
		public Altova.Xml.Meta.Attribute Info { get {
			return new Altova.Xml.Meta.Attribute(info);
		}}
			
		public IncrementalTypeType.EnumValues EnumerationValue
		{
			// Passes offset 0 and a count of 4, so the first four facets map straight to enum
			// positions, which matches the index the setter writes.
			get { return (IncrementalTypeType.EnumValues) GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 4 /* num enum values */); }
			// Only 0 to 3 are written, as facets[(int)value].stringValue; for example, eS (2)
			// writes the text of facets[2]. Invalid (-1) or any value from 4 up throws
			// IndexOutOfRangeException before the node is touched.
			set { if (value >= 0 && (int) value < 4 /* num enum values */) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
		}
	}
	#endregion // Attribute Accessors


	#region Attribute Accessors
	/// <summary>
	/// A plain string accessor with no enumeration mapping.
	/// </summary>
	public class MemberAttribute_InvoiceNumber
	{
		private TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public string Value
		{
			get {
				return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set {
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists() { return owner.GetAttribute(info) != null; }

		public void Remove() { owner.RemoveAttribute(info); }
		
		public Altova.Xml.Meta.Attribute Info { get {
			return new Altova.Xml.Meta.Attribute(info);
		}}
			
	}
	#endregion // Attribute Accessors

	#region Attribute Accessors
	public class MemberAttribute_Date
	{
		private TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		/// <summary>
		/// The value type is Altova.Types.DateTime, not System.DateTime; it is converted from the
		/// attribute text on each read.
		/// </summary>
		public Altova.Types.DateTime Value
		{
			get {
				return XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set {
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists() { return owner.GetAttribute(info) != null; }

		public void Remove() { owner.RemoveAttribute(info); }
		
		public Altova.Xml.Meta.Attribute Info { get {
			return new Altova.Xml.Meta.Attribute(info);
		}}
			
	}
	#endregion // Attribute Accessors

	#region Attribute Accessors
	public class MemberAttribute_Description2
	{
		private TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public string Value
		{
			get {
				return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set {
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists() { return owner.GetAttribute(info) != null; }

		public void Remove() { owner.RemoveAttribute(info); }
		
		public Altova.Xml.Meta.Attribute Info { get {
			return new Altova.Xml.Meta.Attribute(info);
		}}
			
	}
	#endregion // Attribute Accessors

	#region Attribute Accessors
	public class MemberAttribute_Amount
	{
		private TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		public decimal Value
		{
			get {
				// CastToDecimal parses the attribute on every read, and writing hands the decimal
				// to SetValue with the same member info.
				return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set {
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists() { return owner.GetAttribute(info) != null; }

		public void Remove() { owner.RemoveAttribute(info); }
		
		public Altova.Xml.Meta.Attribute Info { get {
			return new Altova.Xml.Meta.Attribute(info);
		}}
			
	}
	#endregion // Attribute Accessors

	#region Attribute Accessors
	public class MemberAttribute_ExchangeRate
	{
		private TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_ExchangeRate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		
		/// <summary>
		/// Follows the same decimal read and write path as Amount, but against its own member info.
		/// </summary>
		public decimal Value
		{
			get {
				return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set {
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists() { return owner.GetAttribute(info) != null; }

		public void Remove() { owner.RemoveAttribute(info); }
		
		public Altova.Xml.Meta.Attribute Info { get {
			return new Altova.Xml.Meta.Attribute(info);
		}}
			
	}
	#endregion // Attribute Accessors

	#region Element Accessors
	/// <summary>
	/// Live view over the Currency children of the owner. It stores nothing but the owner and the
	/// member info, so counts and positions change as the XML changes.
	/// </summary>
	public class MemberElement_Currency2 : IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;
		
		public MemberElement_Currency2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
			
		/// <summary>
		/// The indexer is shorthand for At, so both share the owner's GetElementAt lookup.
		/// </summary>
		public Currency this[int i] { get {
			return At(i);
		}}
			
		public Currency At(int index) {
			return new Currency(owner.GetElementAt(info, index));
		}
			
		public Currency First { get {
			return new Currency(owner.GetElementFirst(info));
		}}
		
		public Currency Last { get {
			return new Currency(owner.GetElementLast(info));
		}}
			
		/// <summary>
		/// Creates the child element through the owner and wraps it, so the caller can fill in the
		/// new Currency at once.
		/// </summary>
		public Currency Append() {
			return new Currency(owner.CreateElement(info));
		}
			
		/// <summary>
		/// Exists runs a CountElement lookup on every call, and Count narrows the owner's result to
		/// int.
		/// </summary>
		public bool Exists { get { return Count > 0; }}
		
		public int Count { get {
			return (int) owner.CountElement(info);
		}}
			
		/// <summary>
		/// Remove calls the owner's RemoveElement with only the member info, while RemoveAt also
		/// passes an index.
		/// </summary>
		public void Remove() {
			owner.RemoveElement(info);
		}

		public void RemoveAt(int index) {
			owner.RemoveElementAt(info, index);
		}

		public IEnumerator GetEnumerator()
		{
			// The non-generic enumerator comes from Currency.Enumerator over GetElements, so
			// foreach yields Currency objects typed as object.
			return new Currency.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}
		
		public Altova.Xml.Meta.Element Info { get {
			return new Altova.Xml.Meta.Element(info);
		}}
					
	}
	#endregion // Element Accessors

	#region Element Accessors
	/// <summary>
	/// Works like MemberElement_Currency2, but every lookup, append and enumeration wraps the nodes
	/// as Service objects.
	/// </summary>
	public class MemberElement_Service2 : IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;
		
		public MemberElement_Service2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
			
		public Service this[int i] { get {
			return At(i);
		}}
			
		public Service At(int index) {
			return new Service(owner.GetElementAt(info, index));
		}
			
		public Service First { get {
			return new Service(owner.GetElementFirst(info));
		}}
		
		public Service Last { get {
			return new Service(owner.GetElementLast(info));
		}}
			
		public Service Append() {
			return new Service(owner.CreateElement(info));
		}
			
		public bool Exists { get { return Count > 0; }}
		
		public int Count { get {
			return (int) owner.CountElement(info);
		}}
			
		public void Remove() {
			owner.RemoveElement(info);
		}

		public void RemoveAt(int index) {
			owner.RemoveElementAt(info, index);
		}

		public IEnumerator GetEnumerator()
		{
			// Enumeration uses Service.Enumerator, so the caller must cast each item to Service.
			return new Service.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}
		
		public Altova.Xml.Meta.Element Info { get {
			return new Altova.Xml.Meta.Element(info);
		}}
					
	}
	#endregion // Element Accessors

}; // IncrementalType
}; // XmlV2Class.Prepedimento
