/*
 * Wraps one XML node as a PUM quantity whose content is read and written as a decimal. Both Value
 * accessors fetch the same member entry from the shared Logistic_Invoice_Item_TypeInfo binder, and
 * XmlTreeOperations converts between the node text and the decimal through that entry. The nested
 * Enumerator turns each node of an inner sequence into a wrapper of this class.
 */
namespace XmlV2Class
{
namespace Logistic_Invoice_Item
{

using System;
using System.Xml;
using System.Collections;
using Altova.Xml;

// A type representing complexType "PUMQuantityType"
public class PUMQuantityType : Altova.Xml.TypeBase
{
	/// <summary>
	/// Builds a new metadata object on every access, taken from this class's entry in the binder's
	/// type table.
	/// </summary>
	public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_PUMQuantityType]); } }


	public PUMQuantityType(XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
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
				// A new wrapper is made on every read of Current, and an inner item that is not an
				// XmlNode makes the cast throw InvalidCastException.
				return new PUMQuantityType((XmlNode)this.InnerCurrent);
			}
		}
	}
}; // PUMQuantityType

} // namespace Logistic_Invoice_Item
} // namespace XmlV2Class
