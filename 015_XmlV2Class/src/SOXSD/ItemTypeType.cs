/*
 * Wraps an XmlNode whose content is exposed as raw text through Value and as an EnumValues member
 * through EnumerationValue, with the enum position used as an index into the facets of the
 * member's data type. SetXsiType sets an xsi:type attribute naming ItemType, and Enumerator wraps
 * each node of an inner enumeration in a new ItemTypeType.
 */
using System;

namespace XmlV2Class.Sales_Order
{
	public class ItemTypeType : Altova.Xml.TypeBase
	{
		#region StaticInfo read-only property
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ItemTypeType]);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new ItemTypeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>
		/// eP is 0 and maps to facets[0], and eM is 1 and maps to facets[1]; reordering the members
		/// breaks both directions of the mapping.
		/// </summary>
		public enum EnumValues
		{
			eP,
			eM,
			
			Invalid = -1,
		}
		
		public ItemTypeType(System.Xml.XmlNode init) : base(init) {
					
			instantiateMembers();
					
		}
		
		private void instantiateMembers()
		{
		}
		
		public ItemTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Bounds 0 and 2 cover both members, and a -1 result casts to Invalid.
				return (ItemTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(_Member, Altova.Xml.XmlTreeOperations.CastToString (this.Node, _Member), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Accepts only eP and eM; Invalid (-1) or (EnumValues)2 throws
				// IndexOutOfRangeException.
				if (value >= 0 && value < (ItemTypeType.EnumValues) 2)
					Altova.Xml.XmlTreeOperations.SetValue(this.Node, _Member, _Member.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, _Member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _Member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, _Member, value);
			}
		}
		
		public void SetXsiType() {
			// Writes under the XML Schema instance namespace, with the qualified name ItemType in
			// the empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
		}
		
		
	} // ItemTypeType

} // namespace XmlV2Class.Sales_Order
