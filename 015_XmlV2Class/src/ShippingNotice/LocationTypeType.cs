using System;
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	///<summary>Represents the LocationTypeType</summary>
	public class LocationTypeType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_LocationTypeType]); }
		}

		public LocationTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		///<summary>Enumerator for enumeration LocationTypeType</summary>
		public enum EnumValues {
			/// <summary> Represents the string "FOR"</summary>
			eFOR,
			/// <summary> Represents the string "COM"</summary>
			eCOM,
			/// <summary> Represents the string "WDC"</summary>
			eWDC,
			/// <summary> Represents the string "CBW"</summary>
			eCBW,
			/// <summary> Represents the string "MIX"</summary>
			eMIX,
			/// <summary> Represents the string "TCL"</summary>
			eTCL,
			/// <summary> Represents the string "CLI"</summary>
			eCLI,
			/// <summary> Represents the string "SUP"</summary>
			eSUP,
			/// <summary> Represents the string "CUS"</summary>
			eCUS,
			/// <summary>An invalid enum value</summary>
			Invalid = -1
		}

		/// <summary> Gets the EnumValues value for this instance of LocationTypeType</summary>
		public LocationTypeType.EnumValues EnumerationValue {
			get {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				return (LocationTypeType.EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 9);
			}
			set {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 9)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value+1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary> Gets or sets String value</summary>
		public string Value {
			get {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LocationType", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current {
				get {
					return new LocationTypeType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
