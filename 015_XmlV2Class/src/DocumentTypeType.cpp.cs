/*
 * Wraps an XML node of the document-type schema type, whose text is limited to a fixed set of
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
	
	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType ( Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_DocumentTypeType]);
			}
		}	
		public DocumentTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues {
			ePQU  =  0,
			eLPO  =  1,
			ePOR  =  2,
			ePRE  =  3,
			eMMI  =  4,
			ePIN  =  5,
			eTDO  =  6,
			eCRE  =  7,
			eYRE  =  8,
			eWRE  =  9,
			eLBI  =  10,
			eGALDARIO  =  11,
			eCOR  =  12,
			eSOR  =  13,
			eSEI  =  14,
			eSER  =  15,
			Invalid = -1
		}
		public EnumValues EnumerationValue
		{
			get {
				MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// The facet offset 1 and count 16 passed here match the setter, which reads
				// facets[value + 1], so enum index 0 pairs with facet 1.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 16);
			}
			set {
				MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Only indexes 0 to 15 are written. For example, ePOR (2) stores
				// facets[3].stringValue, while Invalid (-1) or any cast value of 16 or more throws
				// IndexOutOfRangeException.
				if ((int) value >= 0 && (int) value < 16) XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else throw new IndexOutOfRangeException();
			}		
		}
		public String Value
		{
			get {
				MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node,mi);
			}
			set {
				MemberInfo mi = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base (inner) {}
			
			public override object Current {
				get {
					return new DocumentTypeType((XmlNode) InnerCurrent);
				}
			}
		}
		public void SetXsiType() 
		{
			// Sets xsi:type in the XML Schema instance namespace to the unqualified name
			// DocumentType.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("DocumentType", ""));
		}
	}
}
