/*
 * Wraps an XmlNode holding one of six coded strings. Value gives the raw text, and
 * EnumerationValue gives an EnumValues member. Both use one unnamed binder member, so a write
 * through either is seen by both. SetXsiType tags the node with xsi:type RouteType, and the nested
 * Enumerator wraps each node of an inner sequence.
 */
using Altova.Xml;
using Altova.TypeInfo;
using System.Collections;
using System.Xml;

namespace XmlV2Class.GoodsTransferProof
{
	public class RouteTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_RouteTypeType]);
			}
		}
		
		public RouteTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers() 
		{
		}
		
		public RouteTypeType.EnumValues EnumerationValue
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// The bounds 0 and 6 span the six members from eDTD to ePDTD. They must match the
				// setter's check and the enum whenever either changes.
				return (RouteTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// The ordinal indexes the facet list, so ePTP (3) writes the text of facets[3].
				// Invalid (-1), or a cast int of 6 or above, throws IndexOutOfRangeException and
				// leaves the node as it was.
				if ((int)value >= 0 && (int)value < 6) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value 
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
		public void SetXsiType()
		{
			// Writes RouteType as the node's xsi:type in the XML Schema instance namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RouteType", ""));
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
					return new RouteTypeType((XmlNode)InnerCurrent);
				}
			}
		}
		public enum EnumValues : int 
		{
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			/// <summary>
			/// At -1, Invalid falls below the setter's lower bound of 0, so assigning it always
			/// throws.
			/// </summary>
			Invalid = -1
		}
	}

}
