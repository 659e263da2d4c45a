/*
 * Wraps XML nodes from a pre-packing-list document in typed classes, so callers can read and write
 * each field's text through shared schema metadata rather than handling the nodes by hand. Every
 * class is built around one System.Xml.XmlNode passed to its constructor and hands it to
 * Altova.Xml.TypeBase. Every accessor looks up its type or member entry in the static
 * Pre_Packing_List_TypeInfo.binder tables by a fixed index. Each class that exposes a Value string
 * has a nested Enumerator that turns a sequence of raw nodes into instances of that class.
 * TransportTypeType also maps its text to a fixed enum by position in the member's facet list.
 */
using System;
using System.Xml;
using Altova.Types;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class {

namespace Pre_Packing_List
{
	/// <summary>
	/// Wraps a transport-type node and gives three ways to reach its content: the raw string
	/// through Value, a position in the schema's facet list through EnumerationValue, and an
	/// xsi:type marker through SetXsiType.
	/// </summary>
	public class TransportTypeType : Altova.Xml.TypeBase
	{

		/// <summary>
		/// A new ComplexType is built around the binder's type entry on every read, so two reads
		/// return two different wrapper objects over the same metadata; compare what they describe,
		/// not the references.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_TransportTypeType]);
			}
		}

		/// <summary>
		/// The wrapper keeps no copy of the node's text; every accessor below reads or writes
		/// through the node held by the base class, so changes made to the node elsewhere show up
		/// here at once.
		/// </summary>
		public TransportTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// TransportTypeType Member Provider

		// Enumeration Provider

		public enum EnumValues
		{
			/// <summary>
			/// Each member's number is its zero-based position among the member's facets, counted
			/// after the first facet; the getter and setter both rely on this, so reordering or
			/// renumbering these members changes which string is read or written.
			/// </summary>
			eAIR = 0,
			eSEA = 1, 
			eTRUCK = 2, 
			eRAILROADER = 3, 
			eRAILROADER_OF_DOUBLE_RAMMER = 4, 
			eOTHERS = 5, 
			eMAIL = 6, 
			eMULTIMODAL = 7, 
			eWAGON__RAILROADER = 8, 
			ePIPE = 9, 
			eCABLES = 10, 
			ePIPELINES = 11, 
			eUNDECLARED = 12, 
			/// <summary>
			/// Invalid sits outside the 0 to 12 range that the setter accepts, so assigning it to
			/// EnumerationValue throws rather than writing anything.
			/// </summary>
			Invalid = -1 
		}

		public EnumValues EnumerationValue
		{
			get
			{
				// The member entry is looked up again on every call instead of being cached; it is
				// the same unnamed-content member that Value uses, so both properties act on the
				// same text.
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];

				// The node's text is read as a string and passed with 1 and 13, the same facet
				// offset and member count that the setter uses, and the resulting index is cast
				// straight to EnumValues; for example, when the text matches the facet the setter
				// writes for eMAIL, the same position 6 comes back and the cast yields eMAIL.
				return (EnumValues)GetEnumerationIndex(altova_mi, XmlTreeOperations.CastToString(Node, altova_mi), 1, 13);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = (Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed]);

				// Only 0 to 12 pass, and the facet index is the value plus one: eSEA (1) writes
				// facets[2].stringValue and ePIPELINES (11) writes facets[12]; Invalid (-1), or
				// any integer cast to EnumValues of 13 or more, throws IndexOutOfRangeException
				// and leaves the node unchanged.
				if (value >= 0 && (int)value < 13)
					XmlTreeOperations.SetValue(Node, altova_mi, altova_mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
	
		/// <summary>Get or set the content of the TransportTypeType element, and its attributes and child elements</summary>
		public string Value
		{
			// Unlike EnumerationValue, this returns the text as stored, so a string that matches
			// no facet can still be read here.
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// The string goes to SetValue as given, with no check against the facet list here,
				// so this is the path for writing text that EnumerationValue cannot express.
				XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		public void SetXsiType()
		{
			// The attribute is written in the XML Schema instance namespace with the unqualified
			// name TransportType as its value, which marks the element's content as that schema
			// type for readers of the document.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportType", ""));
		}

/// <summary>
/// Adapts any IEnumerator over XML nodes so that foreach over it yields TransportTypeType wrappers
/// instead of raw nodes; the inner sequence is handed to EnumeratorBase and nothing is copied here.
/// </summary>
internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// A new wrapper is created on each read of Current, even at the same position;
					// if the inner item is not an XmlNode the cast throws InvalidCastException.
					return new TransportTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	/// <summary>
	/// Same shape as TransportTypeType without the enum mapping: the node's content is reached only
	/// as a string through Value.
	/// </summary>
	public class CorporateNumberType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Built fresh on each access, like every StaticInfo in this namespace; the index
				// constant selects this class's entry in binder.Types.
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CorporateNumberType]);
			}
		}

		public CorporateNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// CorporateNumberType Member Provider

		/// <summary>Get or set the content of the CorporateNumberType element, and its attributes and child elements</summary>
		public string Value
		{
			get
			{
				// Reads through the member entry for this type's unnamed content, so it returns
				// the element's own text.
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				// The string is written through SetValue as given, with no format check in this
				// class.
				XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}
/// <summary>
/// Turns each XmlNode from the inner enumerator into a CorporateNumberType; the same pattern
/// repeats for every class below that has a Value property.
/// </summary>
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
	/// Unlike CorporateNumberType, its StaticInfo returns a SimpleType, and it offers no Value or
	/// Enumerator, so the content can only be reached through what TypeBase provides.
	/// </summary>
	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// The SimpleType wraps the binder entry selected by the CorporateNumberType2
				// constant; reads through this property carry no node.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CorporateNumberType2]);
			}
		}

		public CorporateNumberType2(System.Xml.XmlNode init) : base(init)
		{
			// As in every class here, the constructor passes the node to the base and then calls
			// an instantiateMembers whose body is empty.
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}



	}
	/// <summary>
	/// Wraps a company-name node; Value reads and writes its text through the CompanyNameType
	/// member entry.
	/// </summary>
	public class CompanyNameType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyNameType]);
			}
		}

		public CompanyNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// CompanyNameType Member Provider

		/// <summary>Get or set the content of the CompanyNameType element, and its attributes and child elements</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				// Writes the given string into the node, so it replaces whatever the element held
				// before.
				XmlTreeOperations.SetValue(Node, altova_mi, value);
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
	/// SimpleType counterpart of CompanyNameType, with only StaticInfo and a constructor.
	/// </summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyNameType2]);
			}
		}

		public CompanyNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}



	}
	/// <summary>
	/// Wraps an address node and exposes its text as one string.
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_AddressType]);
			}
		}

		public AddressType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// AddressType Member Provider

		/// <summary>Get or set the content of the AddressType element, and its attributes and child elements</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				// The whole address goes through a single SetValue call; this class has no
				// separate fields for parts of it.
				XmlTreeOperations.SetValue(Node, altova_mi, value);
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
	/// SimpleType counterpart of AddressType.
	/// </summary>
	public class AddressType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_AddressType2]);
			}
		}

		public AddressType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}



	}
	/// <summary>
	/// Wraps a country node; Value passes its text through as given, so any code format is only
	/// what the caller stores.
	/// </summary>
	public class ISOCountryType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOCountryType]);
			}
		}

		public ISOCountryType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// ISOCountryType Member Provider

		/// <summary>Get or set the content of the ISOCountryType element, and its attributes and child elements</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				// The string is written without being checked against a country list in this
				// class.
				XmlTreeOperations.SetValue(Node, altova_mi, value);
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
	/// SimpleType counterpart of ISOCountryType.
	/// </summary>
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOCountryType2]);
			}
		}

		public ISOCountryType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}



	}
	/// <summary>
	/// Wraps a state node in the same get-and-set-string pattern as ISOCountryType.
	/// </summary>
	public class ISOStateType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOStateType]);
			}
		}

		public ISOStateType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// ISOStateType Member Provider

		/// <summary>Get or set the content of the ISOStateType element, and its attributes and child elements</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, altova_mi, value);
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
					// Each Current read yields a new ISOStateType over the inner enumerator's
					// current node.
					return new ISOStateType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	/// <summary>
	/// SimpleType counterpart of ISOStateType.
	/// </summary>
	public class ISOStateType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOStateType2]);
			}
		}

		public ISOStateType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}



	}
	/// <summary>
	/// Wraps a city node; Value reads through CastToString and writes through SetValue with the
	/// ISOCityType member entry.
	/// </summary>
	public class ISOCityType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOCityType]);
			}
		}

		public ISOCityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// ISOCityType Member Provider

		/// <summary>Get or set the content of the ISOCityType element, and its attributes and child elements</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, altova_mi, value);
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
	/// SimpleType counterpart of ISOCityType.
	/// </summary>
	public class ISOCityType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOCityType2]);
			}
		}

		public ISOCityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}



	}
	/// <summary>
	/// Wraps a postal-code node; the code is kept as a string, so leading zeros survive a round
	/// trip through Value.
	/// </summary>
	public class ZIPCodeType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ZIPCodeType]);
			}
		}

		public ZIPCodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// ZIPCodeType Member Provider

		/// <summary>Get or set the content of the ZIPCodeType element, and its attributes and child elements</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				// Any string is passed on as given; no length or digit check happens in this
				// class.
				XmlTreeOperations.SetValue(Node, altova_mi, value);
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
	/// SimpleType counterpart of ZIPCodeType.
	/// </summary>
	public class ZIPCodeType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ZIPCodeType2]);
			}
		}

		public ZIPCodeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}



	}
	/// <summary>
	/// Wraps the first phone-number node; PhoneNumber2Type has the same shape with its own type and
	/// member indexes.
	/// </summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_PhoneNumber1Type]);
			}
		}

		public PhoneNumber1Type(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// PhoneNumber1Type Member Provider

		/// <summary>Get or set the content of the PhoneNumber1Type element, and its attributes and child elements</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				// Writes the number as text without changing its format, so separators and
				// prefixes stay as given.
				XmlTreeOperations.SetValue(Node, altova_mi, value);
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
	/// SimpleType counterpart of PhoneNumber1Type.
	/// </summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_PhoneNumber1Type2]);
			}
		}

		public PhoneNumber1Type2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}



	}
	/// <summary>
	/// Wraps the second phone-number node, using the PhoneNumber2Type entries so that its reads and
	/// writes stay apart from PhoneNumber1Type's.
	/// </summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_PhoneNumber2Type]);
			}
		}

		public PhoneNumber2Type(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// PhoneNumber2Type Member Provider

		/// <summary>Get or set the content of the PhoneNumber2Type element, and its attributes and child elements</summary>
		public string Value
		{
			get
			{
				// Copying PhoneNumber1Type's member index here would make this class read the
				// wrong member, so each class keeps its own constant.
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				XmlTreeOperations.SetValue(Node, altova_mi, value);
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
	/// SimpleType counterpart of PhoneNumber2Type.
	/// </summary>
	public class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_PhoneNumber2Type2]);
			}
		}

		public PhoneNumber2Type2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}



	}
	/// <summary>
	/// Wraps a fax-number node in the same string-content pattern as the phone classes.
	/// </summary>
	public class FaxType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_FaxType]);
			}
		}

		public FaxType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}

		// FaxType Member Provider

		/// <summary>Get or set the content of the FaxType element, and its attributes and child elements</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, altova_mi, value);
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
					// A new FaxType is created over each node the inner enumerator yields.
					return new FaxType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

	}
	/// <summary>
	/// SimpleType counterpart of FaxType, with only StaticInfo and a constructor like the other
	/// classes ending in 2.
	/// </summary>
	public class FaxType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_FaxType2]);
			}
		}

		public FaxType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{

		}



	}
}
}
