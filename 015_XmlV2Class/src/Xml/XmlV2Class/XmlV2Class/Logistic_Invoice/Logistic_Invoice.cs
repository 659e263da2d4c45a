using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml;

namespace XmlV2Class.Logistic_Invoice 
{
	/// <summary>
	/// XML Schema element ISOStateType3 was created from this schema fragment:
	/// <xs:complexType name="ISOStateType">
	///   <xs:simpleContent>
	///     <xs:extension base="ISOStateType2">
	///       <xs:attribute ref="codeListAgencyID" use="optional" default="ISO"/>
	///       <xs:attribute ref="languageID" use="optional" default="EN"/>
	///     </xs:extension>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class ISOStateType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ISOStateType3]); }
		}

		public ISOStateType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, value);
			}
		}

	


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }

			public override object Current { 
				get { return new ISOStateType3((System.Xml.XmlNode)InnerCurrent); }
				}
		}
	}
	
	/// <summary>
	/// XML Schema element ISOStateType4 was created from this schema fragment:
	/// <xs:simpleType name="ISOStateType2">
	///   <xs:restriction base="stringType">
	///     <xs:minLength value="2"/>
	///     <xs:maxLength value="3"/>
	///     <xs:pattern value="([A-Z]{2,3})"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class ISOStateType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ISOStateType4]); }
		}

		public ISOStateType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// XML Schema element ISOCityType3 was created from this schema fragment:
	/// <xs:complexType name="ISOCityType">
	///   <xs:simpleContent>
	///     <xs:extension base="ISOCityType2">
	///       <xs:attribute ref="codeListAgencyID" use="optional" default="ISO"/>
	///       <xs:attribute ref="languageID" use="optional" default="EN"/>
	///     </xs:extension>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class ISOCityType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ISOCityType3]); }
		}

		public ISOCityType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, value);
			}
		}

	


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }

			public override object Current { 
				get { return new ISOCityType3((System.Xml.XmlNode)InnerCurrent); }
				}
		}
	}
	
	/// <summary>
	/// XML Schema element ISOCityType4 was created from this schema fragment:
	/// <xs:simpleType name="ISOCityType2">
	///   <xs:restriction base="stringType">
	///     <xs:maxLength value="30"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class ISOCityType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ISOCityType4]); }
		}

		public ISOCityType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// XML Schema element ZIPCodeType3 was created from this schema fragment:
	/// <xs:complexType name="ZIPCodeType">
	///   <xs:simpleContent>
	///     <xs:extension base="ZIPCodeType2">
	///       <xs:attribute name="cityISO_code" type="ISOCityCodeType" use="required"/>
	///       <xs:attribute ref="languageID" use="optional" default="EN"/>
	///       <xs:attribute ref="codeListAgencyID" use="optional" default="ISO"/>
	///     </xs:extension>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class ZIPCodeType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ZIPCodeType3]); }
		}

		public ZIPCodeType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, value);
			}
		}

	


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }

			public override object Current { 
				get { return new ZIPCodeType3((System.Xml.XmlNode)InnerCurrent); }
				}
		}
	}
	
	/// <summary>
	/// XML Schema element ZIPCodeType4 was created from this schema fragment:
	/// <xs:simpleType name="ZIPCodeType2">
	///   <xs:restriction base="stringType">
	///     <xs:minLength value="1"/>
	///     <xs:maxLength value="10"/>
	///     <xs:pattern value="([a-zA-Z0-9]{1,10})"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class ZIPCodeType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ZIPCodeType4]); }
		}

		public ZIPCodeType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// XML Schema element DefaultType was created from this schema fragment:
	/// <xs:complexType name="DefaultType">
	///   <xs:simpleContent>
	///     <xs:extension base="DefaultType2">
	///       <xs:attribute name="agencyID" type="AgencyCodeType" use="optional" default="US"/>
	///     </xs:extension>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class DefaultType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_DefaultType]); }
		}

		public DefaultType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public bool Value
		{
			get {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToBool(this.Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, value);
			}
		}

	


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }

			public override object Current { 
				get { return new DefaultType((System.Xml.XmlNode)InnerCurrent); }
				}
		}
	}
	
	/// <summary>
	/// XML Schema element DefaultType2 was created from this schema fragment:
	/// <xs:simpleType name="DefaultType2">
	///   <xs:restriction base="boolType">
	///     <xs:enumeration value="true"/>
	///     <xs:enumeration value="false"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class DefaultType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_DefaultType2]); }
		}

		public DefaultType2( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// XML Schema element LOCODEType was created from this schema fragment:
	/// <xs:simpleType name="LOCODEType">
	///   <xs:restriction base="stringType">
	///     <xs:pattern value="([a-zA-Z]{2})([a-zA-Z0-9]{3})"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class LOCODEType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_LOCODEType]); }
		}

		public LOCODEType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// XML Schema element IATACodeType was created from this schema fragment:
	/// <xs:simpleType name="IATACodeType">
	///   <xs:restriction base="stringType">
	///     <xs:minLength value="3"/>
	///     <xs:maxLength value="3"/>
	///     <xs:pattern value="[a-zA-Z]{3}"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class IATACodeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_IATACodeType]); }
		}

		public IATACodeType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// XML Schema element LogTextType was created from this schema fragment:
	/// <xs:complexType name="LogTextType">
	///   <xs:simpleContent>
	///     <xs:extension base="LogTextType2">
	///       <xs:attribute ref="languageID" use="optional" default="EN"/>
	///       <xs:attribute name="agencyCode" type="AgencyCodeType" use="optional" default="US"/>
	///     </xs:extension>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class LogTextType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_LogTextType]); }
		}

		public LogTextType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, value);
			}
		}

	


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }

			public override object Current { 
				get { return new LogTextType((System.Xml.XmlNode)InnerCurrent); }
				}
		}
	}
	
	/// <summary>
	/// XML Schema element LogTextType2 was created from this schema fragment:
	/// <xs:simpleType name="LogTextType2">
	///   <xs:restriction base="stringType">
	///     <xs:maxLength value="17"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class LogTextType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_LogTextType2]); }
		}

		public LogTextType2( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// XML Schema element PackageUseTypeType was created from this schema fragment:
	/// <xs:complexType name="PackageUseTypeType">
	///   <xs:simpleContent>
	///     <xs:extension base="PackageUseTypeType2">
	///       <xs:attribute ref="codeListAgencyID" use="optional" default="ISO"/>
	///       <xs:attribute ref="languageID" use="optional" default="EN"/>
	///     </xs:extension>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class PackageUseTypeType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eRESUABLE, // string value is "RESUABLE"
			eDISPOSABLE, // string value is "DISPOSABLE"
			Invalid = -1
		}

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_PackageUseTypeType]); }
		}

		public PackageUseTypeType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public EnumValues EnumerationValue
		{ 
			get
			{
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return (EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(m, Altova.Xml.XmlTreeOperations.CastToString(this.Node, m), 1, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				if ((int)value >= 0 && (int)value < 2) Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, m.DataType.facets[(int)value + 1].stringValue); else throw new IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, value);
			}
		}

	
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageUseType", ""  ));
		}



		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }

			public override object Current { 
				get { return new PackageUseTypeType((System.Xml.XmlNode)InnerCurrent); }
				}
		}
	}
	
	/// <summary>
	/// XML Schema element CapacityType was created from this schema fragment:
	/// <xs:complexType name="CapacityType">
	///   <xs:simpleContent>
	///     <xs:extension base="CapacityType2">
	///       <xs:attribute ref="codeListAgencyID" use="optional" default="ISO"/>
	///       <xs:attribute ref="languageID" use="optional" default="EN"/>
	///       <xs:attribute name="unit" type="unitType" use="required"/>
	///     </xs:extension>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class CapacityType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CapacityType]); }
		}

		public CapacityType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public decimal Value
		{
			get {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(this.Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, value);
			}
		}

	


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }

			public override object Current { 
				get { return new CapacityType((System.Xml.XmlNode)InnerCurrent); }
				}
		}
	}
	
	/// <summary>
	/// XML Schema element CapacityType2 was created from this schema fragment:
	/// <xs:simpleType name="CapacityType2">
	///   <xs:restriction base="decimalType">
	///     <xs:totalDigits value="30"/>
	///     <xs:fractionDigits value="13"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class CapacityType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CapacityType2]); }
		}

		public CapacityType2( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// XML Schema element ActiveType was created from this schema fragment:
	/// <xs:complexType name="ActiveType">
	///   <xs:simpleContent>
	///     <xs:extension base="ActiveType2">
	///       <xs:attribute name="agencyCode" type="AgencyCodeType" use="optional" default="US"/>
	///     </xs:extension>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class ActiveType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ActiveType]); }
		}

		public ActiveType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public bool Value
		{
			get {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToBool(this.Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, value);
			}
		}

	


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }

			public override object Current { 
				get { return new ActiveType((System.Xml.XmlNode)InnerCurrent); }
				}
		}
	}
	
	/// <summary>
	/// XML Schema element ActiveType2 was created from this schema fragment:
	/// <xs:simpleType name="ActiveType2">
	///   <xs:restriction base="boolType">
	///     <xs:enumeration value="true"/>
	///     <xs:enumeration value="false"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class ActiveType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_ActiveType2]); }
		}

		public ActiveType2( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// XML Schema element CompanyNumberType was created from this schema fragment:
	/// <xs:complexType name="CompanyNumberType">
	///   <xs:simpleContent>
	///     <xs:extension base="CompanyNumberType2">
	///       <xs:attribute name="agencyID" type="AgencyCodeType" use="optional" default="US"/>
	///     </xs:extension>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class CompanyNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CompanyNumberType]); }
		}

		public CompanyNumberType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, value);
			}
		}

	


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }

			public override object Current { 
				get { return new CompanyNumberType((System.Xml.XmlNode)InnerCurrent); }
				}
		}
	}
	
	/// <summary>
	/// XML Schema element CompanyNumberType2 was created from this schema fragment:
	/// <xs:simpleType name="CompanyNumberType2">
	///   <xs:restriction base="stringType">
	///     <xs:minLength value="1"/>
	///     <xs:maxLength value="30"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class CompanyNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CompanyNumberType2]); }
		}

		public CompanyNumberType2( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// XML Schema element CompanyPartNumberType was created from this schema fragment:
	/// <xs:complexType name="CompanyPartNumberType">
	///   <xs:simpleContent>
	///     <xs:extension base="CompanyPartNumberType2">
	///       <xs:attribute name="agencyID" type="AgencyCodeType" use="optional" default="US"/>
	///     </xs:extension>
	///   </xs:simpleContent>
	/// </xs:complexType>
	/// </summary>
	public class CompanyPartNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CompanyPartNumberType]); }
		}

		public CompanyPartNumberType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, m);
			}
			set {
				Altova.TypeInfo.MemberInfo m = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, m, value);
			}
		}

	


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }

			public override object Current { 
				get { return new CompanyPartNumberType((System.Xml.XmlNode)InnerCurrent); }
				}
		}
	}
	
	/// <summary>
	/// XML Schema element CompanyPartNumberType2 was created from this schema fragment:
	/// <xs:simpleType name="CompanyPartNumberType2">
	///   <xs:restriction base="stringType">
	///     <xs:minLength value="1"/>
	///     <xs:maxLength value="17"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class CompanyPartNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_CompanyPartNumberType2]); }
		}

		public CompanyPartNumberType2( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
	}
}
