/*
 * Wraps an XmlNode holding a string restricted to two allowed values, offering raw string access
 * through Value and a typed view through EnumerationValue. The enum view uses enum positions
 * directly as indexes into the member's facet list, so enum order and facet order must agree.
 * SetXsiType stamps the node with an explicit xsi:type, and the nested enumerator wraps each node
 * of an inner sequence.
 */
using System;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public class ItemTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ItemTypeType]);
			}
		}
		#region Constructors
		public ItemTypeType(XmlNode init) : base(init) { instantiateMembers(); }
		#endregion // Constructors
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Members take implicit values eP = 0 and eM = 1, which the setter uses as facet indexes;
		/// Invalid is -1 and lies outside the accepted range.
		/// </summary>
		public enum EnumValues {
			eP,
			eM,
			Invalid = -1	        
		}
		
		public EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// The bounds 0 and 2 cover the two real members; they must be updated together
				// with the enum and the setter's check if a value is added.
				return (EnumValues) TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// For example eM (1) passes and writes facets[1].stringValue, while Invalid (-1)
				// or any integer cast to the enum outside 0 to 1 throws IndexOutOfRangeException
				// before SetValue runs, so the node is not written.
				if ((int) value >= 0 && (int) value < 2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) (value)].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		public void SetXsiType()
		{
			// The qualified name uses an empty namespace, so the stamped type name is unqualified.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ItemType", ""));
		}

		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			#region Constructors
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			#endregion // Constructors
			
			public override object Current
			{
				get
				{
					return new ItemTypeType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
