/*
 * Wraps an XML node as a typed object with four string attributes, each reached through its own
 * small accessor object. The constructor builds those accessors from shared binder tables, and
 * each one keeps a back-reference to this wrapper and its member metadata. Every read or write
 * goes straight to the owner's current Node, so nothing is cached. Enumerator turns the nodes from
 * an inner enumerator into fresh wrappers, and SetXsiType marks the node's schema type explicitly.
 */
using System.Collections;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice
{
public class LocationPort : Altova.Xml.TypeBase
{
	/// <summary>
	/// Builds a new ComplexType wrapper on every get, from the type table entry at this class's
	/// index; `new` hides the base member of the same name.
	/// </summary>
	new public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
		    return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_LocationPort]);
		}
	}

	/// <summary>
	/// The four accessor fields stay null until instantiateMembers runs, so it must follow the base
	/// constructor that stores the node.
	/// </summary>
	public LocationPort(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
		// Passing `this` as owner means each accessor works against whatever Node this wrapper
		// holds at call time.
		LOCODE = new MemberAttribute_LOCODE(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
		Name = new MemberAttribute_Name(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
		IATACode = new MemberAttribute_IATACode(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
		ZIPCode = new MemberAttribute_ZIPCode(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		/// <summary>
		/// Each read of Current creates a new wrapper, so two reads over the same node give
		/// distinct objects.
		/// </summary>
		public override object Current { get { return new LocationPort((System.Xml.XmlNode)InnerCurrent); } }
	}
	public class MemberAttribute_LOCODE
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;
		public MemberAttribute_LOCODE(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info){
			this.owner = owner;
			this.info = info;
		}
		/// <summary>
		/// The getter looks up the attribute on the owner's node and converts it as described by
		/// info on each call; the setter writes through immediately.
		/// </summary>
		public string Value
		{
			get
			{
				return XmlTreeOperations.CastToString(
					XmlTreeOperations.FindAttribute(owner.Node, info),
					info);
			}
			set
			{
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}
		/// <summary>
		/// Tests only whether the attribute is present, so an attribute with an empty value still
		/// counts as existing.
		/// </summary>
		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		
		/// <summary>
		/// Returns a new metadata wrapper on each call rather than a shared instance.
		/// </summary>
		public Altova.Xml.Meta.Attribute Info {
			get {
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}
	public LocationPort.MemberAttribute_LOCODE LOCODE;
	
	/// <summary>
	/// Same pattern as MemberAttribute_LOCODE; only the member index used in instantiateMembers
	/// differs, as for IATACode and ZIPCode below.
	/// </summary>
	public class MemberAttribute_Name
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;
		public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info){
			this.owner = owner;
			this.info = info;
		}
		public string Value
		{
			get
			{
				return XmlTreeOperations.CastToString(
					XmlTreeOperations.FindAttribute(owner.Node, info),
					info);
			}
			set
			{
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}
		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		
		public Altova.Xml.Meta.Attribute Info {
			get {
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}
	public LocationPort.MemberAttribute_Name Name;
	
	public class MemberAttribute_IATACode
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;
		public MemberAttribute_IATACode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info){
			this.owner = owner;
			this.info = info;
		}
		public string Value
		{
			get
			{
				return XmlTreeOperations.CastToString(
					XmlTreeOperations.FindAttribute(owner.Node, info),
					info);
			}
			set
			{
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}
		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		
		public Altova.Xml.Meta.Attribute Info {
			get {
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}
	public LocationPort.MemberAttribute_IATACode IATACode;
	
	public class MemberAttribute_ZIPCode
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;
		public MemberAttribute_ZIPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info){
			this.owner = owner;
			this.info = info;
		}
		public string Value
		{
			get
			{
				return XmlTreeOperations.CastToString(
					XmlTreeOperations.FindAttribute(owner.Node, info),
					info);
			}
			set
			{
				XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}
		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		
		public Altova.Xml.Meta.Attribute Info {
			get {
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}
	public LocationPort.MemberAttribute_ZIPCode ZIPCode;

	
	/// <summary>
	/// Writes an xsi:type attribute in the XML Schema instance namespace, naming LocationPort with
	/// an empty namespace.
	/// </summary>
	public void SetXsiType() {
		XmlTreeOperations.SetAttribute(this.Node, "xsi:type",
		"http://www.w3.org/2001/XMLSchema-instance",
		 new System.Xml.XmlQualifiedName("LocationPort", ""));
	}
}

}
