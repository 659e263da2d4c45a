/*
 * Extends Company with a repeatable SupplierNumber child element, exposed as a collection view
 * over the wrapped XmlNode. The base constructor runs first, then instantiateMembers binds
 * SupplierNumber to its MemberInfo taken from the shared binder. Every accessor on that view
 * forwards to the owner and reads or edits the XML directly, so nothing is cached and each
 * returned stringType is a new wrapper.
 */
using System.Xml;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class
{
namespace Transaction
{
public class CompanyType2 : XmlV2Class.Transaction.Company
{

	public MemberElement_SupplierNumber SupplierNumber;	// element
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_CompanyType2]);
		}
	}

	public CompanyType2(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
		// Must run after the base constructor, because the view keeps this instance as its owner
		// and resolves every element through it.
		SupplierNumber = new MemberElement_SupplierNumber(this, Transaction_TypeInfo.binder.Members[Transaction_TypeInfo._altova_mi_altova_CompanyType2_altova_SupplierNumber]);
	}

	/// <summary>
	/// Hides the inherited Enumerator so that iterating raw nodes yields CompanyType2 wrappers,
	/// built anew on each Current read.
	/// </summary>
	internal new class Enumerator : Altova.Xml.EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner){}
		
		public override object Current
		{
			get { return new CompanyType2((XmlNode)InnerCurrent); }
		}
	}
	public class MemberElement_SupplierNumber : IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;
		/// <summary>
		/// Holds the owning node wrapper and the member metadata, and every operation below passes
		/// both to the owner.
		/// </summary>
		public MemberElement_SupplierNumber (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}
		public XmlV2Class.Transaction.xs.stringType this[int i] {
			get { return At(i); }
		}
		
		public XmlV2Class.Transaction.xs.stringType At(int index)
		{
			return new XmlV2Class.Transaction.xs.stringType(owner.GetElementAt(info, index));
		}
		public XmlV2Class.Transaction.xs.stringType First {
			get { return new XmlV2Class.Transaction.xs.stringType(owner.GetElementFirst(info)); }
		}
		public XmlV2Class.Transaction.xs.stringType Last {
			get { return new XmlV2Class.Transaction.xs.stringType(owner.GetElementLast(info)); }
		}
		public XmlV2Class.Transaction.xs.stringType Append()
		{
			return new XmlV2Class.Transaction.xs.stringType(owner.CreateElement(info));
		}
		public bool Exists {
			// True when Count finds at least one SupplierNumber element, so each check recounts
			// the children.
			get { return Count > 0; }
		}
		public int Count {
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
		public IEnumerator GetEnumerator()
		{
			// Collects the matching child nodes of the owner and wraps each one as a stringType as
			// the enumerator advances.
			return new XmlV2Class.Transaction.xs.stringType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}
		public Altova.Xml.Meta.Element Info {
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}
}

} // Transaction
} // XmlV2Class
