using System;
using System.Collections;
using System.Collections.Generic;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.PartUnitMeasureConversion
{
	/// <summary>
	/// Represents the global element TransportType
	/// </summary>
	public class TransportTypeType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_TransportTypeType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public TransportTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Enumeration values for simple type TransportTypeType
		/// </summary>
		public enum EnumValues
		{
            /// <summary>
            /// 'AIR'
            /// </summary>
            eAIR,
            /// <summary>
            /// 'SEA'
            /// </summary>
            eSEA,
            /// <summary>
            /// 'TRUCK'
            /// </summary>
            eTRUCK,
            /// <summary>
            /// 'RAILROADER'
            /// </summary>
            eRAILROADER,
            /// <summary>
            /// 'RAILROADER_DBLR'
            /// </summary>
            eRAILROADER_DBLR,
            /// <summary>
            /// 'OTHERS'
            /// </summary>
            eOTHERS,
            /// <summary>
            /// 'MAIL'
            /// </summary>
            eMAIL,
            /// <summary>
            /// 'MULTIMODAL'
            /// </summary>
            eMULTIMODAL,
            /// <summary>
            /// 'WAGON_RAILROADER'
            /// </summary>
            eWAGON_RAILROADER,
            /// <summary>
            /// 'PIPE'
            /// </summary>
            ePIPE,
            /// <summary>
            /// 'CABLES'
            /// </summary>
            eCABLES,
            /// <summary>
            /// 'PIPELINES'
            /// </summary>
            ePIPELINES,
            /// <summary>
            /// 'UNDECLARED'
            /// </summary>
            eUNDECLARED,
            /// <summary>
            /// An unknown enumeration value
            /// </summary>
            Invalid = -1
		};

		/// <summary>
		/// Enumeration value
		/// </summary>
		public TransportTypeType.EnumValues EnumerationValue
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return (TransportTypeType.EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 13);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				if(value >= 0 && value < (TransportTypeType.EnumValues) 13)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Inserts the xsi:type attribute
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ("TransportType", ""));
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new TransportTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element CorporateNumber
	/// </summary>
	public class CorporateNumberType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CorporateNumberType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public CorporateNumberType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new CorporateNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element CorporateNumber2
	/// </summary>
	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CorporateNumberType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public CorporateNumberType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element CompanyName
	/// </summary>
	public class CompanyNameType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyNameType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public CompanyNameType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new CompanyNameType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element CompanyName2
	/// </summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyNameType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public CompanyNameType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element Address
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_AddressType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public AddressType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new AddressType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element Address2
	/// </summary>
	public class AddressType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_AddressType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public AddressType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element ISOCountry
	/// </summary>
	public class ISOCountryType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ISOCountryType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public ISOCountryType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new ISOCountryType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element ISOCountry2
	/// </summary>
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ISOCountryType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public ISOCountryType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element ISOState
	/// </summary>
	public class ISOStateType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ISOStateType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public ISOStateType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new ISOStateType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element ISOState2
	/// </summary>
	public class ISOStateType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ISOStateType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public ISOStateType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element ISOCity
	/// </summary>
	public class ISOCityType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ISOCityType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public ISOCityType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new ISOCityType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element ISOCity2
	/// </summary>
	public class ISOCityType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ISOCityType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public ISOCityType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element ZIPCode
	/// </summary>
	public class ZIPCodeType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ZIPCodeType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public ZIPCodeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new ZIPCodeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element ZIPCode2
	/// </summary>
	public class ZIPCodeType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ZIPCodeType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public ZIPCodeType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element PhoneNumber1
	/// </summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_PhoneNumber1Type]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public PhoneNumber1Type(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new PhoneNumber1Type((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element PhoneNumber12
	/// </summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_PhoneNumber1Type2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public PhoneNumber1Type2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element PhoneNumber2
	/// </summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_PhoneNumber2Type]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public PhoneNumber2Type(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new PhoneNumber2Type((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element PhoneNumber22
	/// </summary>
	public class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_PhoneNumber2Type2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public PhoneNumber2Type2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element Fax
	/// </summary>
	public class FaxType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_FaxType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public FaxType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new FaxType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element Fax2
	/// </summary>
	public class FaxType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_FaxType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public FaxType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element Taxid
	/// </summary>
	public class TaxidType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_TaxidType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public TaxidType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new TaxidType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element Taxid2
	/// </summary>
	public class TaxidType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_TaxidType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public TaxidType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element Url
	/// </summary>
	public class UrlType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_UrlType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public UrlType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new UrlType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element Url2
	/// </summary>
	public class UrlType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_UrlType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public UrlType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element Urllogo
	/// </summary>
	public class UrllogoType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_UrllogoType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public UrllogoType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new UrllogoType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element Urllogo2
	/// </summary>
	public class UrllogoType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_UrllogoType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public UrllogoType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element eMail
	/// </summary>
	public class eMailType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_eMailType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public eMailType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new eMailType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Represents the global element eMail2
	/// </summary>
	public class eMailType2 : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the simple type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_eMailType2]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public eMailType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Represents the global element ContactName
	/// </summary>
	public class ContactNameType : Altova.Xml.TypeBase
	{
		#region Static members
		/// <summary>
		/// Retrieves the complex type's static meta information
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ContactNameType]); }
		}
		#endregion

		/// <summary>
		/// Wraps existing DOM node, if available.
		/// </summary>
		public ContactNameType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Gets or sets the string value of the node.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) 
			{
			}
			public override object Current
			{
				get
				{
					return new ContactNameType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

}
