/*
 * Typed wrappers over nodes of a release-order XML document. Every class here holds the XmlNode
 * passed to its constructor and reads or writes that node's text through metadata looked up by
 * index in Release_Order_TypeInfo.binder. The classes whose StaticInfo returns a ComplexType
 * expose a Value accessor, which fetches a MemberInfo and hands it with the node to
 * XmlTreeOperations; XmlTreeOperations does the conversion. The classes whose StaticInfo returns a
 * SimpleType carry only that metadata and a constructor. Three classes add an EnumValues enum that
 * maps to schema facet strings offset by one, plus SetXsiType to stamp an xsi:type attribute, and
 * nested Enumerator classes turn a plain IEnumerator of nodes into fresh wrappers.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;

using Altova.TypeInfo;

namespace XmlV2Class.Release_Order
{
	#region TaxidType2 Class
	/// <summary>
	/// Simple-type wrapper: apart from the node held by TypeBase it exposes only its type
	/// description, with no accessor for the node's text.
	/// </summary>
	public class TaxidType2 : TypeBase
	{
		/// <summary>
		/// A new SimpleType object is built on every read from the binder's type table. The table
		/// entry named by the constant decides what is returned, so the constant must stay in step
		/// with this class.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_TaxidType2]);
			}
		}

		#region Constructors
		/// <summary>
		/// The node goes straight to TypeBase, and instantiateMembers runs only after that, so any
		/// member setup placed there can rely on the base already holding the node.
		/// </summary>
		public TaxidType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end TaxidType2 Class
	#endregion

	#region UrlType Class
	/// <summary>
	/// Complex wrapper whose content is a single unnamed text member; Value reads and writes that
	/// text directly on the wrapped node.
	/// </summary>
	public class UrlType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_UrlType]);
			}
		}

		#region Constructors
		public UrlType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		/// <summary>
		/// Both accessors look up the same MemberInfo entry on every call instead of caching it, so
		/// changing that index constant changes get and set together.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				// Conversion of the node content to a string, including the result for a node with
				// no text, is done entirely by XmlTreeOperations.CastToString.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				// The MemberInfo tells SetValue which member of the node to write. The string is
				// passed as given, and nothing here checks it against the schema first.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		/// <summary>
		/// Hides the inherited Enumerator through the new modifier. It adapts an enumerator over
		/// raw XmlNode objects so that iteration yields UrlType wrappers instead of bare nodes.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// A new UrlType is created on each read of Current, so two reads at the same
				// position give distinct wrappers over the same node. An inner item that is not an
				// XmlNode makes the cast throw InvalidCastException.
				get { return new UrlType((XmlNode)InnerCurrent); }
			}
		}
	} // end UrlType Class
	#endregion

	#region UrlType2 Class
	/// <summary>
	/// Simple-type companion of UrlType: StaticInfo returns a SimpleType, and the class has neither
	/// a Value accessor nor an Enumerator.
	/// </summary>
	public class UrlType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_UrlType2]);
			}
		}

		#region Constructors
		public UrlType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end UrlType2 Class
	#endregion

	#region UrllogoType Class
	/// <summary>
	/// Same shape as UrlType, but every lookup goes through its own UrllogoType type and member
	/// constants.
	/// </summary>
	public class UrllogoType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_UrllogoType]);
			}
		}

		#region Constructors
		public UrllogoType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				// The member entry is read from the binder on each access, so the wrapper itself
				// keeps no copy of the text.
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				// Writing replaces the content of the member described by mi on this node; the
				// wrapper keeps no copy of the previous text.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// The raw node is wrapped only when Current is read, so skipping elements during
				// iteration creates no wrapper objects for them.
				get { return new UrllogoType((XmlNode)InnerCurrent); }
			}
		}
	} // end UrllogoType Class
	#endregion

	#region UrllogoType2 Class
	/// <summary>
	/// Metadata-only companion of UrllogoType, with no accessor for the node's text.
	/// </summary>
	public class UrllogoType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_UrllogoType2]);
			}
		}

		#region Constructors
		public UrllogoType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end UrllogoType2 Class
	#endregion

	#region eMailType Class
	/// <summary>
	/// Wraps a node whose only content is one unnamed text member, read and written as a string
	/// through Value.
	/// </summary>
	public class eMailType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_eMailType]);
			}
		}

		#region Constructors
		public eMailType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				// The member info passed along lets CastToString read the value from the right
				// part of the node.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				// No format check happens in this setter; whatever string is given goes to
				// SetValue.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Each element of the inner enumeration is cast to XmlNode and wrapped in a new
				// eMailType.
				get { return new eMailType((XmlNode)InnerCurrent); }
			}
		}
	} // end eMailType Class
	#endregion

	#region eMailType2 Class
	/// <summary>
	/// Simple-type view paired with eMailType; only StaticInfo and the constructor are defined.
	/// </summary>
	public class eMailType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_eMailType2]);
			}
		}

		#region Constructors
		public eMailType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end eMailType2 Class
	#endregion

	#region ContactNameType Class
	/// <summary>
	/// String-valued complex wrapper; its Value accessor works like UrlType's, but through the
	/// ContactNameType member constant.
	/// </summary>
	public class ContactNameType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ContactNameType]);
			}
		}

		#region Constructors
		public ContactNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Produces a new ContactNameType around the current node on every read of Current.
				get { return new ContactNameType((XmlNode)InnerCurrent); }
			}
		}
	} // end ContactNameType Class
	#endregion

	#region ContactNameType2 Class
	/// <summary>
	/// Simple-type companion of ContactNameType, exposing type metadata only.
	/// </summary>
	public class ContactNameType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ContactNameType2]);
			}
		}

		#region Constructors
		public ContactNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end ContactNameType2 Class
	#endregion

	#region TypeEntityType Class
	/// <summary>
	/// Adds two things to a plain text accessor: a mapping between seven enum values and the
	/// schema's enumeration facets, and SetXsiType, which marks the node with its schema type name.
	/// </summary>
	public class TypeEntityType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}

		#region Constructors
		public TypeEntityType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region EnumValues Enum
		/// <summary>
		/// Members 0 to 6 stand for facet positions 1 to 7, shifted down by one. The setter refuses
		/// Invalid (-1).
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
		#endregion

		#region EnumerationValue Property
		/// <summary>
		/// EnumerationValue and Value edit the same unnamed member, so setting one changes what the
		/// other reads.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get 
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// GetEnumerationIndex receives the current text, a first facet position of 1 and a
				// count of 7. Its int result is cast straight to EnumValues, and the cast does not
				// check that the number names a defined member.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 7);
			} // end get

			set 
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// The range check comes before the facet lookup. eSUPPLIER (2) passes and writes
				// facets[3].stringValue, while Invalid (-1) or any cast number of 7 or more throws
				// IndexOutOfRangeException before SetValue, leaving the node unchanged.
				if ((int)value >= 0 && (int)value < 7)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value+1].stringValue);
				else
					throw new IndexOutOfRangeException();
			} // end set
		} // end property
		#endregion // EnumerationValue Property
		#region Value (Value accessor) (Name: "", Namespace: "")
		/// <summary>
		/// Raw text of the same member; this path is not limited to the enumerated strings, unlike
		/// EnumerationValue.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		#region SetXsiType
		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
			// qualified name TypeEntity with an empty namespace. The name differs from the class
			// name TypeEntityType.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity", ""));
		}
		#endregion
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Each enumerated node is returned as a new TypeEntityType, so EnumerationValue
				// can be read directly on iteration results.
				get { return new TypeEntityType((XmlNode)InnerCurrent); }
			}
		}
	} // end TypeEntityType Class
	#endregion

	#region ShortNameType Class
	/// <summary>
	/// String wrapper over a single unnamed member, looked up through the ShortNameType member
	/// constant.
	/// </summary>
	public class ShortNameType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ShortNameType]);
			}
		}

		#region Constructors
		public ShortNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Wraps the inner enumerator's current node anew on every read of Current.
				get { return new ShortNameType((XmlNode)InnerCurrent); }
			}
		}
	} // end ShortNameType Class
	#endregion

	#region ShortNameType2 Class
	/// <summary>
	/// Simple-type companion of ShortNameType with no Value accessor.
	/// </summary>
	public class ShortNameType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ShortNameType2]);
			}
		}

		#region Constructors
		public ShortNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end ShortNameType2 Class
	#endregion

	#region CompanyKindType Class
	/// <summary>
	/// Enumerated wrapper with four allowed values, built like TypeEntityType but with its own
	/// member constant and type name.
	/// </summary>
	public class CompanyKindType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_CompanyKindType]);
			}
		}

		#region Constructors
		public CompanyKindType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region EnumValues Enum
		/// <summary>
		/// The four members 0 to 3 map to facet positions 1 to 4; eTRADER___PRODUCER (3)
		/// corresponds to facets[4].
		/// </summary>
		public enum EnumValues
		{
			ePRODUCER = 0,
			eSERVICES = 1,
			eTRADER = 2,
			eTRADER___PRODUCER = 3,
			Invalid = -1
		}
		#endregion

		#region EnumerationValue Property
		public EnumValues EnumerationValue
		{
			get 
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// The same lookup with a count of 4, so facet positions 1 through 4 are the
				// candidates for the current text.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 4);
			} // end get

			set 
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// eSERVICES (1) writes facets[2].stringValue. A value of 4 or -1 throws before
				// anything is written.
				if ((int)value >= 0 && (int)value < 4)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value+1].stringValue);
				else
					throw new IndexOutOfRangeException();
			} // end set
		} // end property
		#endregion // EnumerationValue Property
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		#region SetXsiType
		public void SetXsiType()
		{
			// The declared type name is CompanyKind, in no namespace, which is not the class name.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind", ""));
		}
		#endregion
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Every element of the inner enumeration is wrapped in a new CompanyKindType on
				// access.
				get { return new CompanyKindType((XmlNode)InnerCurrent); }
			}
		}
	} // end CompanyKindType Class
	#endregion

	#region DescriptionType Class
	/// <summary>
	/// Free-text wrapper; Value passes strings to and from the unnamed member without restriction
	/// here.
	/// </summary>
	public class DescriptionType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_DescriptionType]);
			}
		}

		#region Constructors
		public DescriptionType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Creates a new DescriptionType around the node currently under the inner
				// enumerator.
				get { return new DescriptionType((XmlNode)InnerCurrent); }
			}
		}
	} // end DescriptionType Class
	#endregion

	#region DescriptionType2 Class
	/// <summary>
	/// Simple-type companion of DescriptionType, limited to metadata.
	/// </summary>
	public class DescriptionType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_DescriptionType2]);
			}
		}

		#region Constructors
		public DescriptionType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end DescriptionType2 Class
	#endregion

	#region AddressType3 Class
	/// <summary>
	/// Text wrapper read and written through the AddressType3 member constant.
	/// </summary>
	public class AddressType3 : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_AddressType3]);
			}
		}

		#region Constructors
		public AddressType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Wraps the current node as AddressType3 on each access.
				get { return new AddressType3((XmlNode)InnerCurrent); }
			}
		}
	} // end AddressType3 Class
	#endregion

	#region AddressType4 Class
	/// <summary>
	/// Simple-type companion whose StaticInfo reads the AddressType4 table entry.
	/// </summary>
	public class AddressType4 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_AddressType4]);
			}
		}

		#region Constructors
		public AddressType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end AddressType4 Class
	#endregion

	#region ISOCountryType3 Class
	/// <summary>
	/// Text wrapper; nothing in this class limits the string to any code list, so validation, if
	/// any, happens in XmlTreeOperations or elsewhere.
	/// </summary>
	public class ISOCountryType3 : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ISOCountryType3]);
			}
		}

		#region Constructors
		public ISOCountryType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Each enumerated node becomes a new ISOCountryType3.
				get { return new ISOCountryType3((XmlNode)InnerCurrent); }
			}
		}
	} // end ISOCountryType3 Class
	#endregion

	#region ISOCountryType4 Class
	/// <summary>
	/// Metadata-only counterpart of ISOCountryType3.
	/// </summary>
	public class ISOCountryType4 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ISOCountryType4]);
			}
		}

		#region Constructors
		public ISOCountryType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end ISOCountryType4 Class
	#endregion

	#region ISOStateType3 Class
	/// <summary>
	/// String wrapper over one unnamed member, looked up through the ISOStateType3 constant.
	/// </summary>
	public class ISOStateType3 : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ISOStateType3]);
			}
		}

		#region Constructors
		public ISOStateType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Current gives a new ISOStateType3 over the inner enumerator's node.
				get { return new ISOStateType3((XmlNode)InnerCurrent); }
			}
		}
	} // end ISOStateType3 Class
	#endregion

	#region ISOStateType4 Class
	/// <summary>
	/// Simple-type companion of ISOStateType3.
	/// </summary>
	public class ISOStateType4 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ISOStateType4]);
			}
		}

		#region Constructors
		public ISOStateType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end ISOStateType4 Class
	#endregion

	#region ISOCityType3 Class
	/// <summary>
	/// String wrapper over one unnamed member, looked up through the ISOCityType3 constant.
	/// </summary>
	public class ISOCityType3 : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ISOCityType3]);
			}
		}

		#region Constructors
		public ISOCityType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Wraps each enumerated node as ISOCityType3 when it is read.
				get { return new ISOCityType3((XmlNode)InnerCurrent); }
			}
		}
	} // end ISOCityType3 Class
	#endregion

	#region ISOCityType4 Class
	/// <summary>
	/// Simple-type companion of ISOCityType3, exposing only StaticInfo.
	/// </summary>
	public class ISOCityType4 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ISOCityType4]);
			}
		}

		#region Constructors
		public ISOCityType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end ISOCityType4 Class
	#endregion

	#region ZIPCodeType3 Class
	/// <summary>
	/// Text wrapper that keeps the value as a string, with no numeric conversion.
	/// </summary>
	public class ZIPCodeType3 : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ZIPCodeType3]);
			}
		}

		#region Constructors
		public ZIPCodeType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Each element is cast to XmlNode and wrapped in a new ZIPCodeType3.
				get { return new ZIPCodeType3((XmlNode)InnerCurrent); }
			}
		}
	} // end ZIPCodeType3 Class
	#endregion

	#region ZIPCodeType4 Class
	/// <summary>
	/// Simple-type companion of ZIPCodeType3.
	/// </summary>
	public class ZIPCodeType4 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ZIPCodeType4]);
			}
		}

		#region Constructors
		public ZIPCodeType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end ZIPCodeType4 Class
	#endregion

	#region DefaultType Class
	/// <summary>
	/// The only wrapper in this group whose Value is typed bool instead of string.
	/// </summary>
	public class DefaultType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_DefaultType]);
			}
		}

		#region Constructors
		public DefaultType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		/// <summary>
		/// Get and set go through the bool overloads of XmlTreeOperations, so callers never see the
		/// stored text form.
		/// </summary>
		public bool Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				// CastToBool turns the node text into a bool, and the parsing rules are those of
				// XmlTreeOperations.
				return XmlTreeOperations.CastToBool(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				// SetValue receives the bool itself, and turning it into node text is done there.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Enumerated nodes come back as new DefaultType wrappers whose Value is read as
				// bool.
				get { return new DefaultType((XmlNode)InnerCurrent); }
			}
		}
	} // end DefaultType Class
	#endregion

	#region DefaultType2 Class
	/// <summary>
	/// Simple-type companion of DefaultType with no value accessor.
	/// </summary>
	public class DefaultType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_DefaultType2]);
			}
		}

		#region Constructors
		public DefaultType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end DefaultType2 Class
	#endregion

	#region LogTextType Class
	/// <summary>
	/// Free-text wrapper whose Value reads and writes the unnamed member as a string.
	/// </summary>
	public class LogTextType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}

		#region Constructors
		public LogTextType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Builds a new LogTextType around the current node on every read of Current.
				get { return new LogTextType((XmlNode)InnerCurrent); }
			}
		}
	} // end LogTextType Class
	#endregion

	#region LogTextType2 Class
	/// <summary>
	/// Metadata-only companion of LogTextType.
	/// </summary>
	public class LogTextType2 : TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}

		#region Constructors
		public LogTextType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
	} // end LogTextType2 Class
	#endregion

	#region PackageUseTypeType Class
	/// <summary>
	/// Two-value enumerated wrapper; the declared schema type name is PackageUseType, and its
	/// structure matches TypeEntityType.
	/// </summary>
	public class PackageUseTypeType : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_PackageUseTypeType]);
			}
		}

		#region Constructors
		public PackageUseTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion

		void instantiateMembers()
		{

		}
		#region EnumValues Enum
		/// <summary>
		/// 0 maps to facet position 1 and 1 to facet position 2; Invalid (-1) is refused by the
		/// setter.
		/// </summary>
		public enum EnumValues
		{
			eRESUABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1
		}
		#endregion

		#region EnumerationValue Property
		public EnumValues EnumerationValue
		{
			get 
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Two candidates, taken from facet positions 1 and 2, are compared with the
				// current text.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 2);
			} // end get

			set 
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Only 0 and 1 pass; eDISPOSABLE (1) writes facets[2].stringValue, and any other
				// number throws IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value+1].stringValue);
				else
					throw new IndexOutOfRangeException();
			} // end set
		} // end property
		#endregion // EnumerationValue Property
		#region Value (Value accessor) (Name: "", Namespace: "")
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor
		#region SetXsiType
		public void SetXsiType()
		{
			// Stamps xsi:type with the name PackageUseType in no namespace, so a reader resolving
			// the type sees that name, not the class name.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageUseType", ""));
		}
		#endregion
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Each enumerated node is wrapped as PackageUseTypeType, giving callers
				// EnumerationValue and Value on iteration results.
				get { return new PackageUseTypeType((XmlNode)InnerCurrent); }
			}
		}
	} // end PackageUseTypeType Class
	#endregion
} // end namespace
