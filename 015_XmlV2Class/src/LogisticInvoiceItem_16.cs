/*
 * Wraps one XML node holding a cost-type code, available as raw text through Value or as an
 * EnumValues member through EnumerationValue. Every accessor resolves the same member entry in the
 * shared Logistic_Invoice_Item_TypeInfo binder and reads or writes the wrapped Node through
 * XmlTreeOperations. The enumerated setter writes the facet string at the enum's own index, so
 * ePER and eFLAT must keep the same order as the facets of the member's data type. SetXsiType
 * gives the node an explicit schema type, and the nested Enumerator wraps each node of an inner
 * sequence.
 */
namespace XmlV2Class
{
namespace Logistic_Invoice_Item
{

using System;
using System.Xml;
using System.Collections;
using Altova.Xml;

// A type representing complexType "CostTypeType"
public class CostTypeType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CostTypeType]); } }


	public CostTypeType(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	void instantiateMembers()
	{
		// Instantiate members
	}


	#region EnumValues enum
	public enum EnumValues
	{
		ePER,
		eFLAT,
		Invalid = -1
	};
	#endregion

	public EnumValues EnumerationValue
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
			// The node text is matched within the bounds ePER (0) and eFLAT + 1 (2), covering both
			// codes.
			return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), (int)EnumValues.ePER, (int)EnumValues.eFLAT + 1);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
			// Invalid (-1) and any cast integer above eFLAT (1) throw before the facets are
			// indexed; eFLAT itself writes facets[1].stringValue.
			if ((int)value < (int)EnumValues.ePER || (int)value > (int)EnumValues.eFLAT)
				throw new System.IndexOutOfRangeException();
			XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
		}
	}

		// The value of the Property (a smallxml::string)
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, (string)value);
			}
		}
	public void SetXsiType()
	{
		// Stamps xsi:type, in the schema-instance namespace, with the name CostType and an empty
		// namespace.
		XmlTreeOperations.SetAttribute(Node,
			"xsi:type",
			"http://www.w3.org/2001/XMLSchema-instance",
			new XmlQualifiedName("CostType",""));
	}



	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base (inner) {}

		public override Object Current
		{
			get
			{
				// Every read creates a new wrapper, and a non-XmlNode item makes the cast throw
				// InvalidCastException.
				return new CostTypeType((XmlNode)this.InnerCurrent);
			}
		}
	}
}; // CostTypeType

} // namespace Logistic_Invoice_Item
} // namespace XmlV2Class
