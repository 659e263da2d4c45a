/*
 * Wraps XML nodes of a quotation item schema in typed accessor classes that all lean on the shared
 * Quotation_Item_TypeInfo binder for their type and member metadata. Each wrapper takes an XmlNode
 * in its constructor and reads or writes that node's text through XmlTreeOperations, looking up
 * the matching MemberInfo from binder.Members on every access. The wrappers with a Value property
 * also have a nested Enumerator that turns each node from an inner enumerator into a new wrapper.
 * TransportTypeType also maps its text to and from EnumValues by facet position. Each class named
 * with a trailing 2 only exposes SimpleType metadata and a constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using Altova;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Quotation_Item
	{
		/// <summary>
		/// Wraps an element whose text is drawn from a fixed list of thirteen strings.
		/// EnumerationValue converts between that text and EnumValues, while Value gives the raw
		/// string with no check against the list.
		/// </summary>
		public class TransportTypeType : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_TransportTypeType]); } }
			/// <summary>
			/// instantiateMembers is empty here, so construction adds nothing beyond what the base
			/// constructor does with the node.
			/// </summary>
			public TransportTypeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			/// <summary>
			/// The numeric value of each member is its declaration position, from eAIR = 0 to
			/// eUNDECLARED = 12, and the setter below writes facets[value + 1]. Reordering or
			/// inserting members therefore shifts which string each member writes. Invalid is -1,
			/// which lies outside the 0 to 12 range the setter accepts.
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
				Invalid = -1,
			}
			/// <summary>
			/// Both accessors rely on the same offset of 1 between enum value and facet index, and
			/// on the same count of 13.
			/// </summary>
			public TransportTypeType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
					// The text is read as a string and handed to GetEnumerationIndex with offset 1
					// and count 13, the same offset and range the setter uses. The result is cast
					// straight to EnumValues with no further check.
					return (TransportTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(m, XmlTreeOperations.CastToString(Node, m), 1, 13);
				}
				set
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
					// Only 0 to 12 pass, so facets[0] is never written. For example, eTRUCK (2)
					// writes facets[3].stringValue. Invalid (-1) or any other integer cast to the
					// enum throws IndexOutOfRangeException before the node is touched.
					if ((int)value >= 0 && (int)value < 13)
						XmlTreeOperations.SetValue(Node, m, m.DataType.facets[(int)value + 1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// The raw text accessor does no enumeration check, so any string can be written here
			/// even if it matches none of the facets that EnumerationValue uses.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, m);
				}
				set
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, m, value);
				}
			}
			/// <summary>
			/// Sets an xsi:type attribute in the XML Schema instance namespace. Its value is the
			/// qualified name TransportType with an empty namespace URI. Calling it again writes
			/// the same attribute with the same value.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute(Node, "xsi:type", @"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportType", ""));
			}
			/// <summary>
			/// Current builds a fresh TransportTypeType on each read, so successive reads at one
			/// position give distinct wrappers over the same node. The cast throws
			/// InvalidCastException if the inner enumerator yields something other than an XmlNode.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current { get { return new TransportTypeType((System.Xml.XmlNode)InnerCurrent); } }
			}
		}
		/// <summary>
		/// Complex-type wrapper whose Value reads and writes the node's text as a plain string.
		/// Unlike TransportTypeType, it has no enumeration mapping.
		/// </summary>
		public class CorporateNumberType : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CorporateNumberType]); } }
			public CorporateNumberType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			public string Value
			{
				get
				{
					// The MemberInfo is fetched from the shared binder on every get and set
					// instead of being stored in the instance, so the wrapper holds no state
					// beyond its node.
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, m);
				}
				set
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, m, value);
				}
			}
			/// <summary>
			/// Yields a new CorporateNumberType for each node from the inner enumerator. It follows
			/// the same pattern and cast rule as the TransportTypeType enumerator.
			/// </summary>
			new internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current { get { return new CorporateNumberType((System.Xml.XmlNode)InnerCurrent); } }
			}
		}
		/// <summary>
		/// Exposes only SimpleType metadata and a constructor. It has no Value property and no
		/// Enumerator, so text access goes through CorporateNumberType or the base class.
		/// </summary>
		public class CorporateNumberType2 : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CorporateNumberType2]); } }
			public CorporateNumberType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// Same pattern as CorporateNumberType: a complex-type wrapper with string Value and an
		/// enumerator. Its metadata comes from the CompanyNameType entries in the binder.
		/// </summary>
		public class CompanyNameType : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CompanyNameType]); } }
			public CompanyNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			public string Value
			{
				get
				{
					// Uses the CompanyNameType unnamed member entry, so this accessor targets the
					// node's own text content.
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, m);
				}
				set
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, m, value);
				}
			}
			new internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current { get { return new CompanyNameType((System.Xml.XmlNode)InnerCurrent); } }
			}
		}
		/// <summary>
		/// Simple-type metadata wrapper paired with CompanyNameType. It has no accessors of its
		/// own.
		/// </summary>
		public class CompanyNameType2 : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CompanyNameType2]); } }
			public CompanyNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// Complex-type wrapper for an address value, with a string Value and an enumerator like
		/// the other complex wrappers.
		/// </summary>
		public class AddressType : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_AddressType]); } }
			public AddressType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			public string Value
			{
				get
				{
					// The lookup key is the AddressType member entry. Using another type's key
					// here would read the wrong member metadata for this node.
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, m);
				}
				set
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, m, value);
				}
			}
			new internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current { get { return new AddressType((System.Xml.XmlNode)InnerCurrent); } }
			}
		}
		/// <summary>
		/// Simple-type metadata companion to AddressType. It only builds a SimpleType from the
		/// binder on each StaticInfo read.
		/// </summary>
		public class AddressType2 : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_AddressType2]); } }
			public AddressType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// Country wrapper. Value passes any string straight through, with no list check made here.
		/// </summary>
		public class ISOCountryType : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOCountryType]); } }
			public ISOCountryType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
					// Reads the text through CastToString with the ISOCountryType member info
					// fetched just before.
					return XmlTreeOperations.CastToString(Node, m);
				}
				set
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, m, value);
				}
			}
			new internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current { get { return new ISOCountryType((System.Xml.XmlNode)InnerCurrent); } }
			}
		}
		/// <summary>
		/// Simple-type counterpart of ISOCountryType. It holds only metadata and a constructor.
		/// </summary>
		public class ISOCountryType2 : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOCountryType2]); } }
			public ISOCountryType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// State wrapper with the same string Value and enumerator shape as ISOCountryType.
		/// </summary>
		public class ISOStateType : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOStateType]); } }
			public ISOStateType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
					// Reads the state text through the ISOStateType member entry fetched on this
					// call.
					return XmlTreeOperations.CastToString(Node, m);
				}
				set
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, m, value);
				}
			}
			new internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current { get { return new ISOStateType((System.Xml.XmlNode)InnerCurrent); } }
			}
		}
		/// <summary>
		/// Simple-type metadata companion to ISOStateType.
		/// </summary>
		public class ISOStateType2 : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOStateType2]); } }
			public ISOStateType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// City wrapper following the same complex-type pattern, with text access through Value.
		/// </summary>
		public class ISOCityType : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOCityType]); } }
			public ISOCityType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, m);
				}
				set
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
					// Writes the string through SetValue using the ISOCityType member entry. No
					// format check is made here before writing.
					XmlTreeOperations.SetValue(Node, m, value);
				}
			}
			new internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current { get { return new ISOCityType((System.Xml.XmlNode)InnerCurrent); } }
			}
		}
		/// <summary>
		/// Simple-type metadata companion to ISOCityType.
		/// </summary>
		public class ISOCityType2 : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ISOCityType2]); } }
			public ISOCityType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// Postal code wrapper. Value is a plain string, so leading zeros are kept as written
		/// rather than parsed into a number.
		/// </summary>
		public class ZIPCodeType : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ZIPCodeType]); } }
			public ZIPCodeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, m);
				}
				set
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
					// The string goes to SetValue unchanged. Its content is not checked in this
					// class.
					XmlTreeOperations.SetValue(Node, m, value);
				}
			}
			new internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current { get { return new ZIPCodeType((System.Xml.XmlNode)InnerCurrent); } }
			}
		}
		/// <summary>
		/// Simple-type metadata companion to ZIPCodeType.
		/// </summary>
		public class ZIPCodeType2 : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ZIPCodeType2]); } }
			public ZIPCodeType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
		/// <summary>
		/// Phone number wrapper, built the same way: string Value, an enumerator, and ComplexType
		/// metadata.
		/// </summary>
		public class PhoneNumber1Type : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_PhoneNumber1Type]); } }
			public PhoneNumber1Type(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, m);
				}
				set
				{
					Altova.TypeInfo.MemberInfo m = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
					// Writes the given string through SetValue with the PhoneNumber1Type member
					// entry. No parsing happens here.
					XmlTreeOperations.SetValue(Node, m, value);
				}
			}
			new internal class Enumerator : EnumeratorBase, IEnumerator
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				/// <summary>
				/// Wraps each node from the inner enumerator in a new PhoneNumber1Type on every
				/// Current read.
				/// </summary>
				public override object Current { get { return new PhoneNumber1Type((System.Xml.XmlNode)InnerCurrent); } }
			}
		}
		/// <summary>
		/// Simple-type metadata companion to PhoneNumber1Type, with a constructor that adds nothing
		/// beyond the base constructor.
		/// </summary>
		public class PhoneNumber1Type2 : Altova.Xml.TypeBase
		{
			[Browsable(false)]
			new public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_PhoneNumber1Type2]); } }
			public PhoneNumber1Type2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
}
