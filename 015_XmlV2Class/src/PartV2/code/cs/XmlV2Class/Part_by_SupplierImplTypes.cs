using System;
using System.Xml;
using System.Collections.Generic;

using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova;

namespace XmlV2Class.Part_by_Supplier
{
	#region UrllogoType Class
	/// <summary>
	/// Represents schema type 'UrllogoType'
	/// </summary>
		public class UrllogoType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_UrllogoType]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new UrllogoType object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public UrllogoType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the UrllogoType_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for UrllogoType_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new UrllogoType((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region UrllogoType2 Class
	/// <summary>
	/// Represents schema type 'UrllogoType2'
	/// </summary>
		public class UrllogoType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_UrllogoType2]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new UrllogoType2 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public UrllogoType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region eMailType Class
	/// <summary>
	/// Represents schema type 'eMailType'
	/// </summary>
		public class eMailType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_eMailType]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new eMailType object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public eMailType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the eMailType_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for eMailType_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new eMailType((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region eMailType2 Class
	/// <summary>
	/// Represents schema type 'eMailType2'
	/// </summary>
		public class eMailType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_eMailType2]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new eMailType2 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public eMailType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region ContactNameType Class
	/// <summary>
	/// Represents schema type 'ContactNameType'
	/// </summary>
		public class ContactNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ContactNameType]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ContactNameType object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ContactNameType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the ContactNameType_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for ContactNameType_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new ContactNameType((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region ContactNameType2 Class
	/// <summary>
	/// Represents schema type 'ContactNameType2'
	/// </summary>
		public class ContactNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ContactNameType2]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ContactNameType2 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ContactNameType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region TypeEntityType Class
	/// <summary>
	/// Represents schema type 'TypeEntityType'
	/// </summary>
		public class TypeEntityType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new TypeEntityType object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public TypeEntityType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region EnumValues enum
		public enum EnumValues
		{
			/// <summary>
			/// SPECIFIC Enumeration member for eCUSTOM_BROKER
			/// </summary>
			eCUSTOM_BROKER = 0,
			/// <summary>
			/// SPECIFIC Enumeration member for eWAREHOUSE
			/// </summary>
			eWAREHOUSE = 1,
			/// <summary>
			/// SPECIFIC Enumeration member for eSUPPLIER
			/// </summary>
			eSUPPLIER = 2,
			/// <summary>
			/// SPECIFIC Enumeration member for eCUSTOMER
			/// </summary>
			eCUSTOMER = 3,
			/// <summary>
			/// SPECIFIC Enumeration member for eCOMPANY
			/// </summary>
			eCOMPANY = 4,
			/// <summary>
			/// SPECIFIC Enumeration member for eINSURANCE_COMPANY
			/// </summary>
			eINSURANCE_COMPANY = 5,
			/// <summary>
			/// SPECIFIC Enumeration member for eCARRIER
			/// </summary>
			eCARRIER = 6,
			/// <summary>
			/// Invalid Enumeration value
			/// </summary>
			Invalid = -1
		}
		#endregion // EnumValues enum

		#region EnumerationValue

		/// <summary>
		/// Returns/Sets text content as a strongly-typed enumeration value type
		/// </summary>
		public TypeEntityType.EnumValues EnumerationValue
		
		{
		get
			{
				MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 1, 7);
			}
			set
			{
				MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					if ((int)value >= 0 && (int)value < 7)
						XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)(value)+1].stringValue);
					else throw new System.IndexOutOfRangeException();
			}
		}
				#endregion


		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the TypeEntityType_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for TypeEntityType_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new TypeEntityType((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class


		#region SetXsiType()
		/// <summary>
		/// Sets the value of the 'xsi:type' attribute
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeEntity", ""));
		}
		#endregion
	}
	#endregion

	#region ShortNameType Class
	/// <summary>
	/// Represents schema type 'ShortNameType'
	/// </summary>
		public class ShortNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ShortNameType]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ShortNameType object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ShortNameType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the ShortNameType_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for ShortNameType_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new ShortNameType((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region ShortNameType2 Class
	/// <summary>
	/// Represents schema type 'ShortNameType2'
	/// </summary>
		public class ShortNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ShortNameType2]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ShortNameType2 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ShortNameType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region CompanyKindType Class
	/// <summary>
	/// Represents schema type 'CompanyKindType'
	/// </summary>
		public class CompanyKindType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_CompanyKindType]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new CompanyKindType object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public CompanyKindType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region EnumValues enum
		public enum EnumValues
		{
			/// <summary>
			/// SPECIFIC Enumeration member for ePRODUCER
			/// </summary>
			ePRODUCER = 0,
			/// <summary>
			/// SPECIFIC Enumeration member for eSERVICES
			/// </summary>
			eSERVICES = 1,
			/// <summary>
			/// SPECIFIC Enumeration member for eTRADER
			/// </summary>
			eTRADER = 2,
			/// <summary>
			/// SPECIFIC Enumeration member for eTRADER___PRODUCER
			/// </summary>
			eTRADER___PRODUCER = 3,
			/// <summary>
			/// Invalid Enumeration value
			/// </summary>
			Invalid = -1
		}
		#endregion // EnumValues enum

		#region EnumerationValue

		/// <summary>
		/// Returns/Sets text content as a strongly-typed enumeration value type
		/// </summary>
		public CompanyKindType.EnumValues EnumerationValue
		
		{
		get
			{
				MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 1, 4);
			}
			set
			{
				MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					if ((int)value >= 0 && (int)value < 4)
						XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)(value)+1].stringValue);
					else throw new System.IndexOutOfRangeException();
			}
		}
				#endregion


		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the CompanyKindType_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for CompanyKindType_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new CompanyKindType((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class


		#region SetXsiType()
		/// <summary>
		/// Sets the value of the 'xsi:type' attribute
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("CompanyKind", ""));
		}
		#endregion
	}
	#endregion

	#region DescriptionType Class
	/// <summary>
	/// Represents schema type 'DescriptionType'
	/// </summary>
		public class DescriptionType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_DescriptionType]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new DescriptionType object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public DescriptionType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the DescriptionType_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for DescriptionType_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new DescriptionType((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region DescriptionType2 Class
	/// <summary>
	/// Represents schema type 'DescriptionType2'
	/// </summary>
		public class DescriptionType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_DescriptionType2]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new DescriptionType2 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public DescriptionType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region AddressType3 Class
	/// <summary>
	/// Represents schema type 'AddressType3'
	/// </summary>
		public class AddressType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_AddressType3]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new AddressType3 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public AddressType3(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the AddressType3_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for AddressType3_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new AddressType3((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region AddressType4 Class
	/// <summary>
	/// Represents schema type 'AddressType4'
	/// </summary>
		public class AddressType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_AddressType4]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new AddressType4 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public AddressType4(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region ISOCountryType3 Class
	/// <summary>
	/// Represents schema type 'ISOCountryType3'
	/// </summary>
		public class ISOCountryType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ISOCountryType3]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ISOCountryType3 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ISOCountryType3(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the ISOCountryType3_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for ISOCountryType3_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new ISOCountryType3((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region ISOCountryType4 Class
	/// <summary>
	/// Represents schema type 'ISOCountryType4'
	/// </summary>
		public class ISOCountryType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ISOCountryType4]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ISOCountryType4 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ISOCountryType4(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region ISOStateType3 Class
	/// <summary>
	/// Represents schema type 'ISOStateType3'
	/// </summary>
		public class ISOStateType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ISOStateType3]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ISOStateType3 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ISOStateType3(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the ISOStateType3_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for ISOStateType3_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new ISOStateType3((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region ISOStateType4 Class
	/// <summary>
	/// Represents schema type 'ISOStateType4'
	/// </summary>
		public class ISOStateType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ISOStateType4]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ISOStateType4 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ISOStateType4(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region ISOCityType3 Class
	/// <summary>
	/// Represents schema type 'ISOCityType3'
	/// </summary>
		public class ISOCityType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ISOCityType3]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ISOCityType3 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ISOCityType3(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the ISOCityType3_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for ISOCityType3_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new ISOCityType3((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region ISOCityType4 Class
	/// <summary>
	/// Represents schema type 'ISOCityType4'
	/// </summary>
		public class ISOCityType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ISOCityType4]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ISOCityType4 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ISOCityType4(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region ZIPCodeType3 Class
	/// <summary>
	/// Represents schema type 'ZIPCodeType3'
	/// </summary>
		public class ZIPCodeType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ZIPCodeType3]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ZIPCodeType3 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ZIPCodeType3(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the ZIPCodeType3_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for ZIPCodeType3_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new ZIPCodeType3((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region ZIPCodeType4 Class
	/// <summary>
	/// Represents schema type 'ZIPCodeType4'
	/// </summary>
		public class ZIPCodeType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ZIPCodeType4]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new ZIPCodeType4 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public ZIPCodeType4(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region DefaultType Class
	/// <summary>
	/// Represents schema type 'DefaultType'
	/// </summary>
		public class DefaultType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_DefaultType]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new DefaultType object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public DefaultType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public bool Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				return XmlTreeOperations.CastToBool(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the DefaultType_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for DefaultType_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new DefaultType((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region DefaultType2 Class
	/// <summary>
	/// Represents schema type 'DefaultType2'
	/// </summary>
		public class DefaultType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_DefaultType2]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new DefaultType2 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public DefaultType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region LogTextType Class
	/// <summary>
	/// Represents schema type 'LogTextType'
	/// </summary>
		public class LogTextType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new LogTextType object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public LogTextType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the LogTextType_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for LogTextType_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new LogTextType((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class

	}
	#endregion

	#region LogTextType2 Class
	/// <summary>
	/// Represents schema type 'LogTextType2'
	/// </summary>
		public class LogTextType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new LogTextType2 object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public LogTextType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

	}
	#endregion

	#region PackageUseTypeType Class
	/// <summary>
	/// Represents schema type 'PackageUseTypeType'
	/// </summary>
		public class PackageUseTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Provides access to static Altova.Xml.Meta information for the schema type
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_PackageUseTypeType]);
			}
		}

		#region Constructors and Destructor
		/// <summary>
		/// Creates a new PackageUseTypeType object
		/// </summary>
		/// <param name="init">
 		///   The XmlNode which should represent this object
		/// </param>
		public PackageUseTypeType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Instantiates members of the Type
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		
		#endregion // Constructors and Destructor

		#region EnumValues enum
		public enum EnumValues
		{
			/// <summary>
			/// SPECIFIC Enumeration member for eRESUABLE
			/// </summary>
			eRESUABLE = 0,
			/// <summary>
			/// SPECIFIC Enumeration member for eDISPOSABLE
			/// </summary>
			eDISPOSABLE = 1,
			/// <summary>
			/// Invalid Enumeration value
			/// </summary>
			Invalid = -1
		}
		#endregion // EnumValues enum

		#region EnumerationValue

		/// <summary>
		/// Returns/Sets text content as a strongly-typed enumeration value type
		/// </summary>
		public PackageUseTypeType.EnumValues EnumerationValue
		
		{
		get
			{
				MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 1, 2);
			}
			set
			{
				MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					if ((int)value >= 0 && (int)value < 2)
						XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)(value)+1].stringValue);
					else throw new System.IndexOutOfRangeException();
			}
		}
				#endregion


		#region Value

		/// <summary>
		/// Returns/Sets text content
		/// </summary>
		public string Value
		
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		
		
			#endregion

		#region Enumerator Class
		/// <summary>
		/// Enumerates the PackageUseTypeType_Type collection
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}			
			
			/// <summary>
			/// Current for PackageUseTypeType_Type
			/// </summary>
			public override object Current
			{
				get
				{
					return new PackageUseTypeType((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion // Enumerator Class


		#region SetXsiType()
		/// <summary>
		/// Sets the value of the 'xsi:type' attribute
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageUseType", ""));
		}
		#endregion
	}
	#endregion


}
