/*
 * Wraps XML nodes of logistic invoice item data in typed accessors whose reads and writes go
 * through schema metadata looked up in Logistic_Invoice_Item_TypeInfo.binder. Each wrapper is
 * built on one XmlNode handed to the base constructor, works through the inherited Node, and looks
 * up its type or member descriptor by index on every access rather than caching it.
 * DocumentTypeType, TransportTypeType and IncotermType map between enum ordinals and the facet
 * strings of their member's data type. The other wrappers with a Value property expose the text as
 * a plain string, and the classes ending in 2 hold only a SimpleType descriptor and a constructor.
 * Nested Enumerator classes turn each XmlNode of an inner sequence into a new wrapper as the
 * sequence is walked.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace XmlV2Class.Logistic_Invoice_Item
{
	/// <summary>
	/// Wrapper whose single unnamed member holds one of sixteen codes, readable either as an
	/// EnumValues ordinal or as the raw string.
	/// </summary>
	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType around the binder's type entry on each call, so two reads give
		/// two distinct descriptor objects over the same entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_DocumentTypeType]);
			}
		}
		
		/// <summary>
		/// Only the node reference is needed to build the wrapper; nothing is read from or written
		/// to the XML at construction.
		/// </summary>
		public DocumentTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Has nothing to set up, so the constructor call leaves the object as the base constructor
		/// left it.
		/// </summary>
		private void instantiateMembers() {
		}

		/// <summary>
		/// Converts between the node text and an ordinal of EnumValues using the facet list of the
		/// unnamed member's data type.
		/// </summary>
		public DocumentTypeType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// The facet search starts at position 1 and covers 16 entries, so facet 1 maps to
				// ePQU (0) and facet 16 maps to eSER (15); the returned index is cast straight to
				// EnumValues.
				return (DocumentTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 16);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Accepts only ordinals 0 to 15; Invalid (-1) or any out-of-range cast value
				// throws IndexOutOfRangeException before the node is touched. For eLPO (1) the
				// string written is facets[2].stringValue, keeping the one-position shift used by
				// the getter.
				if (value >= 0 && value < (DocumentTypeType.EnumValues) 16)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Reads and writes the same unnamed member as EnumerationValue, but as text, without
		/// mapping it to an enum ordinal.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// The string is passed to SetValue as given; unlike the EnumerationValue setter,
				// no range or facet check happens here.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		public void SetXsiType() {
			// Marks the node with an xsi:type attribute in the XML Schema instance namespace,
			// naming DocumentType as an unqualified name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("DocumentType"));
		}

		/// <summary>
		/// Adapts a plain IEnumerator over XML nodes so that callers receive DocumentTypeType
		/// wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					// Creates a new wrapper on every read of Current, so repeated reads at one
					// position give different objects over the same node. The cast throws
					// InvalidCastException if the inner item is not an XmlNode.
					return new DocumentTypeType((XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// The order of these names fixes the facet each one maps to, so inserting or reordering
		/// entries changes what is read and written.
		/// </summary>
		public enum EnumValues
		{
			ePQU,
			eLPO,
			ePOR,
			ePRE,
			eMMI,
			ePIN,
			eTDO,
			eCRE,
			eYRE,
			eWRE,
			eLBI,
			eGALDARIO,
			eCOR,
			eSOR,
			eSEI,
			eSER,
			/// <summary>
			/// Set apart at -1 so that it falls outside the 0 to 15 range accepted by the
			/// EnumerationValue setter.
			/// </summary>
			Invalid = -1
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Same pattern as DocumentTypeType for a thirteen-value code list, except that the enum
	/// ordinal and the facet index are the same number.
	/// </summary>
	public class TransportTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_TransportTypeType]);
			}
		}
		
		public TransportTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// Works on the unnamed member of TransportTypeType with the facet search starting at 0.
		/// </summary>
		public TransportTypeType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// The search covers facets 0 to 12, so facet 0 maps to eAIR and facet 12 maps to
				// eUNDECLARED, with no offset.
				return (TransportTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 13);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Ordinals 0 to 12 are accepted, and eSEA (1) writes facets[1].stringValue.
				// Invalid and anything from 13 upward throw IndexOutOfRangeException.
				if (value >= 0 && value < (TransportTypeType.EnumValues) 13)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Writes any string without checking it against the thirteen facets.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		public void SetXsiType() {
			// The xsi:type written here is the unqualified name TransportType.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TransportType"));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					// A new wrapper is built for each read of Current, in the same way as in the
					// other Enumerator classes.
					return new TransportTypeType((XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// The position of each name must match its facet index, because getter and setter both use
		/// the ordinal as the facet position.
		/// </summary>
		public enum EnumValues
		{
			eAIR,
			eSEA,
			eTRUCK,
			eRAILROADER,
			eRAILROADER_DBLR,
			eOTHERS,
			eMAIL,
			eMULTIMODAL,
			eWAGON_RAILROADER,
			ePIPE,
			eCABLES,
			ePIPELINES,
			eUNDECLARED,
			Invalid = -1
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Enumeration wrapper over nineteen codes, with ordinals and facet indexes aligned from 0.
	/// </summary>
	public class IncotermType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_IncotermType]);
			}
		}
		
		public IncotermType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public IncotermType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// The search covers facets 0 to 18, so facet 0 maps to eCFR and facet 18 maps to
				// ePPD.
				return (IncotermType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 19);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// The range check allows 0 to 18, so eEXW (12) writes facets[12].stringValue, and
				// Invalid throws IndexOutOfRangeException.
				if (value >= 0 && value < (IncotermType.EnumValues) 19)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		public void SetXsiType() {
			// The xsi:type value is the unqualified name Incoterm rather than the class name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Incoterm"));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					return new IncotermType((XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// eN_A sits at ordinal 16 and so maps to facet 16, like any other entry.
		/// </summary>
		public enum EnumValues
		{
			eCFR,
			eCIF,
			eCIP,
			eCOL,
			eCPT,
			eDAF,
			eDAP,
			eDAT,
			eDDP,
			eDDU,
			eDEQ,
			eDES,
			eEXW,
			eFAS,
			eFCA,
			eFOB,
			eN_A,
			ePPA,
			ePPD,
			Invalid = -1
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Exposes the unnamed member only as a string; there is no enum view and no SetXsiType method.
	/// </summary>
	public class CorporateNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CorporateNumberType]);
			}
		}
		
		public CorporateNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// The getter returns the text through CastToString, and the setter passes the caller's
		/// string to SetValue unchanged.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Yields a new CorporateNumberType for each node of the inner enumeration.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					return new CorporateNumberType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Exposes only a SimpleType descriptor and a constructor; the node is reachable only through
	/// the base class.
	/// </summary>
	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a SimpleType rather than a ComplexType, built new on each call from the binder's
		/// entry.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CorporateNumberType2]);
			}
		}
		
		public CorporateNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// String-valued wrapper built the same way as CorporateNumberType, bound to the unnamed member
	/// of CompanyNameType.
	/// </summary>
	public class CompanyNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CompanyNameType]);
			}
		}
		
		public CompanyNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				// The value is written without checks, so any length or content limits rest with
				// SetValue and the member metadata.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					return new CompanyNameType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Simple-type companion to CompanyNameType, with no member accessors of its own.
	/// </summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CompanyNameType2]);
			}
		}
		
		public CompanyNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// String wrapper over the unnamed member of AddressType; reads and writes look up the member
	/// descriptor anew on each call.
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_AddressType]);
			}
		}
		
		public AddressType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					// Each node of the inner sequence becomes a fresh AddressType.
					return new AddressType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Carries only its SimpleType descriptor, in the same way as the other classes ending in 2.
	/// </summary>
	public class AddressType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_AddressType2]);
			}
		}
		
		public AddressType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Wraps the country value as plain text; nothing here checks the string against a code list.
	/// </summary>
	public class ISOCountryType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOCountryType]);
			}
		}
		
		public ISOCountryType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				// Whatever string is given is stored as the country value without any mapping.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					return new ISOCountryType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Simple-type descriptor holder paired with ISOCountryType.
	/// </summary>
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOCountryType2]);
			}
		}
		
		public ISOCountryType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// String wrapper bound to the unnamed member of ISOStateType, with the same get and set path
	/// as the other text wrappers.
	/// </summary>
	public class ISOStateType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOStateType]);
			}
		}
		
		public ISOStateType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					return new ISOStateType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Simple-type descriptor holder paired with ISOStateType.
	/// </summary>
	public class ISOStateType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOStateType2]);
			}
		}
		
		public ISOStateType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// String wrapper for the city value; setting it writes straight to the node through SetValue.
	/// </summary>
	public class ISOCityType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOCityType]);
			}
		}
		
		public ISOCityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					// A new ISOCityType is made per element of the inner enumeration.
					return new ISOCityType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Simple-type descriptor holder paired with ISOCityType.
	/// </summary>
	public class ISOCityType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ISOCityType2]);
			}
		}
		
		public ISOCityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Holds the code as a string, so leading zeros or letters pass through unchanged rather than
	/// being parsed as a number.
	/// </summary>
	public class ZIPCodeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ZIPCodeType]);
			}
		}
		
		public ZIPCodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					return new ZIPCodeType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Simple-type descriptor holder paired with ZIPCodeType.
	/// </summary>
	public class ZIPCodeType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_ZIPCodeType2]);
			}
		}
		
		public ZIPCodeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// String wrapper for the phone number value, with no parsing or formatting.
	/// </summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_PhoneNumber1Type]);
			}
		}
		
		public PhoneNumber1Type(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				// The setter writes the caller's text as given to the unnamed member.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get
				{
					return new PhoneNumber1Type((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.Logistic_Invoice_Item
{
	
	/// <summary>
	/// Simple-type descriptor holder paired with PhoneNumber1Type, with no value accessors.
	/// </summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_PhoneNumber1Type2]);
			}
		}
		
		public PhoneNumber1Type2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Empty, so the constructor does no work beyond the base call.
		/// </summary>
		private void instantiateMembers() {
		}
	}
}
