namespace XmlV2Class
{
	using Altova;
	using Altova.Types;
	namespace Sales_Invoice
	{

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class IncotermType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_IncotermType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public IncotermType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				eCFR =0,
				eCIF =1,
				eCIP =2,
				eCOL =3,
				eCPT =4,
				eDAF =5,
				eDAP =6,
				eDAT =7,
				eDDP =8,
				eDDU =9,
				eDEQ =10,
				eDES =11,
				eEXW =12,
				eFAS =13,
				eFCA =14,
				eFOB =15,
				eN_A =16,
				ePPA =17,
				ePPD =18,
				Invalid = -1,
			}

			public EnumValues EnumerationValue
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					return (EnumValues) GetEnumerationIndex(memberInfo,  Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 0, 19);
				}
				set
{var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					if (value >= 0 && value < (EnumValues)19)
						Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
					else
					throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// IncotermType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}

		/// <summary>
		/// Sets the value of the xsi:type attribute to the element name.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
		}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new IncotermType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class CustomCodeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CustomCodeType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public CustomCodeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class CorporateNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CorporateNumberType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public CorporateNumberType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// CorporateNumberType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new CorporateNumberType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class CorporateNumberType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CorporateNumberType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public CorporateNumberType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class CompanyNameType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyNameType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public CompanyNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// CompanyNameType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new CompanyNameType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class CompanyNameType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_CompanyNameType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public CompanyNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class AddressType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_AddressType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public AddressType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// AddressType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new AddressType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class AddressType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_AddressType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public AddressType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class ISOCountryType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ISOCountryType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public ISOCountryType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// ISOCountryType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new ISOCountryType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class ISOCountryType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ISOCountryType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public ISOCountryType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class ISOStateType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ISOStateType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public ISOStateType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// ISOStateType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new ISOStateType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class ISOStateType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ISOStateType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public ISOStateType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class ISOCityType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ISOCityType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public ISOCityType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// ISOCityType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new ISOCityType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class ISOCityType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ISOCityType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public ISOCityType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class ZIPCodeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ZIPCodeType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public ZIPCodeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// ZIPCodeType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new ZIPCodeType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class ZIPCodeType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ZIPCodeType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public ZIPCodeType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class PhoneNumber1Type : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PhoneNumber1Type]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public PhoneNumber1Type(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// PhoneNumber1Type node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new PhoneNumber1Type((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class PhoneNumber1Type2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PhoneNumber1Type2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public PhoneNumber1Type2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class PhoneNumber2Type : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PhoneNumber2Type]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public PhoneNumber2Type(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// PhoneNumber2Type node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new PhoneNumber2Type((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class PhoneNumber2Type2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_PhoneNumber2Type2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public PhoneNumber2Type2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class FaxType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_FaxType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public FaxType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// FaxType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new FaxType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class FaxType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_FaxType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public FaxType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class TaxidType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_TaxidType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public TaxidType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// TaxidType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new TaxidType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class TaxidType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_TaxidType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public TaxidType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class UrlType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_UrlType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public UrlType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// UrlType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new UrlType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class UrlType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_UrlType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public UrlType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class UrllogoType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_UrllogoType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public UrllogoType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// UrllogoType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new UrllogoType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class UrllogoType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_UrllogoType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public UrllogoType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class eMailType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_eMailType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public eMailType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// eMailType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new eMailType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class eMailType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_eMailType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public eMailType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// An element declaration.
		/// </summary>
		public class ContactNameType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ContactNameType]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public ContactNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gets the value of the <see cref="Value"/> property.
			/// </summary>
			/// <returns>The value of the node.</returns>
			/// <example>
			/// C#:
			/// <code><![CDATA[
			/// ContactNameType node = ...;
			/// string val = node.Value;
			/// ]]></code>
			/// </example>
			public string Value
			{
				get
				{
					var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
				}
				set
				{
var memberInfo=Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
				}
			}
			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new ContactNameType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		}

		/// <summary>
		/// A simple type declaration.
		/// </summary>
		public class ContactNameType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns meta data about the current element.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ContactNameType2]); }
			}

			/// <summary>
			/// Initializes a new instance of this class using an <see cref="System.Xml.XmlNode"/>.
			/// </summary>
            /// <param name="init">The instance of <see cref="System.Xml.XmlNode"/> based on which the object has to be initialized.</param>
			public ContactNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}
	}
}
