/*
 * Wraps nodes of an XmlNode tree in typed classes that read and write their content through the
 * type and member tables held in MaterialStructureActual_TypeInfo.binder. Each wrapper takes a
 * node in its constructor and keeps no value of its own: every accessor looks up a member info by
 * an integer constant and passes it, with Node, to XmlTreeOperations, which does the conversion
 * and the writing. Classes with a Value property describe themselves as complex types, while the
 * paired simple-type classes expose only their metadata. Two classes map text to and from a C#
 * enum by facet index. Nested Enumerator classes turn an enumeration of nodes into one of
 * wrappers.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Reflection;
using Altova.Xml;
using Altova.Xml.XPath;
using Altova.Xml.XSLT;
using SchemaTypes=Altova.Types;


namespace XmlV2Class.MaterialStructureActual
{
	/// <summary>
	/// Exposes the text content of one node as a string; every lookup in binder.Types and
	/// binder.Members goes through this class's own index constants, so what it reads depends
	/// entirely on those constants pointing at its entries.
	/// </summary>
	public class SOLMERENCodeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType object around the binder entry on each read instead of caching
		/// one.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
			}
		}

		/// <summary>
		/// The node goes straight to the base constructor; instantiateMembers runs afterwards and
		/// has an empty body here, so construction does nothing more.
		/// </summary>
		public SOLMERENCodeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				// The member info is fetched again on every get and set, and the text is read from
				// Node at call time through CastToString, so the wrapper holds no copy of the
				// value.
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				// Conversion and placement of the new text follow the rules in mi, not anything in
				// this class.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// Passes the inner enumerator to EnumeratorBase, which drives the iteration; this
			/// class only changes what Current returns.
			/// </summary>
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					// Each read of Current casts the inner item to XmlNode and builds a new
					// wrapper, so two reads at the same position give distinct objects over one
					// node; an item that is not an XmlNode makes the cast throw
					// InvalidCastException.
					return new SOLMERENCodeType((XmlNode)InnerCurrent);
				}
			}
		}

	}	// SOLMERENCodeType

	/// <summary>
	/// Simple-type counterpart of SOLMERENCodeType: it has StaticInfo and a constructor but no
	/// accessor for the node's text and no Enumerator.
	/// </summary>
	public class SOLMERENCodeType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Returns a SimpleType rather than a ComplexType wrapper, built anew on every
				// read.
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);
			}
		}

		public SOLMERENCodeType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// SOLMERENCodeType2

	/// <summary>
	/// Same shape as SOLMERENCodeType, keyed by the RevType2 constants: a string Value over the
	/// node's text and an Enumerator that yields RevType2 wrappers.
	/// </summary>
	public class RevType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_RevType2]);
			}
		}

		public RevType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				// Uses the RevType2 member constant; if that constant indexed another type's
				// entry, reads and writes would follow that type's rules instead.
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_RevType2_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_RevType2_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					// Wraps each inner node afresh on every read of Current.
					return new RevType2((XmlNode)InnerCurrent);
				}
			}
		}

	}	// RevType2

	/// <summary>
	/// Metadata-only simple type paired with RevType2; it offers no way to read or write the node's
	/// content.
	/// </summary>
	public class RevType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_RevType3]);
			}
		}

		public RevType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// RevType3

	/// <summary>
	/// Wraps a node whose text is exposed as Value; it carries no enum mapping, so any string is
	/// passed on to SetValue unchanged by this class.
	/// </summary>
	public class StatusType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_StatusType]);
			}
		}

		public StatusType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				// Looks up the StatusType member entry on each access; nothing is cached between
				// calls.
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					// Yields a new StatusType per read of Current.
					return new StatusType((XmlNode)InnerCurrent);
				}
			}
		}

	}	// StatusType

	/// <summary>
	/// Simple-type metadata for the status content, with no value accessor.
	/// </summary>
	public class StatusType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_StatusType2]);
			}
		}

		public StatusType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// StatusType2

	/// <summary>
	/// String wrapper of the same pattern, keyed by the ExtraSupplierDataType constants.
	/// </summary>
	public class ExtraSupplierDataType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
			}
		}

		public ExtraSupplierDataType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				// Passes the caller's string with mi, so any checking of the value is left to
				// XmlTreeOperations.SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					return new ExtraSupplierDataType((XmlNode)InnerCurrent);
				}
			}
		}

	}	// ExtraSupplierDataType

	/// <summary>
	/// Simple-type metadata paired with ExtraSupplierDataType; only StaticInfo is available.
	/// </summary>
	public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
			}
		}

		public ExtraSupplierDataType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// ExtraSupplierDataType2

	/// <summary>
	/// Simple-type metadata class with no complex-type counterpart declared among these classes; it
	/// offers only StaticInfo and a constructor.
	/// </summary>
	public class CompanyNumberType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyNumberType3]);
			}
		}

		public CompanyNumberType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// CompanyNumberType3

	/// <summary>
	/// String wrapper keyed by the CompanyPartNumberType3 constants, with an Enumerator for
	/// sequences of such nodes.
	/// </summary>
	public class CompanyPartNumberType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
			}
		}

		public CompanyPartNumberType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				// Reads through the CompanyPartNumberType3 member entry; CompanyPartNumberType5
				// has its own constants, so the two are looked up separately even though their
				// code matches.
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					return new CompanyPartNumberType3((XmlNode)InnerCurrent);
				}
			}
		}

	}	// CompanyPartNumberType3

	/// <summary>
	/// Simple-type metadata paired with CompanyPartNumberType3.
	/// </summary>
	public class CompanyPartNumberType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
			}
		}

		public CompanyPartNumberType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// CompanyPartNumberType4

	/// <summary>
	/// String wrapper keyed by the SupplierNumberType3 constants.
	/// </summary>
	public class SupplierNumberType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_SupplierNumberType3]);
			}
		}

		public SupplierNumberType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_SupplierNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_SupplierNumberType3_altova_unnamed];
				// Writes the text through the member info looked up just above; the binder is read
				// again rather than reusing the getter's lookup.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					return new SupplierNumberType3((XmlNode)InnerCurrent);
				}
			}
		}

	}	// SupplierNumberType3

	/// <summary>
	/// Simple-type metadata paired with SupplierNumberType3, with no value accessor.
	/// </summary>
	public class SupplierNumberType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_SupplierNumberType4]);
			}
		}

		public SupplierNumberType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// SupplierNumberType4

	/// <summary>
	/// String wrapper of the same pattern, keyed by the CompanyPartNumberType5 constants.
	/// </summary>
	public class CompanyPartNumberType5 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyPartNumberType5]);
			}
		}

		public CompanyPartNumberType5(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyPartNumberType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyPartNumberType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					// Yields a new CompanyPartNumberType5 per read of Current.
					return new CompanyPartNumberType5((XmlNode)InnerCurrent);
				}
			}
		}

	}	// CompanyPartNumberType5

	/// <summary>
	/// Simple-type metadata paired with CompanyPartNumberType5.
	/// </summary>
	public class CompanyPartNumberType6 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyPartNumberType6]);
			}
		}

		public CompanyPartNumberType6(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// CompanyPartNumberType6

	/// <summary>
	/// Adds an enum view over the node's text to the usual string Value and can stamp the node with
	/// an xsi:type attribute naming ItemType.
	/// </summary>
	public class ItemTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ItemTypeType]);
			}
		}

		public ItemTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The declared members take 0 and 1 by order, and those numbers are used directly as facet
		/// indexes, so reordering or inserting members changes which facet string is written;
		/// Invalid is -1, outside that range.
		/// </summary>
		public enum EnumValues : int
		{
			eP, 
			eM, 
			Invalid = -1
		};


		// BEGIN FIELDS

		// BEGIN FIELD: EnumerationValue EnumValues - Enumeration
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Converts the node text with CastToString, then asks GetEnumerationIndex for its
				// position within the bounds 0 and 2, which cover the two declared members, and
				// casts the result to EnumValues.
				return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Only 0 and 1 pass; Invalid (-1) or a cast integer such as 2 throws
				// IndexOutOfRangeException before the node is touched. For eM, which is 1, the
				// text written is facets[1].stringValue of the member's data type.
				if ((int)value >= 0 && (int)value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		// END FIELD: EnumerationValue EnumValues - Enumeration
		public string Value {
			get {
				// Reads the same member as EnumerationValue but returns raw text, with no mapping
				// to the enum.
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Writes raw text with no range check of its own, unlike the EnumerationValue
				// setter.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELDS


		public void SetXsiType()
		{
			// Sets the xsi:type attribute in the XML Schema instance namespace to the qualified
			// name ItemType with an empty namespace, so schema-aware readers take the element as
			// that type.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ItemType", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					// Yields a new ItemTypeType per read of Current.
					return new ItemTypeType((XmlNode)InnerCurrent);
				}
			}
		}

	}	// ItemTypeType

	/// <summary>
	/// String wrapper keyed by the ISOCountryType5 constants; Value passes no country list to the
	/// binder calls, so any check is left to the member's type info.
	/// </summary>
	public class ISOCountryType5 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ISOCountryType5]);
			}
		}

		public ISOCountryType5(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				// Looks up the ISOCountryType5 member entry anew on each read.
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					return new ISOCountryType5((XmlNode)InnerCurrent);
				}
			}
		}

	}	// ISOCountryType5

	/// <summary>
	/// Simple-type metadata paired with ISOCountryType5.
	/// </summary>
	public class ISOCountryType6 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ISOCountryType6]);
			}
		}

		public ISOCountryType6(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// ISOCountryType6

	/// <summary>
	/// String wrapper keyed by the HTSPlantType constants, with an Enumerator over sequences of
	/// such nodes.
	/// </summary>
	public class HTSPlantType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_HTSPlantType]);
			}
		}

		public HTSPlantType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				// Writes through the HTSPlantType member entry fetched just above.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					return new HTSPlantType((XmlNode)InnerCurrent);
				}
			}
		}

	}	// HTSPlantType

	/// <summary>
	/// Simple-type metadata paired with HTSPlantType.
	/// </summary>
	public class HTSPlantType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_HTSPlantType2]);
			}
		}

		public HTSPlantType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// HTSPlantType2

	/// <summary>
	/// Enum view over the node's text with six named values, plus a raw string Value and an
	/// xsi:type setter naming TypeOfMaterial.
	/// </summary>
	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
			}
		}

		public TypeOfMaterialType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Members are numbered 0 to 5 by declaration order and those numbers index the data type's
		/// facets directly, so the order here must match the facet order; Invalid stays at -1.
		/// </summary>
		public enum EnumValues : int
		{
			eFERT, 
			eHALB, 
			eZERS, 
			eZFHM, 
			eZHIB, 
			eZROH, 
			Invalid = -1
		};


		// BEGIN FIELDS

		// BEGIN FIELD: EnumerationValue EnumValues - Enumeration
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Passes the bounds 0 and 6 to GetEnumerationIndex, matching the six declared
				// members, and casts the returned position to EnumValues.
				return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Accepts 0 to 5 only: eZHIB, which is 4, writes facets[4].stringValue, eZROH at 5
				// is the last allowed, and 6 or Invalid throws IndexOutOfRangeException without
				// changing the node.
				if ((int)value >= 0 && (int)value < 6)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		// END FIELD: EnumerationValue EnumValues - Enumeration
		public string Value {
			get {
				// Returns the same text the enum getter reads, before any mapping.
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Bypasses the facet table, so a string not among the facets can be stored here.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELDS


		public void SetXsiType()
		{
			// Marks the node with xsi:type set to TypeOfMaterial in the empty namespace, using the
			// XML Schema instance namespace for the attribute.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeOfMaterial", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					return new TypeOfMaterialType((XmlNode)InnerCurrent);
				}
			}
		}

	}	// TypeOfMaterialType

	/// <summary>
	/// String wrapper keyed by the SerialNumberType constants.
	/// </summary>
	public class SerialNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_SerialNumberType]);
			}
		}

		public SerialNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				// Writes the caller's string through the SerialNumberType member entry.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					// Yields a new SerialNumberType per read of Current.
					return new SerialNumberType((XmlNode)InnerCurrent);
				}
			}
		}

	}	// SerialNumberType

	/// <summary>
	/// Simple-type metadata paired with SerialNumberType, with no value accessor.
	/// </summary>
	public class SerialNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_SerialNumberType2]);
			}
		}

		public SerialNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// SerialNumberType2

	/// <summary>
	/// String wrapper keyed by the ProjectNameType constants, with an Enumerator over sequences of
	/// such nodes.
	/// </summary>
	public class ProjectNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ProjectNameType]);
			}
		}

		public ProjectNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS

		// BEGIN FIELD: Value string StringValue
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				// Reads the text from Node at call time; the wrapper stores nothing itself.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		// END FIELD: Value string StringValue
		// END FIELDS

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current {
				get {
					// Yields a new ProjectNameType per read of Current.
					return new ProjectNameType((XmlNode)InnerCurrent);
				}
			}
		}

	}	// ProjectNameType

	/// <summary>
	/// Simple-type metadata paired with ProjectNameType; only StaticInfo and the constructor are
	/// present.
	/// </summary>
	public class ProjectNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ProjectNameType2]);
			}
		}

		public ProjectNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		// BEGIN FIELDS
		// END FIELDS

	}	// ProjectNameType2

}
