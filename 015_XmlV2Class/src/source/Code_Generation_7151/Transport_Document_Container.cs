using System;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Transport_Document_Container
	{
		public class TaxidType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_TaxidType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public TaxidType( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new TaxidType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class TaxidType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_TaxidType2 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public TaxidType2( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class UrlType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_UrlType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public UrlType( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new UrlType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class UrlType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_UrlType2 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public UrlType2( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class UrllogoType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_UrllogoType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public UrllogoType( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new UrllogoType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class UrllogoType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_UrllogoType2 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public UrllogoType2( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class eMailType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_eMailType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public eMailType( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new eMailType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class eMailType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_eMailType2 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public eMailType2( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class ContactNameType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ContactNameType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ContactNameType( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new ContactNameType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class ContactNameType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ContactNameType2 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ContactNameType2( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class TypeEntityType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_TypeEntityType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public TypeEntityType( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			public enum EnumValues { 
				eCUSTOM_BROKER, // CUSTOM_BROKER
				eWAREHOUSE, // WAREHOUSE
				eSUPPLIER, // SUPPLIER
				eCUSTOMER, // CUSTOMER
				eCOMPANY, // COMPANY
				eINSURANCE_COMPANY, // INSURANCE_COMPANY
				eCARRIER,	// CARRIER
				Invalid = -1, 
			}
			/// <summary>
			/// Getter for enumeration.
			/// The enumeration value.
			/// </summary>
			/// <returns>The element's value</returns>
			public TypeEntityType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					return (TypeEntityType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 1, 7);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					if (value >= 0 && value < (TypeEntityType.EnumValues) 7) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value + 1].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}

			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			// Set xsi:type attribute
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity",""));
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new TypeEntityType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class ShortNameType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ShortNameType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ShortNameType( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new ShortNameType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class ShortNameType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ShortNameType2 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ShortNameType2( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class CompanyKindType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CompanyKindType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public CompanyKindType( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			public enum EnumValues { 
				ePRODUCER, // PRODUCER
				eSERVICES, // SERVICES
				eTRADER, // TRADER
				eTRADER___PRODUCER,	// TRADER + PRODUCER
				Invalid = -1, 
			}
			/// <summary>
			/// Getter for enumeration.
			/// The enumeration value.
			/// </summary>
			/// <returns>The element's value</returns>
			public CompanyKindType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					return (CompanyKindType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 1, 4);
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					if (value >= 0 && value < (CompanyKindType.EnumValues) 4) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value + 1].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}

			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			// Set xsi:type attribute
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind",""));
			}

			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new CompanyKindType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class DescriptionType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_DescriptionType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public DescriptionType( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new DescriptionType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class DescriptionType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_DescriptionType2 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public DescriptionType2( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class AddressType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_AddressType3 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public AddressType3( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new AddressType3((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class AddressType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_AddressType4 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public AddressType4( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class ISOCountryType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ISOCountryType3 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ISOCountryType3( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new ISOCountryType3((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class ISOCountryType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ISOCountryType4 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ISOCountryType4( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class ISOStateType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ISOStateType3 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ISOStateType3( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new ISOStateType3((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class ISOStateType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ISOStateType4 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ISOStateType4( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class ISOCityType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ISOCityType3 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ISOCityType3( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new ISOCityType3((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class ISOCityType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ISOCityType4 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ISOCityType4( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class ZIPCodeType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ZIPCodeType3 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ZIPCodeType3( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public string Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
						return XmlTreeOperations.CastToString(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new ZIPCodeType3((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class ZIPCodeType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_ZIPCodeType4 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public ZIPCodeType4( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class DefaultType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_DefaultType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public DefaultType( System.Xml.XmlNode init )  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}


			// Accessor methods for Unnamed
				/// <summary>
				/// Getter for unnamed.
				/// The unnamed element.
				/// </summary>
				/// <returns>The element's value</returns>
				public bool Value
				{
					get
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
						return XmlTreeOperations.CastToBool(Node, member);
					}
					set
					{
				
						Altova.TypeInfo.MemberInfo member = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
						XmlTreeOperations.SetValue(Node, member, value);
					}
				}


			internal new class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base (inner)  {  }
				public override object Current
				{
					get { return new DefaultType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
		};

		public class DefaultType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_DefaultType2 ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public DefaultType2( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class LOCODEType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_LOCODEType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public LOCODEType( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};

		public class IATACodeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_IATACodeType ] ); } }

			// Create from node (wrap an instance around an existent XML element)
			public IATACodeType( System.Xml.XmlNode init)  : base(init)
			{
				instantiateMembers();
			}

			// instantiate members
			private void instantiateMembers()
			{
			}

		};
	} // namespace Transport_Document_Container
} // XmlV2Class
