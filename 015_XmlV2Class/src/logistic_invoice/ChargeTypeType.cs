/*
 * Wraps a charge-type XmlNode and maps its text content to the EnumValues enum through facets of
 * the binder's member data type. EnumerationValue turns an enum position into a facet string and
 * back, while Value reads and writes the same content as a raw string. SetXsiType stamps the node
 * with an xsi:type of ChargeType, and the nested Enumerator wraps each node of a sequence.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
namespace XmlV2Class.Logistic_Invoice
{
	public class ChargeTypeType : Altova.Xml.TypeBase
	{
		
		
		/// <summary>
		/// Each member's position selects the facet one slot above it, so reordering or inserting
		/// members changes which string is written; Invalid lies outside the accepted range 0 to
		/// 19.
		/// </summary>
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
			Invalid = -1,
		}

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ChargeTypeType]);
			}
		}
		
		public ChargeTypeType( XmlNode init ) : base( init )
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// Offset 1 and count 20 match the setter's facet indexing, which starts one past
				// index zero for 20 values.
				return (EnumValues)GetEnumerationIndex( memberInfo, Altova.Xml.XmlTreeOperations.CastToString( Node, memberInfo ), 1, 20 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// Worked example: eAIR (0) writes facets[1], eFCR (19) writes facets[20]; Invalid
				// (-1) or any cast integer outside 0 to 19 throws IndexOutOfRangeException before
				// anything is written.
				if ((int)value >= 0 && (int)value < 20)
					Altova.Xml.XmlTreeOperations.SetValue( Node, memberInfo, memberInfo.DataType.facets[(int)value+1].stringValue );
				else
					throw new IndexOutOfRangeException();
			}
			}
		
		/// <summary>
		/// Uses the same member info as EnumerationValue but skips the range check, so any string
		/// can be stored, including one matching no facet.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, memberInfo );
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue( Node, memberInfo, value );
			}
		}
		
		
		public void SetXsiType()
		{
			// Sets the type attribute in the XML Schema instance namespace to ChargeType with an
			// empty namespace URI.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ChargeType", "") );
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner ) : base( inner ) {}
			public override object Current { get { return new ChargeTypeType( (XmlNode)InnerCurrent ); } }
		}
	}
}
