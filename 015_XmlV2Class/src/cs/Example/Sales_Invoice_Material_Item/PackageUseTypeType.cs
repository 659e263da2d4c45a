/*
 * Wraps an XML node whose single unnamed member holds one of two enumerated strings, readable
 * either as text through Value or as EnumValues through EnumerationValue. Both paths use
 * XmlTreeOperations with metadata from the Sales_Invoice_Material_Item_TypeInfo binder. SetXsiType
 * stamps the node with an explicit schema type, and the nested Enumerator wraps each node from an
 * inner enumerator.
 */
using Altova.Types;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public class PackageUseTypeType : Altova.Xml.TypeBase {
		public enum EnumValues
		{
			Invalid = -1,
			/// <summary>
			/// Each ordinal from 0 up is used directly as an index into the member's facet list, so
			/// this order must match the facet order.
			/// </summary>
			eREUSABLE = 0,
			eDISPOSABLE = 1,
		}

		public new void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace naming
			// PackageUseType with an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageUseType",""));
		}

		private void instantiateMembers()
		{
		}

		public PackageUseTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_PackageUseTypeType]); }
		}
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// The member's string value is passed to GetEnumerationIndex with bounds 0 and 2,
				// framing the two defined values, and the returned index is cast to EnumValues.
				return (EnumValues)GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Only ordinals 0 and 1 pass; for example eDISPOSABLE writes
				// facets[1].stringValue, while Invalid (-1) or any cast integer such as 5 throws
				// IndexOutOfRangeException.
				if ((int)value >= (int)EnumValues.eREUSABLE && (int)value <= (int)EnumValues.eDISPOSABLE)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Returns the raw text, which may be any string, not only a listed facet.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal new class Enumerator : EnumeratorBase, System.Collections.IEnumerator
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current 
			{
				get
				{
					// The cast to XmlNode throws InvalidCastException if the inner enumerator
					// yields any other object.
					return new PackageUseTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
