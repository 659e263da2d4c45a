/*
 * Wraps nodes of a System.Xml DOM in typed classes so callers can read and write a node's content
 * through properties instead of raw node access. The classes are of two kinds. ComplexType
 * wrappers expose a Value property, two of them add an enumeration view, and each has a nested
 * Enumerator that turns every item of a node collection into a new wrapper. SimpleType wrappers,
 * named with a trailing 2 or 4, expose only StaticInfo and a constructor. Every accessor first
 * fetches a record from Purchase_Invoice_Material_Item_TypeInfo.binder by a fixed index, then
 * hands the wrapped Node and that record to Altova.Xml.XmlTreeOperations, which does the
 * conversion and the DOM update. None of the classes declares a field, so all state lives in the
 * wrapped node and the shared binder tables.
 */
using System;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice_Material_Item
	{
		/// <summary>
		/// Simple-type wrapper with only schema metadata and a constructor; it has no accessor for
		/// the node's content, and no class shown here has the same name without the 2.
		/// </summary>
		public class UrlType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new SimpleType around the binder's type record on every read, so callers
			/// get a fresh object each time rather than a cached one; the index constant decides
			/// which schema type's record is wrapped.
			/// </summary>
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_UrlType2]);
				}
			}

			/// <summary>
			/// The node is handed to TypeBase before instantiateMembers runs, so any member setup
			/// there can already reach it through Node.
			/// </summary>
			public UrlType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			/// <summary>
			/// Has an empty body, so construction does no work beyond what TypeBase does with the
			/// node.
			/// </summary>
			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Complex-type wrapper whose text content is read and written as a string through Value;
		/// the nested Enumerator turns a node collection into a sequence of these wrappers.
		/// </summary>
		public class UrllogoType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					// Same binder lookup as UrlType2.StaticInfo, but the record is wrapped as a
					// ComplexType, the kind used for types that carry members such as the unnamed
					// content member below.
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_UrllogoType]);
				}
			}

			public UrllogoType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
	/// <summary>
	/// Adapts a plain IEnumerator whose items are XmlNode objects so that each step yields a
	/// UrllogoType; being internal, it can only be built from inside this assembly.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Only Current is overridden here, so advancing and resetting are whatever EnumeratorBase
		/// does with the inner enumerator.
		/// </summary>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		public override object Current
		{
			get
			{
				// A new wrapper is created on every read, so reading Current twice gives two
				// distinct objects over the same node; an item that is not an XmlNode makes the
				// cast throw InvalidCastException.
				return new UrllogoType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			/// <summary>
			/// String view of the node's unnamed content member; this class adds no validation, so
			/// any string reaches XmlTreeOperations unchanged.
			/// </summary>
			public string Value 
	{
	get
	{
	// The member index selects the record that tells XmlTreeOperations how the unnamed content
	// maps onto the node; it is looked up again on every access rather than cached.
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];

			// Uses the same MemberInfo as the getter, so get and set always address the same part
			// of the node.
			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of UrllogoType; it carries metadata only.
		/// </summary>
		public class UrllogoType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_UrllogoType2]);
				}
			}

			public UrllogoType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Same shape as UrllogoType: a string Value over its own unnamed content member, plus an
		/// Enumerator that yields eMailType wrappers.
		/// </summary>
		public class eMailType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_eMailType]);
				}
			}

			public eMailType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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


			public string Value 
	{
	get
	{
	// The index names the eMailType member; when this block is copied to another class the index
	// must change too, or reads would target another type's member.
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of eMailType, with metadata only.
		/// </summary>
		public class eMailType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_eMailType2]);
				}
			}

			public eMailType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Same shape as UrllogoType, with a string Value and an Enumerator that yields
		/// ContactNameType wrappers.
		/// </summary>
		public class ContactNameType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ContactNameType]);
				}
			}

			public ContactNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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


			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of ContactNameType.
		/// </summary>
		public class ContactNameType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ContactNameType2]);
				}
			}

			public ContactNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Adds an enumeration view on top of the string Value. The seven named values map to facet
		/// positions 1 to 7 of the member's data type, and SetXsiType writes the node's schema type
		/// into an xsi:type attribute.
		/// </summary>
		public class TypeEntityType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_TypeEntityType]);
				}
			}

			public TypeEntityType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
	/// <summary>
	/// Members 0 to 6 follow facet order starting at position 1; Invalid is -1 and lies outside the
	/// range the setter accepts.
	/// </summary>
	public enum EnumValues
	{
		eCUSTOM_BROKER = 0,
		eWAREHOUSE = 1,
		eSUPPLIER = 2,
		eCUSTOMER = 3,
		eCOMPANY = 4,
		eINSURANCE_COMPANY = 5,
		eCARRIER = 6,
		Invalid = -1
	}
	/// <summary>
	/// Both accessors rely on the numbering of EnumValues matching the order of the facet list, so
	/// reordering either one breaks the mapping between text and enum.
	/// </summary>
	public EnumValues EnumerationValue
	{
	get
	{

	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];

			// Reads the raw keyword text first; the enum conversion works on that string, not on
			// the node directly.
			System.String kw = Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
			// Passes offset 1 and count 7, the same window of facets the setter indexes into; how
			// text that matches no facet is reported is decided by GetEnumerationIndex.
			return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(typeMem, kw, 1, 7);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];

			// Accepts only 0 to 6, so Invalid or any other integer cast to EnumValues throws
			// IndexOutOfRangeException before the node is touched. Example: eSUPPLIER is 2, so the
			// text written is facets[3].stringValue.
			if ((int)value >= 0 && (int)value < 7)
				Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, typeMem.DataType.facets[(int)value+1].stringValue);
			else
				throw new System.IndexOutOfRangeException();
	}
}
	/// <summary>
	/// Writes xsi:type in the XML Schema instance namespace; the XmlQualifiedName is built with no
	/// namespace, so only the local name TypeEntity is given as the value.
	/// </summary>
	public void SetXsiType()
	{
		Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity"));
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
				return new TypeEntityType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			/// <summary>
			/// Raw string access to the same member that EnumerationValue uses; writes here do not
			/// pass through the 0 to 6 range check.
			/// </summary>
			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Same shape as UrllogoType, with a string Value and an Enumerator that yields
		/// ShortNameType wrappers.
		/// </summary>
		public class ShortNameType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ShortNameType]);
				}
			}

			public ShortNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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
				return new ShortNameType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of ShortNameType.
		/// </summary>
		public class ShortNameType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ShortNameType2]);
				}
			}

			public ShortNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Uses the same enumeration scheme as TypeEntityType, but with four named values at facet
		/// positions 1 to 4.
		/// </summary>
		public class CompanyKindType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyKindType]);
				}
			}

			public CompanyKindType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
	public enum EnumValues
	{
		ePRODUCER = 0,
		eSERVICES = 1,
		eTRADER = 2,
		eTRADER___PRODUCER = 3,
		Invalid = -1
	}
	/// <summary>
	/// Reads and writes go through the same unnamed content member as Value, so the two properties
	/// are two views of one piece of text.
	/// </summary>
	public EnumValues EnumerationValue
	{
	get
	{

	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];

			System.String kw = Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
			// Offset 1 and count 4 match the four named members of EnumValues and the bound the
			// setter checks.
			return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(typeMem, kw, 1, 4);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];

			// Example: eTRADER___PRODUCER is 3, so facets[4].stringValue is written; 4 and above,
			// or Invalid, throw IndexOutOfRangeException.
			if ((int)value >= 0 && (int)value < 4)
				Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, typeMem.DataType.facets[(int)value+1].stringValue);
			else
				throw new System.IndexOutOfRangeException();
	}
}
	/// <summary>
	/// Same as TypeEntityType.SetXsiType, except that the local name written is CompanyKind.
	/// </summary>
	public void SetXsiType()
	{
		Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind"));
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
				return new CompanyKindType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Same shape as UrllogoType: a string Value and an Enumerator that yields DescriptionType
		/// wrappers.
		/// </summary>
		public class DescriptionType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_DescriptionType]);
				}
			}

			public DescriptionType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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
				return new DescriptionType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of DescriptionType.
		/// </summary>
		public class DescriptionType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_DescriptionType2]);
				}
			}

			public DescriptionType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Complex wrapper for an address string; its simple-type companion is AddressType4 rather
		/// than a class with a trailing 2.
		/// </summary>
		public class AddressType3 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_AddressType3]);
				}
			}

			public AddressType3(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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
				return new AddressType3((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of AddressType3, with metadata only.
		/// </summary>
		public class AddressType4 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_AddressType4]);
				}
			}

			public AddressType4(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Complex wrapper for a country string, with the usual Value and Enumerator pair.
		/// </summary>
		public class ISOCountryType3 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOCountryType3]);
				}
			}

			public ISOCountryType3(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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
				return new ISOCountryType3((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of ISOCountryType3.
		/// </summary>
		public class ISOCountryType4 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOCountryType4]);
				}
			}

			public ISOCountryType4(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Complex wrapper for a state string, with the usual Value and Enumerator pair.
		/// </summary>
		public class ISOStateType3 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOStateType3]);
				}
			}

			public ISOStateType3(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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
				return new ISOStateType3((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of ISOStateType3.
		/// </summary>
		public class ISOStateType4 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOStateType4]);
				}
			}

			public ISOStateType4(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Complex wrapper for a city string, with the usual Value and Enumerator pair.
		/// </summary>
		public class ISOCityType3 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOCityType3]);
				}
			}

			public ISOCityType3(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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
				return new ISOCityType3((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of ISOCityType3.
		/// </summary>
		public class ISOCityType4 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ISOCityType4]);
				}
			}

			public ISOCityType4(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Complex wrapper for a postal code kept as a string, so leading zeros or letters pass
		/// through without numeric conversion here.
		/// </summary>
		public class ZIPCodeType3 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ZIPCodeType3]);
				}
			}

			public ZIPCodeType3(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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
				return new ZIPCodeType3((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of ZIPCodeType3.
		/// </summary>
		public class ZIPCodeType4 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ZIPCodeType4]);
				}
			}

			public ZIPCodeType4(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Unlike the other wrappers here, Value is a bool: reads go through CastToBool, and writes
		/// pass a bool to SetValue.
		/// </summary>
		public class DefaultType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_DefaultType]);
				}
			}

			public DefaultType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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
				return new DefaultType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			public bool Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];

			// Turning the node text into true or false is done entirely by CastToBool; this class
			// adds no checks of its own.
			return Altova.Xml.XmlTreeOperations.CastToBool(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];

			// Because value is a bool here, the bool overload of SetValue is chosen, so the text
			// stored is whatever that overload writes.
			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of DefaultType.
		/// </summary>
		public class DefaultType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_DefaultType2]);
				}
			}

			public DefaultType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Same shape as UrllogoType, with a string Value and an Enumerator that yields LogTextType
		/// wrappers.
		/// </summary>
		public class LogTextType : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_LogTextType]);
				}
			}

			public LogTextType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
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
				return new LogTextType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}


			public string Value 
	{
	get
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];

			return Altova.Xml.XmlTreeOperations.CastToString(Node, typeMem);
	}

	set
	{
	Altova.TypeInfo.MemberInfo typeMem = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];

			Altova.Xml.XmlTreeOperations.SetValue(Node, typeMem, value);
	}
}

		}

		/// <summary>
		/// Simple-type companion of LogTextType, with metadata only like the other 2-suffixed
		/// classes.
		/// </summary>
		public class LogTextType2 : Altova.Xml.TypeBase
		{
			static public Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_LogTextType2]);
				}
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
}
