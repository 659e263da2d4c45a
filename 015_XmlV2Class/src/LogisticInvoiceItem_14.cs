/*
 * Wraps one XML node holding a charge-type code and exposes it either as raw text through Value or
 * as one of twenty EnumValues members through EnumerationValue. Every accessor resolves the same
 * member entry in the shared Logistic_Invoice_Item_TypeInfo binder. The enumerated setter writes
 * the facet string at the enum's own index, so EnumValues must list its codes in the same order as
 * the facets of the member's data type. SetXsiType marks the node with an explicit schema type,
 * and the nested Enumerator wraps each node of an inner sequence.
 */
namespace XmlV2Class
{
namespace Logistic_Invoice_Item
{

using System;
using System.Xml;
using System.Collections;
using Altova.Xml;

// A type representing complexType "ChargeTypeType"
public class ChargeTypeType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ChargeTypeType]); } }


	public ChargeTypeType(XmlNode init) : base(init)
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
		eAIR,
		eBLK,
		eBBK,
		eLSE2,
		eULD,
		eLQD,
		eMAI,
		eOBC,
		eUNA,
		eOTH,
		eCHA,
		eFTL,
		eLTL,
		eFER,
		eCON,
		eCOM,
		eFCL,
		eLCL,
		eCLR,
		eFCR,
		Invalid = -1
	};
	#endregion

	public EnumValues EnumerationValue
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
			// The node text is matched within the bounds eAIR (0) and eFCR + 1 (20), which cover
			// all twenty codes.
			return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), (int)EnumValues.eAIR, (int)EnumValues.eFCR + 1);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
			// Invalid (-1) and any cast integer above eFCR (19) throw here before indexing the
			// facets; eLTL, for example, is 12 and writes facets[12].stringValue.
			if ((int)value < (int)EnumValues.eAIR || (int)value > (int)EnumValues.eFCR)
				throw new System.IndexOutOfRangeException();
			XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
		}
	}

		// The value of the Property (a smallxml::string)
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, (string)value);
			}
		}
	public void SetXsiType()
	{
		// Stamps xsi:type, in the schema-instance namespace, with the name ChargeType and an empty
		// namespace.
		XmlTreeOperations.SetAttribute(Node,
			"xsi:type",
			"http://www.w3.org/2001/XMLSchema-instance",
			new XmlQualifiedName("ChargeType",""));
	}



	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base (inner) {}

		public override Object Current
		{
			get
			{
				// Every read builds a new wrapper, and a non-XmlNode item makes the cast throw
				// InvalidCastException.
				return new ChargeTypeType((XmlNode)this.InnerCurrent);
			}
		}
	}
}; // ChargeTypeType

} // namespace Logistic_Invoice_Item
} // namespace XmlV2Class
