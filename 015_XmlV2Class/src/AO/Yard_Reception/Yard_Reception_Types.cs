using System;
using Altova.Types;
using System.Collections;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Yard_Reception
{
	// ************************************************************
	// TaxidType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="TaxidType">.
	/// </summary>
	public class TaxidType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_TaxidType]); }
		}

		public TaxidType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="TaxidType">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_TaxidType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_TaxidType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_TaxidType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_TaxidType_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="TaxidType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new TaxidType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// TaxidType2
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="TaxidType2">.
	/// </summary>
	public class TaxidType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_TaxidType2]); }
		}

		public TaxidType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// UrlType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="UrlType">.
	/// </summary>
	public class UrlType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_UrlType]); }
		}

		public UrlType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="UrlType">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_UrlType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_UrlType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_UrlType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_UrlType_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="UrlType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new UrlType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// UrlType2
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="UrlType2">.
	/// </summary>
	public class UrlType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_UrlType2]); }
		}

		public UrlType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// UrllogoType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="UrllogoType">.
	/// </summary>
	public class UrllogoType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_UrllogoType]); }
		}

		public UrllogoType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="UrllogoType">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_UrllogoType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_UrllogoType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_UrllogoType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_UrllogoType_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="UrllogoType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new UrllogoType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// UrllogoType2
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="UrllogoType2">.
	/// </summary>
	public class UrllogoType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_UrllogoType2]); }
		}

		public UrllogoType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// eMailType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="eMailType">.
	/// </summary>
	public class eMailType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_eMailType]); }
		}

		public eMailType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="eMailType">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_eMailType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_eMailType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_eMailType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_eMailType_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="eMailType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new eMailType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// eMailType2
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="eMailType2">.
	/// </summary>
	public class eMailType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_eMailType2]); }
		}

		public eMailType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// ContactNameType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="ContactNameType">.
	/// </summary>
	public class ContactNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ContactNameType]); }
		}

		public ContactNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="ContactNameType">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ContactNameType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_ContactNameType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ContactNameType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_ContactNameType_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="ContactNameType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new ContactNameType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// ContactNameType2
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="ContactNameType2">.
	/// </summary>
	public class ContactNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ContactNameType2]); }
		}

		public ContactNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// TypeEntityType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="TypeEntityType">.
	/// </summary>
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_TypeEntityType]); }
		}

		public TypeEntityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Enumerates all possible enumeration values of  &lt;fs:complexType name="TypeEntityType"&gt;.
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
		}

		/// <summary>
		/// Represents the enumeration value of &lt;fs:complexType name="TypeEntityType">.
		/// </summary>
		public TypeEntityType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_TypeEntityType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return (TypeEntityType.EnumValues)GetEnumerationIndex(lModelNamedValue_altova_TypeEntityType_altova_unnamed, XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_TypeEntityType_altova_unnamed), 1, 7);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_TypeEntityType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				if (value >= 0 && (int)value < 7)
					XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_TypeEntityType_altova_unnamed, lModelNamedValue_altova_TypeEntityType_altova_unnamed.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="TypeEntityType">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_TypeEntityType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_TypeEntityType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_TypeEntityType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_TypeEntityType_altova_unnamed, value);
			}
		}

		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, @"xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName(@"TypeEntity", @""));
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="TypeEntityType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new TypeEntityType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// ShortNameType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="ShortNameType">.
	/// </summary>
	public class ShortNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ShortNameType]); }
		}

		public ShortNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="ShortNameType">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ShortNameType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_ShortNameType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ShortNameType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_ShortNameType_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="ShortNameType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new ShortNameType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// ShortNameType2
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="ShortNameType2">.
	/// </summary>
	public class ShortNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ShortNameType2]); }
		}

		public ShortNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// CompanyKindType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="CompanyKindType">.
	/// </summary>
	public class CompanyKindType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_CompanyKindType]); }
		}

		public CompanyKindType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Enumerates all possible enumeration values of  &lt;fs:complexType name="CompanyKindType"&gt;.
		/// </summary>
		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER___PRODUCER,
			Invalid = -1,
		}

		/// <summary>
		/// Represents the enumeration value of &lt;fs:complexType name="CompanyKindType">.
		/// </summary>
		public CompanyKindType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_CompanyKindType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return (CompanyKindType.EnumValues)GetEnumerationIndex(lModelNamedValue_altova_CompanyKindType_altova_unnamed, XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_CompanyKindType_altova_unnamed), 1, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_CompanyKindType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				if (value >= 0 && (int)value < 4)
					XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_CompanyKindType_altova_unnamed, lModelNamedValue_altova_CompanyKindType_altova_unnamed.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="CompanyKindType">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_CompanyKindType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_CompanyKindType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_CompanyKindType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_CompanyKindType_altova_unnamed, value);
			}
		}

		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, @"xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName(@"CompanyKind", @""));
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="CompanyKindType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new CompanyKindType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// DescriptionType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="DescriptionType">.
	/// </summary>
	public class DescriptionType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_DescriptionType]); }
		}

		public DescriptionType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="DescriptionType">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_DescriptionType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_DescriptionType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_DescriptionType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_DescriptionType_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="DescriptionType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new DescriptionType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// DescriptionType2
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="DescriptionType2">.
	/// </summary>
	public class DescriptionType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_DescriptionType2]); }
		}

		public DescriptionType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// AddressType3
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="AddressType3">.
	/// </summary>
	public class AddressType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_AddressType3]); }
		}

		public AddressType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="AddressType3">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_AddressType3_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_AddressType3_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_AddressType3_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_AddressType3_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="AddressType3"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new AddressType3((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// AddressType4
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="AddressType4">.
	/// </summary>
	public class AddressType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_AddressType4]); }
		}

		public AddressType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// ISOCountryType3
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="ISOCountryType3">.
	/// </summary>
	public class ISOCountryType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ISOCountryType3]); }
		}

		public ISOCountryType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="ISOCountryType3">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ISOCountryType3_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_ISOCountryType3_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ISOCountryType3_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_ISOCountryType3_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="ISOCountryType3"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new ISOCountryType3((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// ISOCountryType4
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="ISOCountryType4">.
	/// </summary>
	public class ISOCountryType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ISOCountryType4]); }
		}

		public ISOCountryType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// ISOStateType3
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="ISOStateType3">.
	/// </summary>
	public class ISOStateType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ISOStateType3]); }
		}

		public ISOStateType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="ISOStateType3">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ISOStateType3_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_ISOStateType3_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ISOStateType3_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_ISOStateType3_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="ISOStateType3"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new ISOStateType3((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// ISOStateType4
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="ISOStateType4">.
	/// </summary>
	public class ISOStateType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ISOStateType4]); }
		}

		public ISOStateType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// ISOCityType3
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="ISOCityType3">.
	/// </summary>
	public class ISOCityType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ISOCityType3]); }
		}

		public ISOCityType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="ISOCityType3">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ISOCityType3_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_ISOCityType3_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ISOCityType3_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_ISOCityType3_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="ISOCityType3"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new ISOCityType3((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// ISOCityType4
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="ISOCityType4">.
	/// </summary>
	public class ISOCityType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ISOCityType4]); }
		}

		public ISOCityType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// ZIPCodeType3
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="ZIPCodeType3">.
	/// </summary>
	public class ZIPCodeType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ZIPCodeType3]); }
		}

		public ZIPCodeType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="ZIPCodeType3">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ZIPCodeType3_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_ZIPCodeType3_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_ZIPCodeType3_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_ZIPCodeType3_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="ZIPCodeType3"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new ZIPCodeType3((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// ZIPCodeType4
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="ZIPCodeType4">.
	/// </summary>
	public class ZIPCodeType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ZIPCodeType4]); }
		}

		public ZIPCodeType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// DefaultType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="DefaultType">.
	/// </summary>
	public class DefaultType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_DefaultType]); }
		}

		public DefaultType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="DefaultType">.
		/// </summary>
		public bool Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_DefaultType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				return XmlTreeOperations.CastToBool(Node, lModelNamedValue_altova_DefaultType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_DefaultType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_DefaultType_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="DefaultType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new DefaultType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// DefaultType2
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="DefaultType2">.
	/// </summary>
	public class DefaultType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_DefaultType2]); }
		}

		public DefaultType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// LOCODEType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="LOCODEType">.
	/// </summary>
	public class LOCODEType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_LOCODEType]); }
		}

		public LOCODEType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// IATACodeType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="IATACodeType">.
	/// </summary>
	public class IATACodeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_IATACodeType]); }
		}

		public IATACodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

	// ************************************************************
	// LogTextType
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:complexType name="LogTextType">.
	/// </summary>
	public class LogTextType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_LogTextType]); }
		}

		public LogTextType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Represents &lt;value&gt; of &lt;fs:complexType name="LogTextType">.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_LogTextType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, lModelNamedValue_altova_LogTextType_altova_unnamed);
			}
			set
			{
				Altova.TypeInfo.MemberInfo lModelNamedValue_altova_LogTextType_altova_unnamed = Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, lModelNamedValue_altova_LogTextType_altova_unnamed, value);
			}
		}

		///	<summary>
		///	Use this class to enumerate all XML nodes that represent <see cref="LogTextType"/> instances.
		///	</summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get	{ return new LogTextType((XmlNode)InnerCurrent); }
			}
		}
	}

	// ************************************************************
	// LogTextType2
	// ************************************************************

	/// <summary>
	/// Represents &lt;fs:simpleType name="LogTextType2">.
	/// </summary>
	public class LogTextType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides meta information about the type at run time.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_LogTextType2]); }
		}

		public LogTextType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}


	}

}
