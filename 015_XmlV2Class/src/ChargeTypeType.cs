/*
 * Wraps an XmlNode holding one of twenty coded strings and exposes it two ways: as raw text
 * through Value, and as an EnumValues member through EnumerationValue. Both properties read and
 * write the same unnamed binder member, so setting one changes what the other returns. SetXsiType
 * tags the node with xsi:type ChargeType. The nested Enumerator wraps each node of an inner
 * sequence.
 */
using Altova.Xml;
using Altova.TypeInfo;
using System.Collections;
using System.Xml;

namespace XmlV2Class.GoodsTransferProof
{
	public class ChargeTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ChargeTypeType]);
			}
		}
		
		public ChargeTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers() 
		{
		}
		
		public ChargeTypeType.EnumValues EnumerationValue
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// The bounds 0 and 20 match the twenty members from eAIR to eFCR. This bound, the
				// setter's check and the enum must change together.
				return (ChargeTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 20);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// The enum ordinal indexes the schema facets directly, so eLSE2 (3) writes the
				// string in facets[3]. Invalid (-1), or any cast int of 20 or more, throws
				// IndexOutOfRangeException and leaves the node untouched.
				if ((int)value >= 0 && (int)value < 20) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value 
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the XML Schema instance namespace, naming ChargeType
			// with an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ChargeType", ""));
		}
	
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
		
			public override object Current
			{
				get
				{
					return new ChargeTypeType((XmlNode)InnerCurrent);
				}
			}
		}
		public enum EnumValues : int 
		{
			eAIR = 0,
			eBLK = 1,
			eBBK = 2,
			eLSE2 = 3,
			eULD = 4,
			eLQD = 5,
			eMAI = 6,
			eOBC = 7,
			eUNA = 8,
			eOTH = 9,
			eCHA = 10,
			eFTL = 11,
			eLTL = 12,
			eFER = 13,
			eCON = 14,
			eCOM = 15,
			eFCL = 16,
			eLCL = 17,
			eCLR = 18,
			eFCR = 19,
			/// <summary>
			/// At -1, Invalid sits outside the 0 to 19 range the setter accepts, so assigning it
			/// always throws.
			/// </summary>
			Invalid = -1
		}
	}

}
