/*
 * Wraps nodes of a pre-packing-list XML tree in typed accessor classes, one per schema type. Each
 * class passes its node to TypeBase and reads or writes it through the shared
 * Pre_Packing_List_TypeInfo.binder tables, so the binder must be loaded before any accessor or
 * StaticInfo is used. Classes without a number suffix expose the node's text as Value, and a
 * nested Enumerator turns a sequence of nodes into fresh wrappers. The numbered companions only
 * describe a simple type and hold no accessors. TypeEntityType and CompanyKindType also map the
 * text to an enum by position in the type's facet list.
 */
using Altova.Xml;


namespace XmlV2Class.Pre_Packing_List
{

	/// <summary>
	/// Wraps one node whose content is a single unnamed text value; the node stays the only state,
	/// so two wrappers over the same node see each other's writes.
	/// </summary>
	public class TaxidType : TypeBase
	{
		/// <summary>
		/// Hides the inherited StaticInfo with this type's own metadata entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType object is built on every read, so results from two reads
				// should be compared by content and not by reference.
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_TaxidType]);
			}
		}


		/// <summary>
		/// Every reading and writing member below goes through the node handed to the base class
		/// here; instantiateMembers runs after the base constructor, so Node is already set when it
		/// does.
		/// </summary>
		public TaxidType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			/// <summary>
			/// This type has no child members to set up, and the doubled braces only nest an empty
			/// block, so the call does nothing.
			/// </summary>
			private void instantiateMembers() {{
		}}


		/// <summary>
		/// Reads and writes the node's content through the binder entry for the type's unnamed
		/// member rather than through element or attribute names.
		/// </summary>
		public string Value
		{
			get
			{
				// The member entry is fetched from the binder on each access, not cached, so a
				// change to the binder tables is seen at once.
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			// SetValue receives the same member entry as the getter, so a value written here is
			// the value the getter returns afterwards.
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Adapts a non-generic enumerator over XML nodes so that foreach over it yields TaxidType
		/// wrappers instead of raw nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// Moving and resetting are left to EnumeratorBase over the inner enumerator; only
			/// Current is changed.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				// A new wrapper is made on each read of Current, and an item that is not an
				// XmlNode makes the cast throw InvalidCastException.
				get { return new TaxidType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // TaxidType

	/// <summary>
	/// Companion of TaxidType that only supplies simple-type metadata; it has no Value, so content
	/// is read through TaxidType.
	/// </summary>
	public class TaxidType2 : TypeBase
	{
		/// <summary>
		/// Returns SimpleType rather than ComplexType metadata, built fresh from the binder on each
		/// read, as in TaxidType.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_TaxidType2]);
			}
		}


		/// <summary>
		/// Same wrapping as TaxidType, but nothing here reads or writes the node.
		/// </summary>
		public TaxidType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		/// <summary>
		/// No members exist to set up, so the constructor's call is empty.
		/// </summary>
		private void instantiateMembers() {}
	} // TaxidType2

	/// <summary>
	/// Text-content wrapper built like TaxidType, using the UrlType entries of the binder for
	/// metadata and content.
	/// </summary>
	public class UrlType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_UrlType]);
			}
		}


		public UrlType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Yields a new UrlType for each node, with the same cast rule as the other enumerators.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new UrlType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // UrlType

	/// <summary>
	/// Simple-type metadata companion of UrlType, with no content accessor.
	/// </summary>
	public class UrlType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_UrlType2]);
			}
		}


		public UrlType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // UrlType2

	/// <summary>
	/// Text-content wrapper built like TaxidType, keyed to the UrllogoType entries of the binder.
	/// </summary>
	public class UrllogoType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_UrllogoType]);
			}
		}


		public UrllogoType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new UrllogoType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // UrllogoType

	/// <summary>
	/// Simple-type metadata companion of UrllogoType, with no content accessor.
	/// </summary>
	public class UrllogoType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_UrllogoType2]);
			}
		}


		public UrllogoType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // UrllogoType2

	/// <summary>
	/// Text-content wrapper built like TaxidType, keyed to the eMailType entries; any string is
	/// passed to SetValue as given, with no check of its form here.
	/// </summary>
	public class eMailType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_eMailType]);
			}
		}


		public eMailType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new eMailType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // eMailType

	/// <summary>
	/// Simple-type metadata companion of eMailType, with no content accessor.
	/// </summary>
	public class eMailType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_eMailType2]);
			}
		}


		public eMailType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // eMailType2

	/// <summary>
	/// Text-content wrapper built like TaxidType, keyed to the ContactNameType entries of the
	/// binder.
	/// </summary>
	public class ContactNameType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ContactNameType]);
			}
		}


		public ContactNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new ContactNameType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // ContactNameType

	/// <summary>
	/// Simple-type metadata companion of ContactNameType, with no content accessor.
	/// </summary>
	public class ContactNameType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ContactNameType2]);
			}
		}


		public ContactNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // ContactNameType2

	/// <summary>
	/// Text-content wrapper whose value can also be handled as one of seven enum members, each
	/// standing for a facet string of the type.
	/// </summary>
	public class TypeEntityType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}


		public TypeEntityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}

		/// <summary>
		/// The numbers are positions, not codes: member n stands for facet n+1 of the member's data
		/// type, so reordering or inserting members breaks the mapping in both directions.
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
		/// Converts between the node's text and EnumValues through the facet list instead of
		/// parsing member names.
		/// </summary>
		public TypeEntityType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// GetEnumerationIndex receives the node's text, the start offset 1 and the count 7
				// that match the setter's facet range 1 to 7; its result is cast straight to
				// EnumValues, and Invalid (-1) is the member left for a result outside 0 to 6.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 7);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Only values 0 to 6 pass; for example eCARRIER (6) writes facets[7].stringValue,
				// while Invalid (-1) or a cast number such as 7 throws IndexOutOfRangeException
				// before the node is touched.
				if (value >= 0 && (int)value < 7)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value+1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw access to the same text as EnumerationValue; this setter does not compare the string
		/// with the facet list, so text written here may make the enum getter return something
		/// outside the listed members.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		/// <summary>
		/// Marks the node's xsi:type as TypeEntity with an empty namespace, which is needed where
		/// the element's declared type differs and readers must pick this type.
		/// </summary>
		public void SetXsiType()
		{
			// The attribute is written under the XML Schema instance namespace, and its value is
			// passed as a qualified name rather than a plain string.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity", ""));
		}

		/// <summary>
		/// Yields a new TypeEntityType for each node; a wrapper obtained this way supports both the
		/// enum and the raw text access.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new TypeEntityType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // TypeEntityType

	public class ShortNameType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ShortNameType]);
			}
		}


		public ShortNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new ShortNameType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // ShortNameType

	public class ShortNameType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ShortNameType2]);
			}
		}


		public ShortNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // ShortNameType2

	/// <summary>
	/// Text-content wrapper like TypeEntityType but with four enum members, each mapped to a facet
	/// position.
	/// </summary>
	public class CompanyKindType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyKindType]);
			}
		}


		public CompanyKindType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}

		/// <summary>
		/// As in TypeEntityType, member n stands for facet n+1, so these values index facets 1 to
		/// 4.
		/// </summary>
		public enum EnumValues
		{
		    ePRODUCER = 0,
		    eSERVICES = 1,
		    eTRADER = 2,
		    /// <summary>
		    /// The triple underscore is part of the member's name as it stands and is not parsed;
		    /// only the number 3 matters for the facet lookup.
		    /// </summary>
		    eTRADER___PRODUCER = 3,
		    Invalid = -1
		}

		/// <summary>
		/// Converts between the node's text and CompanyKindType.EnumValues through the facet list.
		/// </summary>
		public CompanyKindType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Start offset 1 and count 4 cover the same facets 1 to 4 that the setter writes.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Values 0 to 3 pass; eTRADER___PRODUCER (3) writes facets[4].stringValue, and
				// Invalid or any other number throws IndexOutOfRangeException without changing the
				// node.
				if (value >= 0 && (int)value < 4)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value+1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw text access that skips the facet check made by EnumerationValue's setter.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		/// <summary>
		/// Sets xsi:type to CompanyKind with an empty namespace, in the same way as
		/// TypeEntityType.SetXsiType.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new CompanyKindType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // CompanyKindType

	/// <summary>
	/// Text-content wrapper built like TaxidType, keyed to the DescriptionType entries of the
	/// binder.
	/// </summary>
	public class DescriptionType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_DescriptionType]);
			}
		}


		public DescriptionType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new DescriptionType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // DescriptionType

	/// <summary>
	/// Simple-type metadata companion of DescriptionType, with no content accessor.
	/// </summary>
	public class DescriptionType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_DescriptionType2]);
			}
		}


		public DescriptionType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // DescriptionType2

	/// <summary>
	/// Text-content wrapper built like TaxidType, keyed to the AddressType3 entries; its companion
	/// is AddressType4.
	/// </summary>
	public class AddressType3 : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_AddressType3]);
			}
		}


		public AddressType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new AddressType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // AddressType3

	/// <summary>
	/// Simple-type metadata companion of AddressType3, with no content accessor.
	/// </summary>
	public class AddressType4 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_AddressType4]);
			}
		}


		public AddressType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // AddressType4

	/// <summary>
	/// Text-content wrapper built like TaxidType, keyed to the ISOCountryType3 entries; no
	/// code-list check is made on the string.
	/// </summary>
	public class ISOCountryType3 : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOCountryType3]);
			}
		}


		public ISOCountryType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new ISOCountryType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // ISOCountryType3

	/// <summary>
	/// Simple-type metadata companion of ISOCountryType3, with no content accessor.
	/// </summary>
	public class ISOCountryType4 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOCountryType4]);
			}
		}


		public ISOCountryType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // ISOCountryType4

	/// <summary>
	/// Text-content wrapper built like TaxidType, keyed to the ISOStateType3 entries of the binder.
	/// </summary>
	public class ISOStateType3 : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOStateType3]);
			}
		}


		public ISOStateType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new ISOStateType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // ISOStateType3

	/// <summary>
	/// Simple-type metadata companion of ISOStateType3, with no content accessor.
	/// </summary>
	public class ISOStateType4 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOStateType4]);
			}
		}


		public ISOStateType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // ISOStateType4

	/// <summary>
	/// Text-content wrapper built like TaxidType, keyed to the ISOCityType3 entries of the binder.
	/// </summary>
	public class ISOCityType3 : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOCityType3]);
			}
		}


		public ISOCityType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new ISOCityType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // ISOCityType3

	/// <summary>
	/// Simple-type metadata companion of ISOCityType3, with no content accessor.
	/// </summary>
	public class ISOCityType4 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOCityType4]);
			}
		}


		public ISOCityType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // ISOCityType4

	/// <summary>
	/// Text-content wrapper built like TaxidType, keyed to the ZIPCodeType3 entries; the code is
	/// kept as a string, so leading zeros are not dropped by this class.
	/// </summary>
	public class ZIPCodeType3 : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ZIPCodeType3]);
			}
		}


		public ZIPCodeType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new ZIPCodeType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // ZIPCodeType3

	/// <summary>
	/// Simple-type metadata companion of ZIPCodeType3, with no content accessor.
	/// </summary>
	public class ZIPCodeType4 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ZIPCodeType4]);
			}
		}


		public ZIPCodeType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // ZIPCodeType4

	/// <summary>
	/// Wrapper whose text content is exposed as a boolean instead of a string.
	/// </summary>
	public class DefaultType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_DefaultType]);
			}
		}


		public DefaultType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		/// <summary>
		/// Reading and writing go through the boolean overloads of the tree operations, so callers
		/// never handle the text form.
		/// </summary>
		public bool Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				// CastToBool decides how the stored text becomes true or false, and what an empty
				// or unreadable value gives.
				return XmlTreeOperations.CastToBool(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				// The bool overload of SetValue chooses the text written to the node.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new DefaultType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // DefaultType

	/// <summary>
	/// Simple-type metadata companion of DefaultType, with no content accessor.
	/// </summary>
	public class DefaultType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_DefaultType2]);
			}
		}


		public DefaultType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // DefaultType2

	/// <summary>
	/// Text-content wrapper built like TaxidType, keyed to the LogTextType entries of the binder.
	/// </summary>
	public class LogTextType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}


		public LogTextType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



			private void instantiateMembers() {{
		}}


		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get { return new LogTextType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	} // LogTextType

	/// <summary>
	/// Simple-type metadata companion of LogTextType, with no content accessor.
	/// </summary>
	public class LogTextType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}


		public LogTextType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }



		private void instantiateMembers() {}
	} // LogTextType2

}
