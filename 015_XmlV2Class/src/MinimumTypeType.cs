/*
 * Wraps an XmlNode holding one of two coded strings. It offers the raw text through Value and an
 * EnumValues view through EnumerationValue. Both share one unnamed binder member, so they never
 * disagree. SetXsiType writes xsi:type MinimumType onto the node, and the nested Enumerator wraps
 * each node of an inner sequence as a MinimumTypeType.
 */
using Altova.Xml;
using Altova.TypeInfo;
using System.Collections;
using System.Xml;

namespace XmlV2Class.GoodsTransferProof
{
	public class MinimumTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo 
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_MinimumTypeType]);
			}
		}
		
		public MinimumTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers() 
		{
		}
		
		public MinimumTypeType.EnumValues EnumerationValue
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				// The bounds 0 and 2 cover eUM and eCOST only. They must move together with the
				// setter's check and the enum.
				return (MinimumTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				// The ordinal picks the facet whose string is stored, so eCOST (1) writes the text
				// of facets[1]. Anything outside 0 and 1, such as Invalid (-1), throws
				// IndexOutOfRangeException and the node keeps its old text.
				if ((int)value >= 0 && (int)value < 2) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value 
		{
			get
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
		public void SetXsiType()
		{
			// Sets the xsi:type attribute to MinimumType, with an empty namespace on the qualified
			// name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MinimumType", ""));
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
					return new MinimumTypeType((XmlNode)InnerCurrent);
				}
			}
		}
		public enum EnumValues : int 
		{
			eUM = 0,
			eCOST = 1,
			/// <summary>
			/// Invalid lies outside the setter's accepted range, so it can be read from an
			/// EnumValues variable but never written back.
			/// </summary>
			Invalid = -1
		}
	}

}
