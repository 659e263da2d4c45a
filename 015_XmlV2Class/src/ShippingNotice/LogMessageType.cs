using System;
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	///<summary>Represents the LogMessageType</summary>
	public class LogMessageType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_LogMessageType]); }
		}

		public LogMessageType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


		///<summary>Enumerator for enumeration LogMessageType</summary>
		public enum EnumValues {
			/// <summary> Represents the string "ERROR"</summary>
			eERROR,
			/// <summary> Represents the string "OK"</summary>
			eOK,
			/// <summary> Represents the string "USER PASSWORD NOT AUTHORIZED"</summary>
			eUSER_PASSWORD_NOT_AUTHORIZED,
			/// <summary> Represents the string "XML NOT VALID"</summary>
			eXML_NOT_VALID,
			/// <summary>An invalid enum value</summary>
			Invalid = -1
		}

		/// <summary> Gets the EnumValues value for this instance of LogMessageType</summary>
		public LogMessageType.EnumValues EnumerationValue {
			get {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return (LogMessageType.EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 4);
			}
			set {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 4)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary> Gets or sets String value</summary>
		public string Value {
			get {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LogMessage", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current {
				get {
					return new LogMessageType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
