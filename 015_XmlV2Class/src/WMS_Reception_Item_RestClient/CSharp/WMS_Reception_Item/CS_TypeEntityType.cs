/*
 * Wraps an XML node whose text is limited to a fixed set, readable as raw text through Value or as
 * an EnumValues member through EnumerationValue. Both properties use the same binder member entry
 * on Node, so a write through one shows through the other. SetXsiType stamps an explicit schema
 * type on the node.
 */
using System;
using System.Collections;
using System.Xml;
using Altova;
using Altova.Xml;
using Altova.Zip;
using Altova.Net;
using Altova.TypeInfo;

namespace XmlV2Class.WMS_Reception_Item
{
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		#region Static Members
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_TypeEntityType]);}
		}
		#endregion
		#region Construction
		public TypeEntityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		#endregion // Construction
		/// <summary>
		/// Declaration order matters: each member's number plus one is the index of its string in
		/// the data type's facet list.
		/// </summary>
		public enum EnumValues
		{
			eCUSTOM_BROKER,
			eWAREHOUSE,
			eSUPPLIER,
			eCUSTOMER,
			eCOMPANY,
			eINSURANCE_COMPANY,
			eCARRIER,
			Invalid = -1,
		};
		public TypeEntityType.EnumValues EnumerationValue {
			get
			{
				MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// The arguments 1 and 7 match the setter's +1 facet shift and its upper bound of
				// 7.
				return (TypeEntityType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 7);
			}
			set
			{
				MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Only 0 to 6 are written: eCUSTOMER (3) writes facets[4].stringValue, while
				// Invalid (-1) or any cast value outside the range throws IndexOutOfRangeException
				// before Node is touched.
				if ((int)value >= 0 && (int)value < 7)
					XmlTreeOperations.SetValue(
						Node,
						mi,
						mi.DataType.facets[(int)value+1].stringValue
					);
				else
					throw new IndexOutOfRangeException();
			}
		}
		public string Value 
		{
			get { 
				MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				MemberInfo mi = WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		public void SetXsiType()
		{
			// Sets an xsi:type attribute in the XML Schema instance namespace to TypeEntity with
			// an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new XmlQualifiedName("TypeEntity", "")
			);
		}
		#region Enumerator
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public object Current
			{
				get {return new TypeEntityType((XmlNode)InnerCurrent);}
			}
		}
		#endregion //Enumerator
	}
}
