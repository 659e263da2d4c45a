/*
 * Wraps one XML node as a typed company-number value whose text is read and written as a string.
 * Both Value accessors look up the same member entry in the shared Logistic_Invoice_Item_TypeInfo
 * binder and pass it, together with the wrapped Node, to XmlTreeOperations. The nested Enumerator
 * turns each node of an inner sequence into a wrapper of this class.
 */
namespace XmlV2Class
{
namespace Logistic_Invoice_Item
{

using System;
using System.Xml;
using System.Collections;
using Altova.Xml;

// A type representing complexType "CompanyNumberType"
public class CompanyNumberType3 : Altova.Xml.TypeBase
{
	/// <summary>
	/// Builds a new metadata object on every access, from this class's entry in the binder's type
	/// table.
	/// </summary>
	public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CompanyNumberType3]); } }


	public CompanyNumberType3(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	void instantiateMembers()
	{
		// Instantiate members
	}


		// The value of the Property (a smallxml::string)
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, (string)value);
			}
		}



	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base (inner) {}

		public override Object Current
		{
			get
			{
				// Every read of Current builds a new wrapper around the inner item, and an item
				// that is not an XmlNode makes the cast throw InvalidCastException.
				return new CompanyNumberType3((XmlNode)this.InnerCurrent);
			}
		}
	}
}; // CompanyNumberType3

} // namespace Logistic_Invoice_Item
} // namespace XmlV2Class
