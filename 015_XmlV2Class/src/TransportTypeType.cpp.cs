/*
 * Wraps an XML node of the transport-type schema type, whose text is limited to a fixed set of
 * codes mirrored by EnumValues. EnumerationValue converts between the stored string and an enum
 * index through the facet list of the binder's member entry. Value reads and writes the raw
 * string, and SetXsiType gives the node an explicit xsi:type.
 */
namespace XmlV2Class.Sales_Order_Item {
	using global::System;
	using global::System.Xml;
	using global::System.Collections;
	using global::Altova.Types;
	using global::Altova.Xml;
	using global::Altova.TypeInfo;
	
	public class TransportTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType ( Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TransportTypeType]);
			}
		}	
		public TransportTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues {
			eAIR  =  0,
			eSEA  =  1,
			eTRUCK  =  2,
			eRAILROADER  =  3,
			eRAILROADER_DBLR  =  4,
			eOTHERS  =  5,
			eMAIL  =  6,
			eMULTIMODAL  =  7,
			eWAGON_RAILROADER  =  8,
			ePIPE  =  9,
			eCABLES  =  10,
			ePIPELINES  =  11,
			eUNDECLARED  =  12,
			Invalid = -1
		}
		public EnumValues EnumerationValue
		{
			get {
				MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// The facet offset 0 and count 13 match the setter, which indexes facets[value]
				// directly, so enum index 0 pairs with facet 0.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 13);
			}
			set {
				MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Accepts 0 to 12 only. For example, eTRUCK (2) writes facets[2].stringValue,
				// while Invalid (-1) or any value of 13 and above throws IndexOutOfRangeException.
				if ((int) value >= 0 && (int) value < 13) XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new IndexOutOfRangeException();
			}		
		}
		public String Value
		{
			get {
				MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node,mi);
			}
			set {
				MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base (inner) {}
			
			public override object Current {
				get {
					return new TransportTypeType((XmlNode) InnerCurrent);
				}
			}
		}
		public void SetXsiType() 
		{
			// Sets xsi:type in the XML Schema instance namespace to the unqualified name
			// TransportType, which differs from this class's own name.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TransportType", ""));
		}
	}
}
