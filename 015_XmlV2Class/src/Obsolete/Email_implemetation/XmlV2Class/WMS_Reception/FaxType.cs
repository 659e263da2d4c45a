/*
 * Wraps nodes of an XML reception document as typed objects, mostly in pairs: a class backed by a
 * ComplexType whose Value property reads and writes the node's text, and a companion backed by a
 * SimpleType that carries only metadata and the node. Each property looks up its metadata on every
 * call from WMS_Reception_TypeInfo.binder by a fixed index, then goes through
 * Altova.Xml.XmlTreeOperations against the Node held by TypeBase, so no wrapper keeps a copy of
 * the data. The nested Enumerator classes turn a plain enumeration of XmlNode items into fresh
 * wrappers of the matching class. TypeEntityType and CompanyKindType also map enum members to
 * facet strings by position and can stamp an xsi:type attribute. Every constructor hands the node
 * to the base first and then calls an empty instantiateMembers.
 */
using System;

namespace XmlV2Class.WMS_Reception
{
	public partial class FaxType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the inherited StaticInfo, so which one runs depends on the static type used at the
		/// call site. Each read builds a new ComplexType around the binder.Types entry at the
		/// FaxType index, so two reads give distinct objects over the same metadata.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_FaxType]); }
		}

		/// <summary>
		/// The node goes straight to TypeBase, which exposes it as Node for every accessor below;
		/// this constructor does no null check of its own.
		/// </summary>
		public FaxType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Runs after the base constructor, so Node is already set here; the body is empty.
		/// </summary>
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Reads and writes go to the XML tree on every call with nothing cached, so a change made
		/// to the node elsewhere shows up on the next read.
		/// </summary>
		public System.String Value
		{
			get
			{
				// Getter and setter use the same member index; if they differed, a written value
				// would not be the one read back.
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				// CastToString turns the node content into a string using the member's metadata.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				// SetValue writes the string into Node according to the same member metadata the
				// getter uses.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class FaxType // FaxType
	{
		/// <summary>
		/// The new modifier hides an inherited member named Enumerator, so code that names
		/// FaxType.Enumerator gets this adapter rather than the base one.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// The wrapped enumerator is handed to EnumeratorBase, which supplies InnerCurrent
			/// below.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// Each read of Current creates a new FaxType over the same node, so reading it
				// twice gives two objects; an inner item that is not an XmlNode makes the cast
				// throw InvalidCastException.
				get { return new XmlV2Class.WMS_Reception.FaxType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class FaxType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Unlike FaxType, this companion is described by a SimpleType and exposes no Value
		/// accessor, only this metadata and the node kept by TypeBase.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_FaxType2]); }
		}

		/// <summary>
		/// Same construction order as FaxType: base constructor first, then the empty
		/// instantiateMembers.
		/// </summary>
		public FaxType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class TaxidType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Fresh ComplexType on every read, built from the binder entry at the TaxidType index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_TaxidType]); }
		}

		/// <summary>
		/// No validation of the node happens here; whatever the caller passes becomes Node.
		/// </summary>
		public TaxidType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Plain string access with no format check in this class; any string given to the setter
		/// is handed to SetValue unchanged.
		/// </summary>
		public System.String Value
		{
			get
			{
				// Metadata is looked up per call from the shared binder; nothing is stored on the
				// instance.
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				// Same member index as the getter, so a write is visible to the next read.
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class TaxidType // TaxidType
	{
		/// <summary>
		/// Adapts a raw node enumeration to TaxidType items; the base class drives iteration.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// A new TaxidType is built per read of Current, wrapping the same node each time.
				get { return new XmlV2Class.WMS_Reception.TaxidType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class TaxidType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType companion of TaxidType; it has no Value property of its own.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_TaxidType2]); }
		}

		public TaxidType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class UrlType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType built on each read from the binder entry at the UrlType index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_UrlType]); }
		}

		public UrlType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// The value stays a string in both directions; this class does not parse or check it as a
		/// URL.
		/// </summary>
		public System.String Value
		{
			get
			{
				// Index _altova_mi_altova_UrlType_altova_unnamed picks the member metadata that
				// controls the string conversion.
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class UrlType // UrlType
	{
		/// <summary>
		/// Nested adapter that yields UrlType wrappers over the nodes of an inner enumeration.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// Object identity is not kept across reads of Current; compare the wrapped nodes
				// instead.
				get { return new XmlV2Class.WMS_Reception.UrlType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class UrlType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Metadata-only companion of UrlType, described by a SimpleType.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_UrlType2]); }
		}

		public UrlType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class UrllogoType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read wraps the binder entry at the UrllogoType index in a new ComplexType.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_UrllogoType]); }
		}

		public UrllogoType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Text of the node as a string; reading and writing both go to the tree directly.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				// The setter repeats the member lookup instead of sharing it with the getter, so
				// both must be changed together if the index changes.
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class UrllogoType // UrllogoType
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// A new UrllogoType over the current node on each read.
				get { return new XmlV2Class.WMS_Reception.UrllogoType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class UrllogoType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType companion; the class holds only the node and this metadata.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_UrllogoType2]); }
		}

		public UrllogoType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class eMailType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New ComplexType per read for the eMailType entry of binder.Types.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_eMailType]); }
		}

		public eMailType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Any string is accepted by the setter here; this class adds no e-mail format check.
		/// </summary>
		public System.String Value
		{
			get
			{
				// Lookup by the eMailType member index on every read.
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class eMailType // eMailType
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// Builds an eMailType per read of Current; a non-XmlNode item makes the cast
				// throw.
				get { return new XmlV2Class.WMS_Reception.eMailType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class eMailType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Companion described by a SimpleType, with no value accessors.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_eMailType2]); }
		}

		public eMailType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class ContactNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a fresh ComplexType for the ContactNameType entry on each read.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ContactNameType]); }
		}

		public ContactNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Node text as a string, read and written through the shared tree helpers.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				// Same member index as the getter above, so reads and writes target the same
				// content.
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class ContactNameType // ContactNameType
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// New ContactNameType per read of Current, over the node the inner enumerator
				// points at.
				get { return new XmlV2Class.WMS_Reception.ContactNameType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class ContactNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType companion of ContactNameType.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ContactNameType2]); }
		}

		public ContactNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class TypeEntityType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Fresh ComplexType for the TypeEntityType entry, built on each read.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_TypeEntityType]); }
		}

		/// <summary>
		/// Constructs like the other wrappers; the enum view below works on the same Node.
		/// </summary>
		public TypeEntityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Enum view of the same content that Value exposes as a string; both use the same member
		/// index.
		/// </summary>
		public XmlV2Class.WMS_Reception.TypeEntityType.EnumValues EnumerationValue
		{
			get
			{
				// The metadata fetched here also carries the facets the setter indexes into.
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// The string is matched against facets with 0 and 8 as bounds, and the index found
				// is cast straight to EnumValues, so facet position n maps to the enum member
				// numbered n.
				return (XmlV2Class.WMS_Reception.TypeEntityType.EnumValues)GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 0, 8);
			}
			set
			{
		        // The setter fetches the metadata again before the range check.
		        Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Only 0 to 7 pass; for example eWAREHOUSE (1) writes facets[1].stringValue, while
				// Invalid (-1) or a cast 8 throws IndexOutOfRangeException. This relies on facet
				// order matching enum order.
				if ((int)value >= 0 && (int)value < 8)                    Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
				else                  throw new System.IndexOutOfRangeException();			}
		}
		/// <summary>
		/// Unlike EnumerationValue, this setter takes any string with no facet range check.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		/// <summary>
		/// Marks the node as the TypeEntity schema type by setting xsi:type.
		/// </summary>
		public void SetXsiType()
		{
			// The attribute goes in the XML Schema instance namespace, and its value is the
			// qualified name TypeEntity with an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity", ""));
		}
	}
	public partial class TypeEntityType // EnumerationValue
	{
		/// <summary>
		/// Members are numbered by position; their order must match the facet order used by the
		/// EnumerationValue getter and setter.
		/// </summary>
		public enum EnumValues
		{
			/// <summary>
			/// Sits below the 0 to 7 range, so the setter rejects it with IndexOutOfRangeException.
			/// </summary>
			Invalid = -1,
			/// <summary>
			/// First implicit value, 0, following Invalid = -1.
			/// </summary>
			eCUSTOMS_BROKER,
			eWAREHOUSE,
			eSUPPLIER,
			eCUSTOMER,
			eCOMPANY,
			eINSURANCE,
			eCARRIER,
			/// <summary>
			/// Last member, numbered 7; the 8 used as the upper bound above is the count of members
			/// from 0.
			/// </summary>
			eSUPPLIER_CARRIER,
		}
	}
	public partial class TypeEntityType // TypeEntityType
	{
		/// <summary>
		/// Adapter that yields TypeEntityType wrappers over an inner node enumeration.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// Each read of Current builds a new TypeEntityType around the same node.
				get { return new XmlV2Class.WMS_Reception.TypeEntityType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class ShortNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New ComplexType per read for the ShortNameType binder entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ShortNameType]); }
		}

		public ShortNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String access to the node with no length check in this class.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class ShortNameType // ShortNameType
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// New ShortNameType per read of Current.
				get { return new XmlV2Class.WMS_Reception.ShortNameType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class ShortNameType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType companion of ShortNameType.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ShortNameType2]); }
		}

		public ShortNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class CompanyKindType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Fresh ComplexType for the CompanyKindType entry on each read.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_CompanyKindType]); }
		}

		public CompanyKindType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Enum view over the same member as Value, limited to four positions.
		/// </summary>
		public XmlV2Class.WMS_Reception.CompanyKindType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Facet search bounded by 0 and 4; the index found is cast to EnumValues, so facet
				// order and enum order must agree.
				return (XmlV2Class.WMS_Reception.CompanyKindType.EnumValues)GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 0, 4);
			}
			set
			{
		        Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// For example eTRADER (2) writes facets[2].stringValue; Invalid (-1) or a cast 4
				// throws IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 4)                    Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
				else                  throw new System.IndexOutOfRangeException();			}
		}
		/// <summary>
		/// String access bypasses the four-value check that EnumerationValue applies on write.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		/// <summary>
		/// Stamps xsi:type on the node so it names the CompanyKind schema type.
		/// </summary>
		public void SetXsiType()
		{
			// Qualified name CompanyKind with an empty namespace, placed in the XML Schema
			// instance namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind", ""));
		}
	}
	public partial class CompanyKindType // EnumerationValue
	{
		/// <summary>
		/// Numbered by position from 0; adding or moving a member shifts every later number and the
		/// facet it maps to.
		/// </summary>
		public enum EnumValues
		{
			Invalid = -1,
			ePRODUCER,
			eSERVICES,
			eTRADER,
			/// <summary>
			/// Last member, numbered 3, which is why 4 is the exclusive upper bound in the
			/// accessors.
			/// </summary>
			eTRADER_PRODUCER,
		}
	}
	public partial class CompanyKindType // CompanyKindType
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// Builds a CompanyKindType per read of Current.
				get { return new XmlV2Class.WMS_Reception.CompanyKindType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class DescriptionType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Fresh ComplexType per read for the DescriptionType entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_DescriptionType]); }
		}

		public DescriptionType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Reads and writes the node text as a string with no caching.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class DescriptionType // DescriptionType
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// New DescriptionType per read of Current.
				get { return new XmlV2Class.WMS_Reception.DescriptionType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class DescriptionType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType companion of DescriptionType.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_DescriptionType2]); }
		}

		public DescriptionType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class AddressType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Fresh ComplexType per read for the AddressType3 entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_AddressType3]); }
		}

		public AddressType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// The whole value is a single string; this class does not split it into parts.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class AddressType3 // AddressType3
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// New AddressType3 wrapper per read of Current.
				get { return new XmlV2Class.WMS_Reception.AddressType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class AddressType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The companion here is AddressType4, described by a SimpleType and carrying no accessors.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_AddressType4]); }
		}

		public AddressType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class ISOCountryType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New ComplexType per read for the ISOCountryType3 entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ISOCountryType3]); }
		}

		public ISOCountryType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Plain string with no code-list check in this class; any string given to the setter goes
		/// to SetValue.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class ISOCountryType3 // ISOCountryType3
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// New ISOCountryType3 per read of Current.
				get { return new XmlV2Class.WMS_Reception.ISOCountryType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class ISOCountryType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType companion ISOCountryType4.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ISOCountryType4]); }
		}

		public ISOCountryType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class ISOStateType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New ComplexType per read for the ISOStateType3 entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ISOStateType3]); }
		}

		public ISOStateType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String access through the member index for ISOStateType3, done again on every call.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class ISOStateType3 // ISOStateType3
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				get { return new XmlV2Class.WMS_Reception.ISOStateType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class ISOStateType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType companion ISOStateType4.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ISOStateType4]); }
		}

		public ISOStateType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class ISOCityType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New ComplexType per read for the ISOCityType3 entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ISOCityType3]); }
		}

		public ISOCityType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String access to the node with nothing kept between calls.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class ISOCityType3 // ISOCityType3
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				get { return new XmlV2Class.WMS_Reception.ISOCityType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class ISOCityType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType companion ISOCityType4.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ISOCityType4]); }
		}

		public ISOCityType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
	
}

namespace XmlV2Class.WMS_Reception
{
	public partial class ZIPCodeType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New ComplexType per read for the ZIPCodeType3 entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ZIPCodeType3]); }
		}

		public ZIPCodeType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// The code is kept as a string, so leading zeros survive a read and write.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Members[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
	}
	public partial class ZIPCodeType3 // ZIPCodeType3
	{
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current 
			{ 
				// New ZIPCodeType3 per read of Current.
				get { return new XmlV2Class.WMS_Reception.ZIPCodeType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
namespace XmlV2Class.WMS_Reception
{
	public partial class ZIPCodeType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType companion ZIPCodeType4, fetched fresh on each read.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_ZIPCodeType4]); }
		}

		/// <summary>
		/// Base constructor first, then the empty instantiateMembers, as in every class above.
		/// </summary>
		public ZIPCodeType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Empty body; it runs once per construction with Node already set.
		/// </summary>
		private void instantiateMembers()
		{
		}
	}
	
}
