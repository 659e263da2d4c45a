/*
 * Wraps nodes of an XML document as typed objects for entity data such as logo URL, e-mail,
 * contact name, entity type, short name, company kind, description, address, ISO country, state
 * and city, ZIP code, location type, a default flag and log text and message. Each wrapper gets
 * its node at construction and hands it to TypeBase. Reads and writes go through
 * XmlTreeOperations, using member descriptors looked up by index in the shared static
 * Entity_TypeInfo.binder tables, which are the only state the classes share. The enumerated types
 * also map enum members to facet strings by position. Nested Enumerator classes turn a plain
 * sequence of XmlNode items into wrappers of the matching class.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Compression;
using System.Security.Cryptography;
using Altova.Types;
using Altova.Xml;
using Altova;

namespace XmlV2Class.Entity
{
	/// <summary>
	///	UrllogoType
	///	 Urllogo Complex Type
	/// </summary>
	public class UrllogoType : TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType descriptor on every read by indexing the shared
		/// Entity_TypeInfo.binder.Types table with this class's type index, so two reads return
		/// distinct descriptor objects and a reference comparison between them is false.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_UrllogoType]);
			}
		}

		/// <summary>
		/// The wrapper holds no data of its own: the node goes to the TypeBase constructor, and
		/// every accessor below works on the inherited Node.
		/// </summary>
		public UrllogoType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Both accessors fetch the same member descriptor, the one this class keeps under its
		/// _unnamed index, and pass it with Node to XmlTreeOperations, so the getter reads the
		/// string the setter writes.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Adapts a plain IEnumerator. Each read of Current casts the inner item to XmlNode and
		/// wraps it in a new UrllogoType, so repeated reads give separate wrappers, and an item
		/// that is not an XmlNode throws InvalidCastException on that read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new UrllogoType((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	UrllogoType2
	///	 Urllogo SimpleType
	/// </summary>
	public class UrllogoType2 : TypeBase
	{
		/// <summary>
		/// Unlike its ComplexType counterpart, this class describes itself with a SimpleType
		/// descriptor and exposes no Value accessor or Enumerator, only the node it is built on.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_UrllogoType2]);
			}
		}

		public UrllogoType2(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	eMailType
	///	 email Complex Type
	/// </summary>
	public class eMailType : TypeBase
	{
		/// <summary>
		/// Same lookup as the other StaticInfo properties, but keyed by the eMailType index. A
		/// wrong index here silently describes a different schema type.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_eMailType]);
			}
		}

		public eMailType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The getter and setter must use the same member index. If one of them is edited alone,
		/// the value written is no longer the value read back.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Current casts each inner item to XmlNode and constructs a fresh eMailType around it. The
		/// cast fails with InvalidCastException for any item of another type.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new eMailType((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	eMailType2
	///	 email SimpleType
	/// </summary>
	public class eMailType2 : TypeBase
	{
		/// <summary>
		/// Keyed by the eMailType2 index, which is separate from the eMailType index, so the two
		/// classes receive different descriptors.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_eMailType2]);
			}
		}

		public eMailType2(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	ContactNameType
	///	 Contact Complex Type
	/// </summary>
	public class ContactNameType : TypeBase
	{

		/// <summary>
		/// Returns a new ComplexType built from the binder entry at the ContactNameType index.
		/// Nothing is cached between reads.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ContactNameType]);
			}
		}

		public ContactNameType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Reads and writes the contact name as a plain string through the member descriptor at the
		/// ContactNameType index. The setter performs no checks of its own before handing the value
		/// to SetValue.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Yields a new ContactNameType for each node produced by the wrapped enumerator.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new ContactNameType((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	ContactNameType2
	///	 Contact SimpleType
	/// </summary>
	public class ContactNameType2 : TypeBase
	{
		/// <summary>
		/// SimpleType descriptor for the contact name, looked up by the ContactNameType2 index.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ContactNameType2]);
			}
		}

		public ContactNameType2(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	TypeEntityType
	///	 TypeEntity Complex Type
	/// </summary>
	public class TypeEntityType : TypeBase
	{

		/// <summary>
		/// Descriptor for the entity-type complex type. The EnumerationValue accessor below reads
		/// facets from the member descriptor, not from this type descriptor.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}

		public TypeEntityType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The getter reads the node's string and passes it to GetEnumerationIndex with start 0 and
		/// count 8. That is the same facet window the setter writes, so enum member n corresponds
		/// to facet n.
		/// </summary>
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return (EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 8);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Only members 0 through 7 pass the check. For example, eCARRIER (6) writes
				// facets[6].stringValue. Invalid (-1), or any integer of 8 or more cast to
				// EnumValues, throws IndexOutOfRangeException before SetValue is reached, so
				// nothing is written.
				if ((int)value >= 0 && (int)value < 8)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Gives the raw string behind EnumerationValue. Its setter passes any string to SetValue
		/// without the 0–7 index check that EnumerationValue applies.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Sets an attribute named xsi:type in the XML Schema instance namespace. Its value is the
		/// qualified name TypeEntity with an empty namespace URI.
		/// </summary>
		public void SetXsiType ()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeEntity", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					// A new TypeEntityType is built on every read of Current.
					return new TypeEntityType((XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Members 0 through 7 are facet positions, so reordering or inserting members changes
		/// which facet string each one reads and writes. Invalid is -1, which lies outside the
		/// range the setter accepts.
		/// </summary>
		public enum EnumValues
		{
			eCUSTOMS_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE = 5,
			eCARRIER = 6,
			eSUPPLIER_CARRIER = 7,
			Invalid = -1
		}

	}

	/// <summary>
	///	ShortNameType
	///	 ShortName Complex Type
	/// </summary>
	public class ShortNameType : TypeBase
	{

		/// <summary>
		/// New descriptor per read, from the ShortNameType entry of the binder.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ShortNameType]);
			}
		}

		public ShortNameType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Plain string access to the short name through the member at the ShortNameType index. No
		/// enumeration mapping applies here.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Wraps each inner node in a new ShortNameType when Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new ShortNameType((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	ShortNameType2
	///	 Shortname SimpleType
	/// </summary>
	public class ShortNameType2 : TypeBase
	{
		/// <summary>
		/// SimpleType descriptor from the ShortNameType2 entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ShortNameType2]);
			}
		}

		public ShortNameType2(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	CompanyKindType
	///	 CompanyKind Complex Type
	/// </summary>
	public class CompanyKindType : TypeBase
	{

		/// <summary>
		/// Descriptor for the company-kind complex type, built anew on each read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_CompanyKindType]);
			}
		}

		public CompanyKindType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Maps the node's string to a member using facet start 0 and count 4, matching the
		/// four-value window the setter uses.
		/// </summary>
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return (EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 4);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Accepts 0 through 3. For example, eTRADER (2) writes facets[2].stringValue.
				// Invalid (-1) or 4 throws IndexOutOfRangeException and leaves the node as it was.
				if ((int)value >= 0 && (int)value < 4)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// The raw string counterpart of EnumerationValue. Writing through this setter skips the
		/// index check above.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Writes xsi:type with the qualified name CompanyKind and an empty namespace URI, in the
		/// XML Schema instance namespace.
		/// </summary>
		public void SetXsiType ()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("CompanyKind", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new CompanyKindType((XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Each number is a facet position in the 0–3 window used by EnumerationValue, so the order
		/// here must follow the facet order.
		/// </summary>
		public enum EnumValues
		{
			ePRODUCER = 0,
			eSERVICES = 1,
			eTRADER = 2,
			eTRADER_PRODUCER = 3,
			Invalid = -1
		}

	}
	/// <summary>
	///	DescriptionType
	///	 Description Complex Type
	/// </summary>
	public class DescriptionType : TypeBase
	{

		/// <summary>
		/// Descriptor for the description complex type, looked up by the DescriptionType index.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_DescriptionType]);
			}
		}

		public DescriptionType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Reads and writes the description string through the member at the DescriptionType index.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Yields a new DescriptionType for each inner XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new DescriptionType((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	DescriptionType2
	///	 Description SimpleType
	/// </summary>
	public class DescriptionType2 : TypeBase
	{
		/// <summary>
		/// SimpleType descriptor from the DescriptionType2 entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_DescriptionType2]);
			}
		}

		public DescriptionType2(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	AddressType3
	///	 Address Complex Type
	/// </summary>
	public class AddressType3 : TypeBase
	{
		/// <summary>
		/// Descriptor for the address complex type. The suffix 3 selects the AddressType3 binder
		/// entry, which is separate from the AddressType4 entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_AddressType3]);
			}
		}

		public AddressType3(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// String access to the address through the member at the AddressType3 index.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Casts each inner item to XmlNode and wraps it in a new AddressType3.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new AddressType3((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	AddressType4
	///	 address SimpleType
	/// </summary>
	public class AddressType4 : TypeBase
	{
		/// <summary>
		/// SimpleType descriptor from the AddressType4 entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_AddressType4]);
			}
		}

		public AddressType4(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	ISOCountryType3
	///	 ISOCountry Complex Type
	/// </summary>
	public class ISOCountryType3 : TypeBase
	{
		/// <summary>
		/// Descriptor for the ISO country complex type, taken from the ISOCountryType3 entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ISOCountryType3]);
			}
		}

		public ISOCountryType3(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The country value is handled as a plain string. No code here checks its length or format
		/// before SetValue.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Wraps each inner node in a new ISOCountryType3 on every read of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new ISOCountryType3((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	ISOCountryType4
	///	 ISOCountry SimpleType
	/// </summary>
	public class ISOCountryType4 : TypeBase
	{
		/// <summary>
		/// SimpleType descriptor from the ISOCountryType4 entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ISOCountryType4]);
			}
		}

		public ISOCountryType4(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	ISOStateType3
	///	 ISOState Complex Type
	/// </summary>
	public class ISOStateType3 : TypeBase
	{
		/// <summary>
		/// Descriptor for the ISO state complex type, from the ISOStateType3 entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ISOStateType3]);
			}
		}

		public ISOStateType3(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Reads and writes the state string through the member at the ISOStateType3 index.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Produces a new ISOStateType3 per read of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new ISOStateType3((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	ISOStateType4
	///	 ISOState SimpleType
	/// </summary>
	public class ISOStateType4 : TypeBase
	{
		/// <summary>
		/// SimpleType descriptor from the ISOStateType4 entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ISOStateType4]);
			}
		}

		public ISOStateType4(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	ISOCityType3
	///	 ISOCity Complex Type
	/// </summary>
	public class ISOCityType3 : TypeBase
	{
		/// <summary>
		/// Descriptor for the ISO city complex type, from the ISOCityType3 entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ISOCityType3]);
			}
		}

		public ISOCityType3(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// String access to the city through the member at the ISOCityType3 index.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Casts each inner item to XmlNode and wraps it in a new ISOCityType3.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new ISOCityType3((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	ISOCityType4
	///	 ISOCity SimpleType
	/// </summary>
	public class ISOCityType4 : TypeBase
	{
		/// <summary>
		/// SimpleType descriptor from the ISOCityType4 entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ISOCityType4]);
			}
		}

		public ISOCityType4(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	ZIPCodeType3
	///	 ZIPCode Complex Type
	/// </summary>
	public class ZIPCodeType3 : TypeBase
	{
		/// <summary>
		/// Descriptor for the ZIP code complex type, from the ZIPCodeType3 entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ZIPCodeType3]);
			}
		}

		public ZIPCodeType3(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The ZIP code is kept as a string rather than a number, so the text is passed to and from
		/// the node unchanged by this class.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Yields a new ZIPCodeType3 for each inner XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new ZIPCodeType3((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	ZIPCodeType4
	///	 ZIPCode SimpleType
	/// </summary>
	public class ZIPCodeType4 : TypeBase
	{
		/// <summary>
		/// SimpleType descriptor from the ZIPCodeType4 entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ZIPCodeType4]);
			}
		}

		public ZIPCodeType4(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	LocationTypeType
	///	 locationType Complex Type
	/// </summary>
	public class LocationTypeType : TypeBase
	{

		/// <summary>
		/// Descriptor for the location-type complex type, from the LocationTypeType entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_LocationTypeType]);
			}
		}

		public LocationTypeType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Unlike the other enumerated types, the facet window here starts at 1 and spans 9
		/// positions, so facet 0 is never matched and enum member n corresponds to facet n + 1.
		/// </summary>
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				return (EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 9);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				// The check runs on the enum number (0–8), but the facet index used is one higher.
				// eFOR (0) writes facets[1].stringValue, and eCUS (8) writes
				// facets[9].stringValue. A value of 9 or -1 throws IndexOutOfRangeException before
				// any write.
				if ((int)value >= 0 && (int)value < 9)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw string access. Through this setter a caller can store any string, including one that
		/// EnumerationValue does not map to a member.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Writes xsi:type with the qualified name LocationType and an empty namespace URI, in the
		/// XML Schema instance namespace.
		/// </summary>
		public void SetXsiType ()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LocationType", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new LocationTypeType((XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Numbers run one below the facet positions because of the +1 offset in EnumerationValue.
		/// Adding a member at the end needs both the 9 in the getter and the 9 in the setter raised
		/// to match.
		/// </summary>
		public enum EnumValues
		{
			eFOR = 0,
			eCOM = 1,
			eWDC = 2,
			eCBW = 3,
			eMIX = 4,
			eTCL = 5,
			eCLI = 6,
			eSUP = 7,
			eCUS = 8,
			Invalid = -1
		}

	}
	/// <summary>
	///	DefaultType
	///	 Default Complex Type
	/// </summary>
	public class DefaultType : TypeBase
	{

		/// <summary>
		/// Descriptor for the default-flag complex type, from the DefaultType entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_DefaultType]);
			}
		}

		public DefaultType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The only accessor in this group that works with a bool rather than a string. The getter
		/// converts the node's content with CastToBool, and the setter passes the bool to SetValue.
		/// </summary>
		public bool Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				return XmlTreeOperations.CastToBool(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Wraps each inner node in a new DefaultType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new DefaultType((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	DefaultType2
	///	 Default SimpleType
	/// </summary>
	public class DefaultType2 : TypeBase
	{
		/// <summary>
		/// SimpleType descriptor from the DefaultType2 entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_DefaultType2]);
			}
		}

		public DefaultType2(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	LogTextType
	///	 logText Complex Type
	/// </summary>
	public class LogTextType : TypeBase
	{
		/// <summary>
		/// Descriptor for the log-text complex type, from the LogTextType entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}

		public LogTextType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Reads and writes the log text as a plain string through the member at the LogTextType
		/// index.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Produces a new LogTextType per read of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					return new LogTextType((XmlNode)InnerCurrent);
				}
			}
		}

	}

	/// <summary>
	///	LogTextType2
	///	 logText SimpleType
	/// </summary>
	public class LogTextType2 : TypeBase
	{
		/// <summary>
		/// SimpleType descriptor from the LogTextType2 entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}

		public LogTextType2(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

	}

	/// <summary>
	///	LogMessageType
	///	 logMessage Complex Type
	/// </summary>
	public class LogMessageType : TypeBase
	{
		/// <summary>
		/// Descriptor for the log-message complex type, from the LogMessageType entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}

		public LogMessageType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Maps the node's string to a member using facet start 0 and count 4, the same window the
		/// setter writes.
		/// </summary>
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return (EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 4);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Accepts 0 through 3. eXML_NOT_VALID (3) writes facets[3].stringValue, while
				// Invalid (-1) or 4 throws IndexOutOfRangeException and writes nothing.
				if ((int)value >= 0 && (int)value < 4)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// The raw string counterpart of EnumerationValue. Its setter bypasses the 0–3 index check.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Writes xsi:type with the qualified name LogMessage and an empty namespace URI, in the
		/// XML Schema instance namespace.
		/// </summary>
		public void SetXsiType ()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LogMessage", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// A new LogMessageType is built on every read of Current.
			/// </summary>
			public override object Current {
				get {
					return new LogMessageType((XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Members 0 through 3 are facet positions in the window used by EnumerationValue, so their
		/// order must follow the facet order. Invalid is -1 and is rejected by the setter.
		/// </summary>
		public enum EnumValues
		{
			eERROR = 0,
			eOK = 1,
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			eXML_NOT_VALID = 3,
			Invalid = -1
		}

	}
}
