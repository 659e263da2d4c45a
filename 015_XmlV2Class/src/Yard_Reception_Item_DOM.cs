/*
 * Wraps XmlNode objects in typed classes so callers can read and write the content of schema-typed
 * elements through properties instead of raw DOM calls. Every class gets its node through the
 * constructor. Each StaticInfo or accessor access looks up its metadata in the shared
 * Yard_Reception_Item_TypeInfo.binder tables: binder.Types for the type description and
 * binder.Members for the content member. Classes returning ComplexType expose a Value property
 * that reads through XmlTreeOperations.CastToString or CastToBool and writes through SetValue, so
 * the node is the only state they touch. Classes returning SimpleType add nothing beyond
 * construction. TypeEntityType and CompanyKindType also translate between enum members and the
 * member's facet list by an offset of one, and nested Enumerator classes turn each XmlNode from an
 * inner enumerator into a new wrapper.
 */
using System;

namespace XmlV2Class.Yard_Reception_Item
{
	// FaxType2
	public class FaxType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new SimpleType on every read from the binder.Types entry at
		/// _altova_ti_altova_FaxType2, so two reads give two distinct objects. Because the property
		/// is static and declared with new, the call site's named type decides whether this one or
		/// TypeBase's is used.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_FaxType2]);
			}
		}

		/// <summary>
		/// The node goes to the TypeBase constructor first. C# runs the base constructor before
		/// this body, so anything instantiateMembers might later touch through Node is already in
		/// place when it is called.
		/// </summary>
		public FaxType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Empty here, so constructing a FaxType2 does no work beyond the base constructor. Any
		/// setup added later would run on every wrap, including each read of an enumerator's
		/// Current in the sibling classes.
		/// </summary>
		private void instantiateMembers()
		{
		}
	}

	// TaxidType
	public class TaxidType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a ComplexType where the classes ending in 2 return SimpleType. This split
		/// matches which classes carry a Value property in this namespace. Each read allocates a
		/// new wrapper around the same binder entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_TaxidType]);
			}
		}

		public TaxidType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Both accessors resolve the same binder.Members entry, so a set followed by a get
		/// addresses the same part of the node. No check or trimming happens in this class: the
		/// string goes straight to SetValue, and the getter returns whatever CastToString produces.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		/// <summary>
		/// Adapts a non-generic IEnumerator whose items are XmlNodes. The new modifier hides an
		/// Enumerator inherited from TypeBase, so code inside TaxidType that names Enumerator gets
		/// this one.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// Each read of Current builds a fresh TaxidType, so two reads without MoveNext
					// give two wrappers over one node. An inner item that is neither null nor an
					// XmlNode makes this cast throw InvalidCastException.
					return new TaxidType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// TaxidType2
	public class TaxidType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_TaxidType2]);
			}
		}

		/// <summary>
		/// No Value property is declared, so this wrapper offers nothing for the node's content
		/// beyond members inherited from TypeBase.
		/// </summary>
		public TaxidType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	// UrlType
	public class UrlType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// The index _altova_ti_altova_UrlType must select this type's entry in
				// binder.Types. Nothing here checks that it does, and a wrong index silently
				// describes another type.
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_UrlType]);
			}
		}

		public UrlType(System.Xml.XmlNode init) : base(init)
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
				// The getter converts on every access with no cached copy. A change to the node
				// made between two reads shows up in the second one.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// Only Current is overridden. Advancing and resetting come from
					// EnumeratorBase, which is fed the inner enumerator through the constructor.
					return new UrlType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// UrlType2
	public class UrlType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_UrlType2]);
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

	// UrllogoType
	public class UrllogoType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_UrllogoType]);
			}
		}

		public UrllogoType(System.Xml.XmlNode init) : base(init)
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
				// The getter reads through the node held by TypeBase. This class declares no
				// fields of its own, so all of its state lives in that node.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				// The write goes to the same member entry the getter uses, so the next read of
				// Value returns whatever CastToString makes of what SetValue stored.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new UrllogoType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// UrllogoType2
	public class UrllogoType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Same pattern as the other SimpleType classes: a new metadata object per read,
				// indexed by this type's own binder constant.
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_UrllogoType2]);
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

	// eMailType
	public class eMailType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_eMailType]);
			}
		}

		public eMailType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Same string round trip as the other text wrappers, bound to the eMailType member entry.
		/// No format checking happens in this class before the value reaches SetValue.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// Items from the inner enumerator are wrapped as eMailType without checking
					// the element's name or schema type. The cast only checks that an item is an
					// XmlNode.
					return new eMailType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// eMailType2
	public class eMailType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_eMailType2]);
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

	// ContactNameType
	public class ContactNameType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ContactNameType]);
			}
		}

		public ContactNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// A null assigned here is passed on to SetValue unchanged. What happens to the node in
		/// that case is decided inside XmlTreeOperations, not in this class.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new ContactNameType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// ContactNameType2
	public class ContactNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ContactNameType2]);
			}
		}

		public ContactNameType2(System.Xml.XmlNode init) : base(init)
		{
			// The constructor only forwards the node and calls the empty instantiateMembers, like
			// every other SimpleType class in this file.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	// TypeEntityType
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_TypeEntityType]);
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
		/// Maps the node's text to an EnumValues member by its position among the member's facets.
		/// The getter passes the bounds 1 and 7, matching the setter, which writes facet (int)value
		/// + 1. For example, eCUSTOM_BROKER (0) writes facets[1], and eCARRIER (6) writes
		/// facets[7]. Keep the enum, these bounds and the +1 offset in step if the facet list
		/// changes.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				// The integer from GetEnumerationIndex is cast without a range check. Any number
				// it returns becomes an EnumValues, even one with no named member, so callers that
				// switch on the result need a default branch.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed]; EnumValues enumVal = (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo), 1, 7); return enumVal;
			}
			set
			{
				// The range check runs before the facets array is indexed. Invalid (-1), or a cast
				// integer such as (EnumValues)7, therefore throws IndexOutOfRangeException before
				// SetValue is reached, and the node is not written. A valid case: eSUPPLIER (2)
				// passes and writes facets[3].stringValue.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed]; if (value >= EnumValues.eCUSTOM_BROKER && value <= EnumValues.eCARRIER)
					Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, memberInfo.DataType.facets[(int) value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Reads and writes the same member as EnumerationValue, but as a raw string. Setting it
		/// skips the enum range check, and a string matching no facet shows up in EnumerationValue
		/// as whatever GetEnumerationIndex returns for it.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}


		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
		/// qualified name TypeEntity with an empty namespace. It only adds the attribute; the
		/// wrapper and its Value are unchanged.
		/// </summary>
		public void SetXsiType () { Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity", "")); }

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// Wraps each node as TypeEntityType, so EnumerationValue is available on every
					// item produced by this enumerator.
					return new TypeEntityType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	        /// <summary>
	        /// The numbering starts at 0 while the facet indices used start at 1. Invalid (-1) lies
	        /// outside both ranges. The members follow facet order, so reordering or inserting
	        /// members changes which string the setter writes.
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
	}

	// ShortNameType
	public class ShortNameType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ShortNameType]);
			}
		}

		public ShortNameType(System.Xml.XmlNode init) : base(init)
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
				// Plain string access to the ShortNameType member entry. An empty string is handed
				// to SetValue like any other value.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new ShortNameType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// ShortNameType2
	public class ShortNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ShortNameType2]);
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

	// CompanyKindType
	public class CompanyKindType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_CompanyKindType]);
			}
		}

		public CompanyKindType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Same facet scheme as TypeEntityType with four entries. The getter passes bounds 1 and 4,
		/// and the setter writes facet (int)value + 1, so ePRODUCER (0) writes facets[1] and
		/// eTRADER___PRODUCER (3) writes facets[4].
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				// The returned index is cast to EnumValues unchecked. A value outside 0 to 3
				// reaches the caller as an unnamed enum value rather than as an exception.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed]; EnumValues enumVal = (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo), 1, 4); return enumVal;
			}
			set
			{
				// Only ePRODUCER through eTRADER___PRODUCER pass. Invalid (-1) or (EnumValues)4
				// throws IndexOutOfRangeException before the facets array is read, so the node
				// keeps its previous text.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed]; if (value >= EnumValues.ePRODUCER && value <= EnumValues.eTRADER___PRODUCER)
					Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, memberInfo.DataType.facets[(int) value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw string view of the same member. Writes here skip the four-value range check in
		/// EnumerationValue's setter.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}


		/// <summary>
		/// Same as TypeEntityType.SetXsiType, except the attribute names CompanyKind; the node's
		/// content is not touched.
		/// </summary>
		public void SetXsiType () { Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind", "")); }

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new CompanyKindType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	        /// <summary>
	        /// Member order must match the facet order, shifted by one. For example, eTRADER (2)
	        /// corresponds to facets[3].
	        /// </summary>
	        public enum EnumValues
		{
			ePRODUCER = 0,
			eSERVICES = 1,
			eTRADER = 2,
			eTRADER___PRODUCER = 3,
            
			Invalid = -1
		}		
	}

	// DescriptionType
	public class DescriptionType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_DescriptionType]);
			}
		}

		public DescriptionType(System.Xml.XmlNode init) : base(init)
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
				// Reads the DescriptionType member as a string; no length or content limit is
				// applied in this class.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new DescriptionType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// DescriptionType2
	public class DescriptionType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_DescriptionType2]);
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

	// AddressType3
	public class AddressType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_AddressType3]);
			}
		}

		public AddressType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// String round trip for the AddressType3 member entry, with no parsing of the text into
		/// parts in this class.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new AddressType3((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// AddressType4
	public class AddressType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Only metadata lookup and construction are offered here, with no accessor for the
				// node's content.
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_AddressType4]);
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

	// ISOCountryType3
	public class ISOCountryType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ISOCountryType3]);
			}
		}

		public ISOCountryType3(System.Xml.XmlNode init) : base(init)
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
				// Whatever text the node holds is returned as is. No check that it is a valid
				// country code happens in this class.
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		/// <summary>
		/// Declared internal, so only code in the same assembly can build these enumerators over
		/// ISOCountryType3 nodes.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new ISOCountryType3((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// ISOCountryType4
	public class ISOCountryType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ISOCountryType4]);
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

	// ISOStateType3
	public class ISOStateType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ISOStateType3]);
			}
		}

		public ISOStateType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Uses its own member constant, distinct from the ISOCountryType3 and ISOCityType3
		/// constants. Copying this property to a new class means changing the constant in both
		/// accessors.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new ISOStateType3((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// ISOStateType4
	public class ISOStateType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ISOStateType4]);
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

	// ISOCityType3
	public class ISOCityType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ISOCityType3]);
			}
		}

		public ISOCityType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Getter and setter each repeat the binder lookup. Both must name the same _altova_mi_
		/// constant, or reads and writes would address different members.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					return new ISOCityType3((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// ISOCityType4
	public class ISOCityType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ISOCityType4]);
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

	// ZIPCodeType3
	public class ZIPCodeType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ZIPCodeType3]);
			}
		}

		public ZIPCodeType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Typed as string, unlike DefaultType's bool, so no numeric or boolean conversion is
		/// applied to the text in this class.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// Each Current read wraps the inner node as ZIPCodeType3, with no check of the
					// element's name.
					return new ZIPCodeType3((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// ZIPCodeType4
	public class ZIPCodeType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_ZIPCodeType4]);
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

	// DefaultType
	public class DefaultType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_DefaultType]);
			}
		}

		public DefaultType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The only Value here typed bool. The getter converts the node content with CastToBool,
		/// and the setter passes the bool to SetValue, so how the text is written is decided inside
		/// XmlTreeOperations.
		/// </summary>
		public bool Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToBool(base.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(base.Node, memberInfo, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// Produces DefaultType wrappers, so items from this enumerator expose the bool
					// Value rather than a string.
					return new DefaultType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}

	// DefaultType2
	public class DefaultType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_DefaultType2]);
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

	// LOCODEType
	public class LOCODEType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// SimpleType metadata with no partner class declared in this file; the class offers only
		/// this lookup and the constructor.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_LOCODEType]);
			}
		}

		public LOCODEType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

	// IATACodeType
	public class IATACodeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_IATACodeType]);
			}
		}

		/// <summary>
		/// Like LOCODEType, it offers only metadata and construction. Content access goes through
		/// members inherited from TypeBase.
		/// </summary>
		public IATACodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}

} // XmlV2Class.Yard_Reception_Item
