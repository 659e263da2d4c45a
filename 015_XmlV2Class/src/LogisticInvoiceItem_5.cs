/*
 * Wraps one XML node as a unit-price value whose content is read and written as a decimal. Both
 * Value accessors look up the same member entry in the shared Logistic_Invoice_Item_TypeInfo
 * binder, and XmlTreeOperations converts between the node text and the decimal through that entry.
 * The nested Enumerator yields a wrapper of this class for each node of an inner sequence.
 */
namespace XmlV2Class
{
namespace Logistic_Invoice_Item
{

using System;
using System.Xml;
using System.Collections;
using Altova.Xml;

// A type representing complexType "UnitPriceType"
public class UnitPriceType3 : Altova.Xml.TypeBase
{
	/// <summary>
	/// A new metadata object is built on each access from this class's slot in the binder's type
	/// table.
	/// </summary>
	public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_UnitPriceType3]); } }


	public UnitPriceType3(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	void instantiateMembers()
	{
		// Instantiate members
	}


		// The value of the Property (a smalldecimal.smalldecimal)
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, (decimal)value);
			}
		}



	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base (inner) {}

		public override Object Current
		{
			get
			{
				// Every read creates a new wrapper, and an inner item that is not an XmlNode makes
				// the cast throw InvalidCastException.
				return new UnitPriceType3((XmlNode)this.InnerCurrent);
			}
		}
	}
}; // UnitPriceType3

} // namespace Logistic_Invoice_Item
} // namespace XmlV2Class
