using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Altova.Xml;

namespace XmlV2Class.Payment_Term
{

	#region LogTextType Class

	/// <summary>
	/// Information about the LogTextType XML Schema type.
	/// </summary>
	public class LogTextType : Altova.Xml.TypeBase
	{
		#region Static functions
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_LogTextType]); }
		}
		#endregion

		#region Constructor
		public LogTextType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		#region Members
		private void instantiateMembers()
		{
		}
		#endregion

		#region Property Text

		/// <summary>
		/// Get or set the element value. The value is an XML Schema xs:string. 
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion

		#region enumerator

		/// <summary>
		/// Supports simple iteration over a XML Schema list of altova:LogTextType types values.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					return new LogTextType((XmlNode) this.InnerCurrent);
				}
			}
		}
		#endregion
	}

	#endregion




	#region LogTextType2 Class

	/// <summary>
	/// Information about the LogTextType2 XML Schema type.
	/// </summary>
	public class LogTextType2 : Altova.Xml.TypeBase
	{
		#region Static functions
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_LogTextType2]); }
		}
		#endregion

		#region Constructor
		public LogTextType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		#region Members
		private void instantiateMembers()
		{
		}
		#endregion

	}

	#endregion




	#region LogMessageType Class

	/// <summary>
	/// Information about the LogMessageType XML Schema type.
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase
	{
		#region Static functions
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_LogMessageType]); }
		}
		#endregion

		#region Constructor
		public LogMessageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		#region Members
		private void instantiateMembers()
		{
		}
		#endregion

		#region Property Text
		public enum EnumValues
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			Invalid = -1,
		}

		/// <summary>
		/// Get or set the element value. The value is an XML Schema xs:string. 
		/// </summary>
		public LogMessageType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return (EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 1, (int) EnumValues.eXML_NOT_VALID + 1);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				if ((int) value >= 0 && (int) value <= (int) EnumValues.eXML_NOT_VALID)
					XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int) (value) + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		#endregion
		#region Property Text

		/// <summary>
		/// Get or set the element value. The value is an XML Schema xs:string. 
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Payment_Term_TypeInfo.binder.Members[Payment_Term_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		#endregion

		#region SetXsiTypeMethod

		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance",	new XmlQualifiedName("LogMessage", ""));
		}
		#endregion

		#region enumerator

		/// <summary>
		/// Supports simple iteration over a XML Schema list of altova:LogMessageType types values.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					return new LogMessageType((XmlNode) this.InnerCurrent);
				}
			}
		}
		#endregion
	}

	#endregion

}
