/*
 * Gives typed access to XML nodes for a supplier-related schema: transport type, corporate number,
 * company name, address, country, state, city, ZIP code, two phone numbers, fax, tax id and URL.
 * Each wrapper class holds one XmlNode through its Altova.Xml.TypeBase base. Its Value property
 * reads or writes that node's text through member metadata looked up in the shared
 * Part_by_Supplier_TypeInfo.binder tables. TransportTypeType also maps that text to and from a
 * fixed enumeration by position in the schema's facet list. Each class with a nested Enumerator
 * turns a plain IEnumerator of nodes into wrappers of its own type. The classes whose names end in
 * 2 expose only simple-type metadata and the node constructor.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Xsd;
using Altova.Types;

namespace XmlV2Class.Part_by_Supplier
{
#region Type TransportTypeType
	/// <summary>
	/// Wraps a node whose text is one of a fixed list of transport codes, and offers access both as
	/// the raw string (Value) and as a position in EnumValues (EnumerationValue).
	/// </summary>
	public class TransportTypeType : Altova.Xml.TypeBase
	{		
		/// <summary>
		/// Builds a new ComplexType object on every read from the entry in the shared binder's
		/// Types table selected by this type's index constant, so callers should not expect the
		/// same instance twice.
		/// </summary>
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_TransportTypeType ]);
			}
		}

		/// <summary>
		/// The base constructor receives the node before instantiateMembers runs, so any member
		/// setup added there can already rely on Node.
		/// </summary>
		public TransportTypeType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		/// <summary>
		/// Has no members to set up because this type carries only text content.
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// The position of each member must match the order of the enumeration facets in the schema
		/// metadata, shifted by one, because both accessors of EnumerationValue convert by index.
		/// Reordering or inserting members changes which string gets written. Invalid sits outside
		/// the 0 to 12 range that the setter accepts.
		/// </summary>
		public enum EnumValues
		{
			eAIR,
			eSEA,
			eTRUCK,
			eRAILROADER,
			eRAILROADER_OF_DOUBLE_RAMMER,
			eOTHERS,
			eMAIL,
			eMULTIMODAL,
			eWAGON__RAILROADER,
			ePIPE,
			eCABLES,
			ePIPELINES,
			eUNDECLARED,
			Invalid = -1
		}
		
		/// <summary>
		/// Converts between the node's text and an EnumValues position using the facets of the
		/// unnamed content member, with no string comparison in this code.
		/// </summary>
		public TransportTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed ];
				// The arguments 1 and 13 are the same offset and count that the setter uses, so a
				// value written through the setter reads back as the same member.
				return (TransportTypeType.EnumValues)GetEnumerationIndex(ti, XmlTreeOperations.CastToString(Node, ti), 1, 13);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed ];
				// Only positions 0 to 12 are written. The facet index is the position plus one, so
				// eAIR (0) writes facets[1] and eUNDECLARED (12) writes facets[13]. Invalid (-1),
				// or any integer cast to the enum from 13 upward, throws IndexOutOfRangeException
				// and leaves the node as it was.
				if ((int)value >= 0 && (int)value < 13)
					XmlTreeOperations.SetValue(Node, ti, ti.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		/// <summary>
		/// Reads and writes the text without going through the enumeration, so this setter has no
		/// range check like the one in EnumerationValue.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		

		/// <summary>
		/// Marks the node with an xsi:type attribute in the standard XML Schema instance namespace,
		/// naming TransportType with an empty namespace URI. This lets a reader treat the element
		/// as this type even where the schema declares another.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TransportType", ""));
		}		
		
		/// <summary>
		/// Adapts an enumerator over XML nodes so that each item comes out as a TransportTypeType.
		/// Moving and resetting are left to EnumeratorBase.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Creates a new wrapper on every read of Current, so two reads return distinct
					// objects over the same node. An item that is not an XmlNode makes the cast
					// throw InvalidCastException.
					return new TransportTypeType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // TransportTypeType
#endregion
#region Type CorporateNumberType
	/// <summary>
	/// Wraps a node whose text content is a corporate number, exposed as a plain string with no
	/// checks in this class.
	/// </summary>
	public class CorporateNumberType : Altova.Xml.TypeBase
	{		
		/// <summary>
		/// Like every StaticInfo here, this returns a freshly built metadata object drawn from the
		/// binder's Types table by this type's index constant.
		/// </summary>
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_CorporateNumberType ]);
			}
		}

		/// <summary>
		/// Hands the node to TypeBase, then runs the empty member setup.
		/// </summary>
		public CorporateNumberType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Both accessors look up the same unnamed content member on each call and let
		/// XmlTreeOperations handle the conversion, so any format rules come from that member's
		/// data type.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Yields a CorporateNumberType for each node that the inner enumerator produces.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Returns a new wrapper on each access, and the cast fails on any item that is
					// not an XmlNode.
					return new CorporateNumberType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // CorporateNumberType
#endregion
#region Type CorporateNumberType2
	/// <summary>
	/// Paired simple type for the corporate number. It exposes only SimpleType metadata and no
	/// value accessor, so any text access goes through the complex wrapper or the base class.
	/// </summary>
	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType rather than ComplexType, because the binder entry for this index
				// describes a simple type.
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_CorporateNumberType2 ]);
			}
		}

		public CorporateNumberType2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // CorporateNumberType2
#endregion
#region Type CompanyNameType
	/// <summary>
	/// Wraps a node holding a company name as text, accessed through the unnamed content member of
	/// CompanyNameType.
	/// </summary>
	public class CompanyNameType : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_CompanyNameType ]);
			}
		}

		public CompanyNameType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Each get and set runs a fresh lookup in the binder's Members table, and none of the
		/// lookups is cached.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Turns a node sequence into CompanyNameType wrappers, one new object for each read of
		/// Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new CompanyNameType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // CompanyNameType
#endregion
#region Type CompanyNameType2
	/// <summary>
	/// Simple-type companion of CompanyNameType, offering only its metadata and a wrapping
	/// constructor.
	/// </summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_CompanyNameType2 ]);
			}
		}

		public CompanyNameType2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // CompanyNameType2
#endregion
#region Type AddressType
	/// <summary>
	/// Wraps a node whose text is an address, read and written through the unnamed content member
	/// of AddressType.
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_AddressType ]);
			}
		}

		public AddressType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// The getter returns what CastToString produces for the node under this member's metadata,
		/// and the setter passes the string straight to SetValue.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_AddressType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_AddressType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Wraps each node from the inner enumerator as an AddressType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new AddressType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // AddressType
#endregion
#region Type AddressType2
	/// <summary>
	/// Simple-type companion of AddressType, with no value accessors.
	/// </summary>
	public class AddressType2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_AddressType2 ]);
			}
		}

		public AddressType2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // AddressType2
#endregion
#region Type ISOCountryType
	/// <summary>
	/// Wraps a node holding a country code as text. This class checks neither the length nor the
	/// letters of the code.
	/// </summary>
	public class ISOCountryType : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_ISOCountryType ]);
			}
		}

		public ISOCountryType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Goes through ISOCountryType's own member index, so a mismatch between this class and the
		/// binder tables would read the wrong member's metadata.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Gives an ISOCountryType for each node from the inner enumerator.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new ISOCountryType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // ISOCountryType
#endregion
#region Type ISOCountryType2
	/// <summary>
	/// Simple-type companion of ISOCountryType, exposing metadata only.
	/// </summary>
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_ISOCountryType2 ]);
			}
		}

		public ISOCountryType2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // ISOCountryType2
#endregion
#region Type ISOStateType
	/// <summary>
	/// Wraps a node holding a state code as text, with the same Value pattern as the other complex
	/// wrappers.
	/// </summary>
	public class ISOStateType : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_ISOStateType ]);
			}
		}

		public ISOStateType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Text in and out through the unnamed content member of ISOStateType. Any validation is
		/// left to XmlTreeOperations and the member's data type.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Enumerates nodes as ISOStateType wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new ISOStateType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // ISOStateType
#endregion
#region Type ISOStateType2
	/// <summary>
	/// Simple-type companion of ISOStateType, exposing metadata only.
	/// </summary>
	public class ISOStateType2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_ISOStateType2 ]);
			}
		}

		public ISOStateType2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // ISOStateType2
#endregion
#region Type ISOCityType
	/// <summary>
	/// Wraps a node holding a city name or code as text.
	/// </summary>
	public class ISOCityType : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_ISOCityType ]);
			}
		}

		public ISOCityType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Reads and writes the node text under ISOCityType's content member metadata.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Enumerates nodes as ISOCityType wrappers, creating a new one for every read of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new ISOCityType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // ISOCityType
#endregion
#region Type ISOCityType2
	/// <summary>
	/// Simple-type companion of ISOCityType, exposing metadata only.
	/// </summary>
	public class ISOCityType2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_ISOCityType2 ]);
			}
		}

		public ISOCityType2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // ISOCityType2
#endregion
#region Type ZIPCodeType
	/// <summary>
	/// Wraps a node holding a postal code as a string, so leading zeros in the text are not lost to
	/// numeric conversion in this class.
	/// </summary>
	public class ZIPCodeType : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_ZIPCodeType ]);
			}
		}

		public ZIPCodeType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Uses ZIPCodeType's content member index for both directions.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Enumerates nodes as ZIPCodeType wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new ZIPCodeType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // ZIPCodeType
#endregion
#region Type ZIPCodeType2
	/// <summary>
	/// Simple-type companion of ZIPCodeType, exposing metadata only.
	/// </summary>
	public class ZIPCodeType2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_ZIPCodeType2 ]);
			}
		}

		public ZIPCodeType2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // ZIPCodeType2
#endregion
#region Type PhoneNumber1Type
	/// <summary>
	/// Wraps the node for the first phone number, kept as free text.
	/// </summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_PhoneNumber1Type ]);
			}
		}

		public PhoneNumber1Type(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Reads and writes through PhoneNumber1Type's own member index, separate from the one
		/// PhoneNumber2Type uses.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Enumerates nodes as PhoneNumber1Type wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new PhoneNumber1Type((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // PhoneNumber1Type
#endregion
#region Type PhoneNumber1Type2
	/// <summary>
	/// Simple-type companion of PhoneNumber1Type, exposing metadata only.
	/// </summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_PhoneNumber1Type2 ]);
			}
		}

		public PhoneNumber1Type2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // PhoneNumber1Type2
#endregion
#region Type PhoneNumber2Type
	/// <summary>
	/// Wraps the node for the second phone number, with the same structure as PhoneNumber1Type but
	/// its own binder entries.
	/// </summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_PhoneNumber2Type ]);
			}
		}

		public PhoneNumber2Type(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Content access through PhoneNumber2Type's unnamed member.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Enumerates nodes as PhoneNumber2Type wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new PhoneNumber2Type((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // PhoneNumber2Type
#endregion
#region Type PhoneNumber2Type2
	/// <summary>
	/// Simple-type companion of PhoneNumber2Type, exposing metadata only.
	/// </summary>
	public class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_PhoneNumber2Type2 ]);
			}
		}

		public PhoneNumber2Type2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // PhoneNumber2Type2
#endregion
#region Type FaxType
	/// <summary>
	/// Wraps a node holding a fax number as text.
	/// </summary>
	public class FaxType : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_FaxType ]);
			}
		}

		public FaxType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Reads and writes the fax text under FaxType's content member metadata.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_FaxType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_FaxType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Enumerates nodes as FaxType wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new FaxType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // FaxType
#endregion
#region Type FaxType2
	/// <summary>
	/// Simple-type companion of FaxType, exposing metadata only.
	/// </summary>
	public class FaxType2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_FaxType2 ]);
			}
		}

		public FaxType2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // FaxType2
#endregion
#region Type TaxidType
	/// <summary>
	/// Wraps a node holding a tax identifier as text.
	/// </summary>
	public class TaxidType : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_TaxidType ]);
			}
		}

		public TaxidType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Reads and writes through TaxidType's content member, with no checks in this class on the
		/// identifier's format.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Enumerates nodes as TaxidType wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new TaxidType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // TaxidType
#endregion
#region Type TaxidType2
	/// <summary>
	/// Simple-type companion of TaxidType, exposing metadata only.
	/// </summary>
	public class TaxidType2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_TaxidType2 ]);
			}
		}

		public TaxidType2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // TaxidType2
#endregion
#region Type UrlType
	/// <summary>
	/// Wraps a node holding a URL as a plain string. Nothing here parses it or checks that it is
	/// well formed.
	/// </summary>
	public class UrlType : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_UrlType ]);
			}
		}

		public UrlType(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
		
		/// <summary>
		/// Reads and writes the URL text under UrlType's content member metadata.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_UrlType_altova_unnamed ];
				return XmlTreeOperations.CastToString(Node, ti);
			}
			set 
			{
				Altova.TypeInfo.MemberInfo ti = Part_by_Supplier_TypeInfo.binder.Members[ Part_by_Supplier_TypeInfo._altova_mi_altova_UrlType_altova_unnamed ];
				XmlTreeOperations.SetValue(Node, ti, value);
			}
		}
		
		
		/// <summary>
		/// Enumerates nodes as UrlType wrappers, creating a new one for every read of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new UrlType((XmlNode)InnerCurrent);
				}
			}
		}
		
	} // UrlType
#endregion
#region Type UrlType2
	/// <summary>
	/// Simple-type companion of UrlType, and the last of the pairs. Like the others it has an empty
	/// member setup and no value accessors.
	/// </summary>
	public class UrlType2 : Altova.Xml.TypeBase
	{		
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[ Part_by_Supplier_TypeInfo._altova_ti_altova_UrlType2 ]);
			}
		}

		public UrlType2(XmlNode init) : base(init) {
			instantiateMembers();
		}


		private void instantiateMembers()
		{
		}
		
	} // UrlType2
#endregion
	
}
