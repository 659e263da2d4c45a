using System;
using System.Collections.Generic;
using Altova.Xml;

namespace XmlV2Class.Quotation_Item
{
	///<summary>Definition of PhoneNumber2Type complex type.</summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new PhoneNumber2Type((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_PhoneNumber2Type]);
			}
		}

		public PhoneNumber2Type(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_PhoneNumber2Type2]);
			}
		}

		public PhoneNumber2Type2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of FaxType complex type.</summary>
	public class FaxType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new FaxType((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_FaxType]);
			}
		}

		public FaxType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class FaxType2 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_FaxType2]);
			}
		}

		public FaxType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of TaxidType complex type.</summary>
	public class TaxidType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new TaxidType((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TaxidType]);
			}
		}

		public TaxidType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class TaxidType2 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TaxidType2]);
			}
		}

		public TaxidType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of UrlType complex type.</summary>
	public class UrlType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new UrlType((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_UrlType]);
			}
		}

		public UrlType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class UrlType2 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_UrlType2]);
			}
		}

		public UrlType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of UrllogoType complex type.</summary>
	public class UrllogoType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new UrllogoType((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_UrllogoType]);
			}
		}

		public UrllogoType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class UrllogoType2 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_UrllogoType2]);
			}
		}

		public UrllogoType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of eMailType complex type.</summary>
	public class eMailType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new eMailType((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_eMailType]);
			}
		}

		public eMailType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class eMailType2 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_eMailType2]);
			}
		}

		public eMailType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of ContactNameType complex type.</summary>
	public class ContactNameType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ContactNameType((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ContactNameType]);
			}
		}

		public ContactNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class ContactNameType2 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ContactNameType2]);
			}
		}

		public ContactNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of TypeEntityType complex type.</summary>
	///<remarks>
 /// <pre>This complex type's content only permits a value from the following list:
 /// 
        	///   - "eCUSTOM_BROKER"
        	///   - "eWAREHOUSE"
        	///   - "eSUPPLIER"
        	///   - "eCUSTOMER"
        	///   - "eCOMPANY"
        	///   - "eINSURANCE_COMPANY"
        	///   - "eCARRIER"
        	///</pre>
	///</remarks>
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new TypeEntityType((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}

		public TypeEntityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>An enumerated constant that can be tested against the value of the node.</summary>
		public enum EnumValues
		{
			Invalid = -1,
			eCUSTOM_BROKER,  // = "eCUSTOM_BROKER"
			eWAREHOUSE,  // = "eWAREHOUSE"
			eSUPPLIER,  // = "eSUPPLIER"
			eCUSTOMER,  // = "eCUSTOMER"
			eCOMPANY,  // = "eCOMPANY"
			eINSURANCE_COMPANY,  // = "eINSURANCE_COMPANY"
			eCARRIER,  // = "eCARRIER"
		}

		///<summary>Gets or sets the enumerated value of the XML node.</summary>
		public TypeEntityType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return (TypeEntityType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(memberInfo_, Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_), 1, 7);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				if (value >= TypeEntityType.EnumValues.eCUSTOM_BROKER && value <= TypeEntityType.EnumValues.eCARRIER)
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, memberInfo_.DataType.facets[(int)value + 1].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}

		/// <summary>
		/// Attribute (from uri 'http://www.w3.org/2001/XMLSchema-instance') 'type'.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity", ""));
		}
	}

	///<summary>Definition of ShortNameType complex type.</summary>
	public class ShortNameType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ShortNameType((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ShortNameType]);
			}
		}

		public ShortNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class ShortNameType2 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ShortNameType2]);
			}
		}

		public ShortNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of CompanyKindType complex type.</summary>
	///<remarks>
 /// <pre>This complex type's content only permits a value from the following list:
 /// 
        	///   - "ePRODUCER"
        	///   - "eSERVICES"
        	///   - "eTRADER"
        	///   - "eTRADER / PRODUCER"
        	///</pre>
	///</remarks>
	public class CompanyKindType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CompanyKindType((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CompanyKindType]);
			}
		}

		public CompanyKindType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>An enumerated constant that can be tested against the value of the node.</summary>
		public enum EnumValues
		{
			Invalid = -1,
			ePRODUCER,  // = "ePRODUCER"
			eSERVICES,  // = "eSERVICES"
			eTRADER,  // = "eTRADER"
			eTRADER___PRODUCER,  // = "eTRADER / PRODUCER"
		}

		///<summary>Gets or sets the enumerated value of the XML node.</summary>
		public CompanyKindType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return (CompanyKindType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(memberInfo_, Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_), 1, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				if (value >= CompanyKindType.EnumValues.ePRODUCER && value <= CompanyKindType.EnumValues.eTRADER___PRODUCER)
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, memberInfo_.DataType.facets[(int)value + 1].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}

		/// <summary>
		/// Attribute (from uri 'http://www.w3.org/2001/XMLSchema-instance') 'type'.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind", ""));
		}
	}

	///<summary>Definition of DescriptionType complex type.</summary>
	public class DescriptionType : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new DescriptionType((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_DescriptionType]);
			}
		}

		public DescriptionType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class DescriptionType2 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_DescriptionType2]);
			}
		}

		public DescriptionType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of AddressType3 complex type.</summary>
	public class AddressType3 : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new AddressType3((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_AddressType3]);
			}
		}

		public AddressType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class AddressType4 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_AddressType4]);
			}
		}

		public AddressType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of ISOCountryType3 complex type.</summary>
	public class ISOCountryType3 : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ISOCountryType3((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOCountryType3]);
			}
		}

		public ISOCountryType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class ISOCountryType4 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOCountryType4]);
			}
		}

		public ISOCountryType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of ISOStateType3 complex type.</summary>
	public class ISOStateType3 : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ISOStateType3((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOStateType3]);
			}
		}

		public ISOStateType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class ISOStateType4 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOStateType4]);
			}
		}

		public ISOStateType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of ISOCityType3 complex type.</summary>
	public class ISOCityType3 : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ISOCityType3((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOCityType3]);
			}
		}

		public ISOCityType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class ISOCityType4 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOCityType4]);
			}
		}

		public ISOCityType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
	///<summary>Definition of ZIPCodeType3 complex type.</summary>
	public class ZIPCodeType3 : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ZIPCodeType3((System.Xml.XmlNode)InnerCurrent); } }
		}

		///<summary>Returns information about the structure of this type, including any members and attributes.</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ZIPCodeType3]);
			}
		}

		public ZIPCodeType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}

		///<summary>Gets or sets the value as string.</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(this.Node, memberInfo_);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo_ = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(this.Node, memberInfo_, value);
			}
		}
	}

	public class ZIPCodeType4 : Altova.Xml.TypeBase
	{
		///<summary>Returns information about the structure of this type.</summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ZIPCodeType4]);
			}
		}

		public ZIPCodeType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		///<summary>Initializes all properties and local elements.</summary>
		private void instantiateMembers()
		{
		}
	}
}
