/*
 * Wraps an XmlNode holding one of four coded strings. Value exposes it as raw text, and
 * EnumerationValue exposes it as an EnumValues member. Both share one unnamed binder member, so
 * writing either changes what the other reads. SetXsiType tags the node with xsi:type UsageType,
 * and the nested Enumerator wraps each node of an inner sequence as a UsageTypeType.
 */
using Altova.Xml;
using Altova.TypeInfo;
using System.Collections;
using System.Xml;

namespace XmlV2Class.GoodsTransferProof
{
	public class UsageTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_UsageTypeType]);
			}
		}
		
		public UsageTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers() 
		{
		}
		
		public UsageTypeType.EnumValues EnumerationValue
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				// The bounds 0 and 4 cover eDISTANCE through eCHARTER. They must stay in step with
				// the setter's check and the enum's member count.
				return (UsageTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 4);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				// The ordinal selects the facet string, so eFULL_EQUIPMENT (2) writes the text of
				// facets[2]. Any value outside 0 to 3, including Invalid, throws
				// IndexOutOfRangeException without changing the node.
				if ((int)value >= 0 && (int)value < 4) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value 
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
		public void SetXsiType()
		{
			// Sets the node's xsi:type to UsageType in the schema-instance namespace, with no
			// namespace on the name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("UsageType", ""));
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
					return new UsageTypeType((XmlNode)InnerCurrent);
				}
			}
		}
		public enum EnumValues : int 
		{
			eDISTANCE = 0,
			eWEIGHT = 1,
			eFULL_EQUIPMENT = 2,
			eCHARTER = 3,
			/// <summary>
			/// Invalid (-1) is below the setter's lower bound, so it can never be assigned through
			/// EnumerationValue.
			/// </summary>
			Invalid = -1
		}
	}

}
