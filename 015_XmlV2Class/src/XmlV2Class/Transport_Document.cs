/*
 * Wraps nodes of a System.Xml tree in small typed classes so that their content can be read and
 * written as strings, booleans or enum members. No class declares fields of its own. Each one
 * hands its node to the base constructor and looks up schema metadata on demand from the shared
 * Transport_Document_TypeInfo.binder tables: Types for StaticInfo and Members for the content
 * accessors. Reads and writes go straight through Altova.Xml.XmlTreeOperations, so no wrapper
 * caches a value. Nested Enumerator classes turn a plain enumerator of nodes into wrappers of the
 * matching type. The enumeration-backed classes map enum numbers to facet strings by position.
 */
namespace XmlV2Class.Transport_Document
{
	/// <summary>
	/// Wrapper for a node whose only content is the unnamed member reached through Value; the class
	/// adds no child elements or attributes of its own.
	/// </summary>
	public class UrlType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType around the binder entry on every read, so two reads return
		/// distinct objects; the new modifier hides TypeBase's static member, so a call written as
		/// TypeBase.StaticInfo reaches the base version, not this one.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// The _altova_ti_ constant indexes the shared binder.Types table; pointing it at
				// another entry would silently describe a different schema type with no error.
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_UrlType] );
			}
		}

		/// <summary>
		/// Passes init to the base constructor first and only then runs instantiateMembers, so any
		/// member setup there can rely on the node already being held by the base.
		/// </summary>
		public UrlType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers(); 
		}

		/// <summary>
		/// Empty because this type declares no child members; the constructor still calls it after
		/// the base has the node.
		/// </summary>
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Both accessors fetch the unnamed member's descriptor from binder.Members on every call
		/// instead of caching it, and act directly on Node, so a write is seen at once by every
		/// wrapper built over the same node.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				// CastToString converts the node content under the member descriptor; how missing
				// or empty content comes back is decided inside XmlTreeOperations, not here.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				// Uses the same descriptor as the getter, which keeps read and write bound to one
				// member; the string goes to SetValue unchecked by this class.
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		/// <summary>
		/// Adapts an untyped IEnumerator of nodes; only Current is overridden, so moving and
		/// resetting come from EnumeratorBase over the inner enumerator.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Builds a fresh UrlType on each read of Current, so two reads at one position
					// give two distinct objects over the same node; an inner item that is not an
					// XmlNode fails the cast with InvalidCastException.
					return new UrlType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Paired simple-type class that exposes only SimpleType metadata and its node; it has no Value
	/// accessor and no Enumerator.
	/// </summary>
	public class UrlType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns SimpleType rather than ComplexType metadata, again newly built on each read from
		/// its own binder.Types entry.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_UrlType2] );
			}
		}

		/// <summary>
		/// Same construction order as the complex wrappers: base first, then the empty member
		/// setup.
		/// </summary>
		public UrlType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers(); 
		}

		private void instantiateMembers()
		{
		}

	}


	/// <summary>
	/// Same shape as UrlType but bound to its own type and member indices; when copying code
	/// between these classes, the _altova_ti_ and _altova_mi_ constants must change together.
	/// </summary>
	public class UrllogoType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_UrllogoType] );
			}
		}

		public UrllogoType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers(); 
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// String view of the unnamed member, resolved from binder.Members on each get and set.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Yields a new UrllogoType per read of Current; non-node items throw
					// InvalidCastException at the cast.
					return new UrllogoType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Metadata-only companion of UrllogoType, with no typed accessor of its own.
	/// </summary>
	public class UrllogoType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_UrllogoType2] );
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


	/// <summary>
	/// Text wrapper whose Value hands the stored string back as is; this class does no format
	/// checking before SetValue.
	/// </summary>
	public class eMailType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_eMailType] );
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
		/// Each access resolves the descriptor afresh and reads or writes Node directly, with no
		/// local state in between.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Fresh wrapper per Current read, so identity comparison between reads fails
					// even at one position.
					return new eMailType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Metadata-only class; reading StaticInfo creates a new SimpleType every time.
	/// </summary>
	public class eMailType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_eMailType2] );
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


	/// <summary>
	/// Plain string wrapper built like UrlType, bound to its own binder entries.
	/// </summary>
	public class ContactNameType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ContactNameType] );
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
		/// Read and write both go through the one unnamed member descriptor; an empty string is
		/// passed on to SetValue unchanged.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new ContactNameType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Simple-type companion with metadata and node only.
	/// </summary>
	public class ContactNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ContactNameType2] );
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


	/// <summary>
	/// Content restricted to a list of eight named values: EnumerationValue maps enum numbers to
	/// facet strings, Value exposes the raw text, and SetXsiType stamps the instance type name.
	/// </summary>
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_TypeEntityType] );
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
		/// Maps between the node text and EnumValues by position in the member data type's facet
		/// list, starting at facet 0.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Reads the text first and looks it up among the facets from index 0 across 8
				// entries; the cast relies on the enum members running 0 to 7 in the same order as
				// those facets.
				return (TypeEntityType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(minfo, Altova.Xml.XmlTreeOperations.CastToString(Node, minfo), 0, 8);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// The bound 8 matches the count the getter passes. For example, eCARRIER (6)
				// passes and writes facets[6].stringValue, while Invalid (-1) or a cast such as
				// (EnumValues)8 throws IndexOutOfRangeException. Invalid can therefore be read but
				// never written.
				if ((int) value >= 0 && (int) value < 8) 
					Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, minfo.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw-text view of the same member EnumerationValue uses; this setter has no range check
		/// of its own, unlike EnumerationValue.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
		/// name TypeEntity with an empty namespace URI, marking the node's type for readers that
		/// honour xsi:type.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute
				(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity","") );
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// New TypeEntityType on every Current read, built over whatever node the inner
					// enumerator is on.
					return new TypeEntityType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Member numbers are facet positions, because the setter indexes facets directly by them;
		/// renumbering or reordering members changes which string gets written and which text reads
		/// back as which member.
		/// </summary>
		public enum EnumValues : int
		{
			eCUSTOMS_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE = 5,
			eCARRIER = 6,
			eSUPPLIER_CARRIER = 7,
			Invalid = -1, // value if instance contains invalid enumeration value
		};
	}


	/// <summary>
	/// String wrapper with its own binder type and member entries; otherwise built like UrlType.
	/// </summary>
	public class ShortNameType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ShortNameType] );
			}
		}

		public ShortNameType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers(); 
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Descriptor looked up per call; get and set both act on Node with no caching.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new ShortNameType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Metadata-only companion; no accessor, no enumerator.
	/// </summary>
	public class ShortNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ShortNameType2] );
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


	/// <summary>
	/// Enumerated content like TypeEntityType but with four values, and the mapping again starts at
	/// facet 0.
	/// </summary>
	public class CompanyKindType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyKindType] );
			}
		}

		public CompanyKindType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers(); 
		}

		private void instantiateMembers()
		{
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Looks the text up from facet 0 across 4 entries; the cast to EnumValues assumes
				// the members 0 to 3 follow that facet order.
				return (CompanyKindType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(minfo, Altova.Xml.XmlTreeOperations.CastToString(Node, minfo), 0, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Accepts 0 to 3 only. For example, eTRADER_PRODUCER (3) writes
				// facets[3].stringValue, while 4 or Invalid throws IndexOutOfRangeException before
				// any write.
				if ((int) value >= 0 && (int) value < 4) 
					Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, minfo.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw text of the same member; written without the range check EnumerationValue applies.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		/// <summary>
		/// Stamps xsi:type with the unqualified name CompanyKind, in the same way as
		/// TypeEntityType.SetXsiType.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute
				(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind","") );
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new CompanyKindType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Numbering doubles as facet index; keep it in step with the bounds 0 and 4 used by both
		/// accessors.
		/// </summary>
		public enum EnumValues : int
		{
			ePRODUCER = 0,
			eSERVICES = 1,
			eTRADER = 2,
			eTRADER_PRODUCER = 3,
			Invalid = -1, // value if instance contains invalid enumeration value
		};
	}


	/// <summary>
	/// String wrapper; the content passes straight through CastToString and SetValue.
	/// </summary>
	public class DescriptionType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_DescriptionType] );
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
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new DescriptionType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Simple-type metadata holder only.
	/// </summary>
	public class DescriptionType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_DescriptionType2] );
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


	/// <summary>
	/// String wrapper bound to its own binder entries; it shares only structure, not metadata, with
	/// the other address-like classes.
	/// </summary>
	public class AddressType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_AddressType3] );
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
		/// Per-call descriptor lookup; reads and writes go directly to Node.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new AddressType3((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Metadata-only class paired with AddressType3.
	/// </summary>
	public class AddressType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_AddressType4] );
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


	/// <summary>
	/// String wrapper for a country value; this class does no check of the text itself.
	/// </summary>
	public class ISOCountryType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOCountryType3] );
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
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new ISOCountryType3((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Simple-type metadata holder paired with ISOCountryType3.
	/// </summary>
	public class ISOCountryType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOCountryType4] );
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


	/// <summary>
	/// String wrapper built like the others, bound to its own type and member indices.
	/// </summary>
	public class ISOStateType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOStateType3] );
			}
		}

		public ISOStateType3(System.Xml.XmlNode init) : base(init) 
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
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new ISOStateType3((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Metadata-only companion of ISOStateType3.
	/// </summary>
	public class ISOStateType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOStateType4] );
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


	/// <summary>
	/// String wrapper; every Value access resolves the unnamed member again.
	/// </summary>
	public class ISOCityType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOCityType3] );
			}
		}

		public ISOCityType3(System.Xml.XmlNode init) : base(init) 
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
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new ISOCityType3((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Metadata-only companion of ISOCityType3.
	/// </summary>
	public class ISOCityType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOCityType4] );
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


	/// <summary>
	/// String wrapper; the stored text is handed back unchanged by this class.
	/// </summary>
	public class ZIPCodeType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ZIPCodeType3] );
			}
		}

		public ZIPCodeType3(System.Xml.XmlNode init) : base(init) 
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
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new ZIPCodeType3((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Metadata-only companion of ZIPCodeType3.
	/// </summary>
	public class ZIPCodeType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ZIPCodeType4] );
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


	/// <summary>
	/// Enumerated content whose mapping is shifted by one relative to the other enumerated classes.
	/// </summary>
	public class LocationTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_LocationTypeType] );
			}
		}

		public LocationTypeType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers(); 
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Unlike TypeEntityType and CompanyKindType, the getter searches from facet index 1 and
		/// the setter writes facets[value + 1], so facet 0 is never produced through this property.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				// Passes offset 1 and count 9, the same pair encoded by the setter's bounds and
				// its +1 shift, so enum 0 lines up with facet 1.
				return (LocationTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(minfo, Altova.Xml.XmlTreeOperations.CastToString(Node, minfo), 1, 9);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				// The bounds cover 0 to 8. For example, eFOR (0) writes facets[1] and eCUS (8)
				// writes facets[9], the last slot reached. Invalid or any other number throws
				// IndexOutOfRangeException before the facet list is touched.
				if ((int) value >= 0 && (int) value < 9) 
					Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, minfo.DataType.facets[(int)value+1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw-text access; this is the only accessor here that can read or write facet 0's string.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		/// <summary>
		/// Stamps xsi:type with the name LocationType and an empty namespace URI.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute
				(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationType","") );
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new LocationTypeType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Numbering starts at 0 even though facet slots start at 1; if members change, keep the +1
		/// in the setter and the offset 1 in the getter together.
		/// </summary>
		public enum EnumValues : int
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
			Invalid = -1, // value if instance contains invalid enumeration value
		};
	}


	/// <summary>
	/// Wrapper whose content is read and written as a boolean rather than text.
	/// </summary>
	public class DefaultType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_DefaultType] );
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
		/// The getter converts the node text with CastToBool, and the setter hands the bool to the
		/// SetValue overload, which decides its textual form.
		/// </summary>
		public bool Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToBool(Node, minfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo minfo = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, minfo, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Fresh DefaultType per Current read; items that are not XmlNode throw
					// InvalidCastException.
					return new DefaultType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

	}


	/// <summary>
	/// Metadata-only companion of DefaultType.
	/// </summary>
	public class DefaultType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_DefaultType2] );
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


	/// <summary>
	/// Simple-type class with metadata only; it has no paired complex wrapper here and no accessor.
	/// </summary>
	public class LOCODEType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_LOCODEType] );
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


	/// <summary>
	/// Simple-type class with metadata and node only, built like LOCODEType.
	/// </summary>
	public class IATACodeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_IATACodeType] );
			}
		}

		public IATACodeType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers(); 
		}

		private void instantiateMembers()
		{
		}

	}

}
