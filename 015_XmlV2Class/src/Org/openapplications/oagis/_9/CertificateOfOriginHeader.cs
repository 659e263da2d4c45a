/*
 * Wraps nodes of an XML document in typed classes, so that callers read and write an element's
 * text as a string instead of walking the node tree. Every class hands its XmlNode to
 * Altova.Xml.TypeBase. Every class also resolves its schema metadata by indexing the shared static
 * tables in CertificateOfOriginHeader_TypeInfo.binder, and the Value accessors pass that metadata
 * with the node to XmlTreeOperations for the actual read or write. The nested Enumerator classes
 * turn a plain enumeration of nodes into these wrappers. TypeEntityType also maps its text to and
 * from a C# enumeration through the positions of the schema's facets, so enum order and facet
 * order must stay aligned.
 */
using System;
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.CertificateOfOriginHeader
{
	#region CompanyNameType Class

	/// <summary>
	/// Wrapper for a complex type whose content is a single unnamed simple value; the node passed
	/// in is the object's whole state, and every read or write goes through it.
	/// </summary>
	public class CompanyNameType : Altova.Xml.TypeBase
	{



		/// <summary>
		/// Hides the base StaticInfo with this type's entry from binder.Types, found through the
		/// _altova_ti_altova_CompanyNameType index, and builds a new ComplexType wrapper on every
		/// call, so two reads give two distinct objects over the same table entry.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CompanyNameType]);
			}
		}

		/// <summary>
		/// The node is handed to TypeBase unchanged, and the accessors below use it through Node;
		/// construction does no checking of the node against the schema.
		/// </summary>
		public CompanyNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Has no member wrappers to set up, so this stays empty, but the constructor still calls
		/// it.
		/// </summary>
		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			// Looks up the member descriptor for the unnamed simple content on each read, with
			// nothing cached, and lets CastToString turn the node's content into a string
			// according to that descriptor.
			get
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			// Uses the same member descriptor as the getter, so a value written here is what the
			// getter reads back; SetValue writes into the wrapped node itself, which changes the
			// document that node belongs to.
			set
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		/// <summary>
		/// Adapts an untyped node enumerator so that callers iterating it receive CompanyNameType
		/// objects instead of raw XmlNode values; moving through the sequence is left to
		/// EnumeratorBase.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Builds a new wrapper on every read of Current, so reading it twice gives two objects
			/// over the same node. If the inner item is not an XmlNode, the cast throws
			/// InvalidCastException.
			/// </summary>
			public override object Current
			{
				get
				{
					return new CompanyNameType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// Counterpart that exposes only SimpleType metadata for the simple value type; it has neither
	/// a Value accessor nor an Enumerator, so reading or writing text goes through the complex
	/// wrapper.
	/// </summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{



		/// <summary>
		/// Same pattern as the complex type's StaticInfo, but it wraps the binder entry as a
		/// SimpleType, and that entry is selected by the _altova_ti_altova_CompanyNameType2 index.
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CompanyNameType2]);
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

	#endregion //CompanyNameType Class

	#region AddressType Class

	/// <summary>
	/// Same shape as CompanyNameType. Its type index and member index both have to name the
	/// AddressType entries, because a mismatched constant would read another element's metadata
	/// without any error.
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase
	{



		/// <summary>
		/// Builds a new ComplexType wrapper on each call, over the binder entry at
		/// _altova_ti_altova_AddressType.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_AddressType]);
			}
		}

		public AddressType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// The cast to int turns the member constant into a position in binder.Members, so
				// that table's order has to match the constant's value.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_AddressType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				// Writes the string through the same member descriptor as the getter; no
				// validation is done here before SetValue.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_AddressType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Wraps the current raw node as an AddressType; every read of Current creates
					// another wrapper.
					return new AddressType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// Metadata-only companion for the address value type; it returns SimpleType information and
	/// has no accessors.
	/// </summary>
	public class AddressType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_AddressType2]);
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

	#endregion //AddressType Class

	#region ISOCountryType Class

	/// <summary>
	/// Wraps an element holding one country string as its unnamed content; it follows the
	/// CompanyNameType pattern, with the ISOCountryType indexes.
	/// </summary>
	public class ISOCountryType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOCountryType]);
			}
		}

		public ISOCountryType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Does the string conversion in CastToString, chosen by the member descriptor
				// rather than by this class, so any change in how the content is read comes from
				// the binder tables.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				// The assigned string goes straight to SetValue; this class applies no check of
				// its own on country codes.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Each item from the inner enumerator must be an XmlNode, or this cast throws.
					return new ISOCountryType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// Exposes only the simple type's metadata, through the _altova_ti_altova_ISOCountryType2
	/// entry.
	/// </summary>
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOCountryType2]);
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

	#endregion //ISOCountryType Class

	#region ISOStateType Class

	/// <summary>
	/// Complex wrapper for a state value, with the same node-backed Value property and the same
	/// enumerator adapter as the types above.
	/// </summary>
	public class ISOStateType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOStateType]);
			}
		}

		public ISOStateType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Resolves _altova_mi_altova_ISOStateType_altova_unnamed on each read and converts
				// the node's content with that descriptor.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Creates an ISOStateType over the inner enumerator's current node, with no
					// caching between reads.
					return new ISOStateType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// Simple-type metadata holder for the state value; it keeps no state beyond the node given to
	/// the base class.
	/// </summary>
	public class ISOStateType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOStateType2]);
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

	#endregion //ISOStateType Class

	#region ISOCityType Class

	/// <summary>
	/// Wrapper for a city element with unnamed simple content; Value reads and writes that content
	/// through XmlTreeOperations.
	/// </summary>
	public class ISOCityType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOCityType]);
			}
		}

		public ISOCityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Reads through the member entry _altova_mi_altova_ISOCityType_altova_unnamed; the
				// type index and the member index are kept separately, and both must point at
				// ISOCityType data.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new ISOCityType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// Companion exposing the city value's SimpleType metadata only.
	/// </summary>
	public class ISOCityType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOCityType2]);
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

	#endregion //ISOCityType Class

	#region ZIPCodeType Class

	/// <summary>
	/// Node-backed wrapper for a postal code element; its text is handled as a plain string, with
	/// no numeric parsing in this class.
	/// </summary>
	public class ZIPCodeType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ZIPCodeType]);
			}
		}

		public ZIPCodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Uses CastToString, so the code comes back as text exactly as converted from the
				// node, not as a number.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new ZIPCodeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// Metadata-only simple type for the postal code value.
	/// </summary>
	public class ZIPCodeType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ZIPCodeType2]);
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

	#endregion //ZIPCodeType Class

	#region PhoneNumber1Type Class

	/// <summary>
	/// Wrapper for the first phone number element. It is separate from PhoneNumber2Type, with its
	/// own binder indexes, so the two can be told apart even though their code has the same shape.
	/// </summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_PhoneNumber1Type]);
			}
		}

		public PhoneNumber1Type(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Resolves the PhoneNumber1Type member descriptor on each access before converting
				// the node's content.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new PhoneNumber1Type((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// SimpleType metadata companion for the first phone number value.
	/// </summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_PhoneNumber1Type2]);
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

	#endregion //PhoneNumber1Type Class

	#region PhoneNumber2Type Class

	/// <summary>
	/// Wrapper for the second phone number element. It differs from PhoneNumber1Type only in the
	/// binder constants it indexes.
	/// </summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_PhoneNumber2Type]);
			}
		}

		public PhoneNumber2Type(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				// Writes through the PhoneNumber2Type member descriptor, so a change here only
				// touches that element's content.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new PhoneNumber2Type((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// SimpleType metadata companion for the second phone number value.
	/// </summary>
	public class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_PhoneNumber2Type2]);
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

	#endregion //PhoneNumber2Type Class

	#region FaxType Class

	/// <summary>
	/// Node-backed wrapper for a fax number element with unnamed simple content.
	/// </summary>
	public class FaxType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_FaxType]);
			}
		}

		public FaxType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Converts the wrapped node's content with the FaxType member descriptor, looked
				// up fresh on each read.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_FaxType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_FaxType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new FaxType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// Exposes the fax value's simple type metadata; it has no Value or Enumerator.
	/// </summary>
	public class FaxType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_FaxType2]);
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

	#endregion //FaxType Class

	#region TaxidType Class

	/// <summary>
	/// Wrapper for a tax identifier element, held and written as an unchecked string.
	/// </summary>
	public class TaxidType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_TaxidType]);
			}
		}

		public TaxidType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				// SetValue receives the raw string, and any schema constraint on its format is
				// left to XmlTreeOperations and the member's data type.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new TaxidType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// SimpleType metadata for the tax identifier value.
	/// </summary>
	public class TaxidType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_TaxidType2]);
			}
		}

		public TaxidType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	#endregion //TaxidType Class

	#region UrlType Class

	/// <summary>
	/// Wrapper for a URL element; this class treats the content as an ordinary string and never
	/// parses it as a Uri.
	/// </summary>
	public class UrlType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_UrlType]);
			}
		}

		public UrlType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Returns the content converted by CastToString through the UrlType member entry.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_UrlType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_UrlType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new UrlType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// Simple type metadata companion for the URL value.
	/// </summary>
	public class UrlType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_UrlType2]);
			}
		}

		public UrlType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	#endregion //UrlType Class

	#region UrllogoType Class

	/// <summary>
	/// Wrapper for a logo URL element. It has binder indexes of its own, distinct from UrlType,
	/// even though the two classes share the same structure.
	/// </summary>
	public class UrllogoType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_UrllogoType]);
			}
		}

		public UrllogoType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Reads through _altova_mi_altova_UrllogoType_altova_unnamed, so it never touches
				// the UrlType member data.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new UrllogoType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// Metadata-only simple type for the logo URL value.
	/// </summary>
	public class UrllogoType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_UrllogoType2]);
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

	#endregion //UrllogoType Class

	#region eMailType Class

	/// <summary>
	/// Wrapper for an e-mail element, whose content is read and written as a string with no format
	/// checking here.
	/// </summary>
	public class eMailType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_eMailType]);
			}
		}

		public eMailType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_eMailType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				// Writes through the eMailType member descriptor; the node passed at construction
				// is the one changed.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_eMailType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new eMailType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// SimpleType metadata companion for the e-mail value.
	/// </summary>
	public class eMailType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_eMailType2]);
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

	#endregion //eMailType Class

	#region ContactNameType Class

	/// <summary>
	/// Wrapper for a contact name element, with the same get, set and enumerate behavior as the
	/// other complex wrappers.
	/// </summary>
	public class ContactNameType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ContactNameType]);
			}
		}

		public ContactNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Looks up the ContactNameType member on each read, then converts the node's
				// content with it.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new ContactNameType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// Simple type metadata for the contact name value.
	/// </summary>
	public class ContactNameType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ContactNameType2]);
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

	#endregion //ContactNameType Class

	#region TypeEntityType Class

	/// <summary>
	/// Complex wrapper whose content is drawn from a fixed list of schema facets. It has two views
	/// of the same member: EnumerationValue, which goes through facet positions, and Value, which
	/// works on the raw string. It is the only wrapper with no metadata-only companion.
	/// </summary>
	public class TypeEntityType : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Each named member's numeric value, from 0 upward, is used as an index into the member's
		/// facet list, so reordering or inserting members changes which string gets written.
		/// </summary>
		public enum EnumValues
		{
			eCUSTOMS_BROKER, // eCUSTOMS_BROKER
			eWAREHOUSE, // eWAREHOUSE
			eSUPPLIER, // eSUPPLIER
			eCUSTOMER, // eCUSTOMER
			eCOMPANY, // eCOMPANY
			eINSURANCE, // eINSURANCE
			eCARRIER, // eCARRIER
			eSUPPLIER_CARRIER, // eSUPPLIER_CARRIER
			/// <summary>
			/// Set to -1 so it falls outside the facet range 0 to 7; assigning it through
			/// EnumerationValue throws IndexOutOfRangeException.
			/// </summary>
			Invalid = -1	// value not initialized to one of the enumerated values
		}

		/// <summary>
		/// Builds a ComplexType wrapper around the _altova_ti_altova_TypeEntityType entry on each
		/// call.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}

		public TypeEntityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed enumeration element
		public TypeEntityType.EnumValues EnumerationValue {
			get
			{
				// Reads the content as a string and passes it to GetEnumerationIndex with a start
				// position of 0 (eCUSTOMS_BROKER) and a count of 8, which spans the eight named
				// members; the returned index is then cast to EnumValues.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed]; return (TypeEntityType.EnumValues) GetEnumerationIndex(member, XmlTreeOperations.CastToString(Node, member), (int) TypeEntityType.EnumValues.eCUSTOMS_BROKER, 8);
			}
			set
			{
				// Accepts only values from 0 to 7 and writes the facet string stored at that
				// position, so eCARRIER (6) writes the string value of facets[6]. Invalid (-1), or
				// any cast integer outside the range, throws IndexOutOfRangeException before the
				// node is touched.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed]; if ((int)value >= 0 && (int)value < 8) XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int) value].stringValue); else throw new IndexOutOfRangeException();
			}
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Gives the raw content of the same member that EnumerationValue reads, without
				// mapping it to an enum position.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				// Writes any string, with no check against the facet list, so a value written here
				// may not map to a named enum member when EnumerationValue reads it back.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		/// <summary>
		/// Marks the wrapped node's type explicitly with an xsi:type attribute in the XML Schema
		/// instance namespace, naming TypeEntity with an empty namespace; nothing in this class
		/// calls it, so callers decide when it is needed.
		/// </summary>
		public void SetXsiType ()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity", ""));
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Wraps the current raw node as a TypeEntityType, so enumerated items expose
					// both the enum view and the string view.
					return new TypeEntityType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	#endregion //TypeEntityType Class

	#region ShortNameType Class

	/// <summary>
	/// Wrapper for a short name element with unnamed simple content, in the same pattern as the
	/// other complex wrappers.
	/// </summary>
	public class ShortNameType : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ShortNameType]);
			}
		}

		public ShortNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// unnamed element of simple type
		public string Value {
			get
			{
				// Resolves the ShortNameType member descriptor on each read and converts the
				// node's content through it.
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = CertificateOfOriginHeader_TypeInfo.binder.Members[ (int) CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed]; XmlTreeOperations.SetValue(Node, member, value);
			}
		}

#region Type Collection Class
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Creates a new ShortNameType over the inner enumerator's current node on
					// every read of Current.
					return new ShortNameType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
#endregion //Type Collection Class
	}

	/// <summary>
	/// SimpleType metadata companion for the short name value; it has no accessors and no
	/// enumerator.
	/// </summary>
	public class ShortNameType2 : Altova.Xml.TypeBase
	{



		public new static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType (CertificateOfOriginHeader_TypeInfo.binder.Types [(int) CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ShortNameType2]);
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

	#endregion //ShortNameType Class
}
