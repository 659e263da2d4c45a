/*
 * Wraps nodes of an XML document in typed classes so shipping-notice contact, address and
 * classification values can be read and written as strings or enumeration values. Each wrapper
 * takes an existing System.Xml.XmlNode. Its accessors fetch a MemberInfo from
 * ShippingNotice_TypeInfo.binder.Members by a fixed index and pass the node and that MemberInfo to
 * XmlTreeOperations, which converts and writes, so no wrapper keeps its own copy of a value. Most
 * complex-type wrappers are followed by a counterpart that carries only SimpleType metadata and
 * has no accessors. Nested Enumerator classes turn a sequence of nodes into fresh wrappers, and
 * the two enumerated types map their text to EnumValues through the schema facets.
 */
using System;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.ShippingNotice
{
	/// <summary>
	/// Binds one element node whose content is a string; reads and writes go straight to the
	/// wrapped node on each access, so two wrappers over the same node see each other's changes.
	/// </summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{
		#region Static type information
		/// <summary>
		/// Builds a new ComplexType descriptor on every read from the shared binder table; because
		/// the property is static and hides the base one with new, the descriptor returned depends
		/// on the type named in the call, not on the runtime object.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_PhoneNumber1Type]);
			}
		}
		#endregion
		/// <summary>
		/// The node goes to TypeBase first, then instantiateMembers runs, so member setup can rely
		/// on Node being set; no child nodes are created here.
		/// </summary>
		public PhoneNumber1Type(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		/// <summary>
		/// Has nothing to set up, because the only member this class exposes is the node's own
		/// string content.
		/// </summary>
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			// Getter and setter look up the same binder entry, so what SetValue writes is what
			// CastToString reads back for this member.
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
			// CastToString returns the node content as text as described by mi; the cast to string
			// only fixes the static type for the caller.
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
			// The string is passed through unchanged; no format or length check happens in this
			// class, so any rule on the value is left to SetValue and mi.
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		/// <summary>
		/// Adapts a non-generic enumerator of nodes so a foreach over it yields PhoneNumber1Type
		/// wrappers instead of raw nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// Only Current is overridden here; the rest of the iteration comes from EnumeratorBase
			/// over the inner enumerator.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// A new wrapper is built on each read of Current, so two reads at one position
				// give different objects over the same node; an item that is not an XmlNode makes
				// the cast throw InvalidCastException.
				get { return new PhoneNumber1Type((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Exposes only the simple-type metadata for the phone content; it has no value accessors of
	/// its own.
	/// </summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{
		#region Static type information
		/// <summary>
		/// Unlike the complex wrappers this returns a SimpleType, built from the binder entry at
		/// the PhoneNumber1Type2 index.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_PhoneNumber1Type2]);
			}
		}
		#endregion
		public PhoneNumber1Type2(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same shape as PhoneNumber1Type but tied to its own binder indexes, so the two types can be
	/// given different schema rules without touching each other.
	/// </summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_PhoneNumber2Type]);
			}
		}
		#endregion
		public PhoneNumber2Type(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			// Uses the PhoneNumber2Type member index; an accessor copied into another class
			// without changing this index would read and write the wrong member.
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Yields PhoneNumber2Type wrappers, one new object per read of Current.
				get { return new PhoneNumber2Type((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Metadata-only partner of PhoneNumber2Type; constructing it wraps the node but gives no way
	/// to read or write its text.
	/// </summary>
	public class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_PhoneNumber2Type2]);
			}
		}
		#endregion
		public PhoneNumber2Type2(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps a fax number element and stores its content as plain text through the binder entry for
	/// FaxType.
	/// </summary>
	public class FaxType : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_FaxType]);
			}
		}
		#endregion
		public FaxType(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			// Each access repeats the binder lookup instead of holding the MemberInfo in a field,
			// so the wrapper carries no state besides the node.
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
			// A null value is handed to SetValue as is; what happens then is decided there, not in
			// this setter.
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Turns each enumerated node into a FaxType wrapper.
				get { return new FaxType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Simple-type metadata for fax content, reached through StaticInfo alone.
	/// </summary>
	public class FaxType2 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_FaxType2]);
			}
		}
		#endregion
		public FaxType2(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps a tax identifier element as text; no check on the identifier's format is made in this
	/// class.
	/// </summary>
	public class TaxidType : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_TaxidType]);
			}
		}
		#endregion
		public TaxidType(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			// The member index names TaxidType, matching this class, so Value reads the tax
			// identifier content of the node.
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Each read of Current wraps the current node in a fresh TaxidType.
				get { return new TaxidType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Metadata-only partner of TaxidType.
	/// </summary>
	public class TaxidType2 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_TaxidType2]);
			}
		}
		#endregion
		public TaxidType2(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps a URL element and treats its content as an ordinary string, with no parsing into a
	/// Uri.
	/// </summary>
	public class UrlType : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_UrlType]);
			}
		}
		#endregion
		public UrlType(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
			// Returns the text as stored, so a malformed address comes back unchanged.
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Yields UrlType wrappers over the nodes of the inner sequence.
				get { return new UrlType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Simple-type metadata for URL content.
	/// </summary>
	public class UrlType2 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_UrlType2]);
			}
		}
		#endregion
		public UrlType2(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps the logo address element; like UrlType it handles the value only as text.
	/// </summary>
	public class UrllogoType : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_UrllogoType]);
			}
		}
		#endregion
		public UrllogoType(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
			// Writes into the node this wrapper holds, so the change is visible in the owning XML
			// document right away.
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new UrllogoType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Metadata-only partner of UrllogoType.
	/// </summary>
	public class UrllogoType2 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_UrllogoType2]);
			}
		}
		#endregion
		public UrllogoType2(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps an e-mail element as a string; address syntax is not checked here.
	/// </summary>
	public class eMailType : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_eMailType]);
			}
		}
		#endregion
		public eMailType(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			// The lookup uses the eMailType index, keeping this type's reads apart from the other
			// string wrappers.
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Each read of Current wraps the current node in a new eMailType.
				get { return new eMailType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Simple-type metadata for e-mail content.
	/// </summary>
	public class eMailType2 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_eMailType2]);
			}
		}
		#endregion
		public eMailType2(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps the contact name element as free text.
	/// </summary>
	public class ContactNameType : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ContactNameType]);
			}
		}
		#endregion
		public ContactNameType(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
			// Overwrites the previous name in the node; the old text is not kept anywhere else.
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Yields ContactNameType wrappers one node at a time.
				get { return new ContactNameType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Metadata-only partner of ContactNameType.
	/// </summary>
	public class ContactNameType2 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ContactNameType2]);
			}
		}
		#endregion
		public ContactNameType2(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps a node whose content is restricted to eight facet values and offers both the raw text
	/// through Value and a typed view through EnumerationValue over the same member.
	/// </summary>
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		#region Static type information
		/// <summary>
		/// Returns ComplexType metadata for TypeEntityType; unlike most types here there is no
		/// metadata-only partner.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}
		#endregion
		public TypeEntityType(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// EnumerationValue and Value read and write the same binder member, so setting either one
	/// changes what the other returns.
	/// </summary>
	public TypeEntityType.EnumValues EnumerationValue
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
			// The setter writes facet i's string for enum value i, so the declaration order of
			// EnumValues has to match the facet order; the getter casts the index that
			// GetEnumerationIndex returns for the node text and the range 0 to 8 straight to
			// EnumValues.
			return (EnumValues)TypeBase.GetEnumerationIndex(mi, (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 8);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
			// Only 0 to 7 index a facet; Invalid (-1) or a cast integer such as 8 throws
			// IndexOutOfRangeException before the node is touched. Example: eCARRIER is 6, so the
			// node receives facets[6].stringValue.
			if ((int)value >= 0 && (int)value < 8)
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
			else
				throw new IndexOutOfRangeException();
		}
	}
	
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
			// Returns the stored text without the facet lookup that EnumerationValue applies.
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
			// Writes any string, skipping the 0 to 7 range check of the EnumerationValue setter,
			// so text that matches no facet can be stored this way.
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}

		/// <summary>
		/// Sets xsi:type, the XML Schema instance attribute that names an element's actual type, to
		/// TypeEntity with an empty namespace; the prefix and namespace URI are passed together so
		/// the attribute is bound correctly.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Each read of Current wraps the current node in a new TypeEntityType.
				get { return new TypeEntityType((System.Xml.XmlNode)InnerCurrent); }
			}
		}

		/// <summary>
		/// Values 0 to 7 are facet positions and must stay in that order; Invalid is -1 and lies
		/// outside the range, so passing it to the EnumerationValue setter throws.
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
			Invalid = -1,
		}
	}

	/// <summary>
	/// Wraps the short name element as plain text.
	/// </summary>
	public class ShortNameType : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ShortNameType]);
			}
		}
		#endregion
		public ShortNameType(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
			// Replaces the node content with the given string through the ShortNameType member
			// entry.
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Yields ShortNameType wrappers over the inner nodes.
				get { return new ShortNameType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Metadata-only partner of ShortNameType.
	/// </summary>
	public class ShortNameType2 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ShortNameType2]);
			}
		}
		#endregion
		public ShortNameType2(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same pattern as TypeEntityType with four facet values: Value gives the text,
	/// EnumerationValue the typed index, both over one member.
	/// </summary>
	public class CompanyKindType : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_CompanyKindType]);
			}
		}
		#endregion
		public CompanyKindType(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	public CompanyKindType.EnumValues EnumerationValue
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
			// The range passed is 0 to 4, matching the four EnumValues before Invalid; the
			// returned index is cast to EnumValues unchanged.
			return (EnumValues)TypeBase.GetEnumerationIndex(mi, (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 4);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
			// Example: eTRADER is 2, so facets[2].stringValue is written; a value of 4 or Invalid
			// throws IndexOutOfRangeException and leaves the node as it was.
			if ((int)value >= 0 && (int)value < 4)
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
			else
				throw new IndexOutOfRangeException();
		}
	}
	
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
			// Accepts text outside the four facets, since no range check applies here.
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}

		public void SetXsiType()
		{
			// Marks the node with xsi:type CompanyKind in an empty namespace, under the standard
			// XML Schema instance namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Each read of Current wraps the current node in a new CompanyKindType.
				get { return new CompanyKindType((System.Xml.XmlNode)InnerCurrent); }
			}
		}

		/// <summary>
		/// Positions 0 to 3 match the facet order used by EnumerationValue; adding a value means
		/// adjusting the bounds 4 in the getter and setter too.
		/// </summary>
		public enum EnumValues
		{
			ePRODUCER = 0,
			eSERVICES = 1,
			eTRADER = 2,
			eTRADER_PRODUCER = 3,
			Invalid = -1,
		}
	}

	/// <summary>
	/// Wraps the description element as free text.
	/// </summary>
	public class DescriptionType : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_DescriptionType]);
			}
		}
		#endregion
		public DescriptionType(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
			// Gives back the whole stored description as one string.
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Yields DescriptionType wrappers over the inner nodes.
				get { return new DescriptionType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Metadata-only partner of DescriptionType.
	/// </summary>
	public class DescriptionType2 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_DescriptionType2]);
			}
		}
		#endregion
		public DescriptionType2(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps an address element as a single string, without splitting it into parts.
	/// </summary>
	public class AddressType3 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_AddressType3]);
			}
		}
		#endregion
		public AddressType3(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
			// The entire address is written as one value into the node.
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Each read of Current wraps the current node in a new AddressType3.
				get { return new AddressType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Simple-type metadata paired with AddressType3; the number in the name differs from the Type2
	/// pattern of the other pairs but the role is the same.
	/// </summary>
	public class AddressType4 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_AddressType4]);
			}
		}
		#endregion
		public AddressType4(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps a country element as text; no check against a country code list is made in this class.
	/// </summary>
	public class ISOCountryType3 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ISOCountryType3]);
			}
		}
		#endregion
		public ISOCountryType3(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
			// Returns the code as stored, with no change of case or trimming in this class.
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Yields ISOCountryType3 wrappers.
				get { return new ISOCountryType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Metadata-only partner of ISOCountryType3.
	/// </summary>
	public class ISOCountryType4 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ISOCountryType4]);
			}
		}
		#endregion
		public ISOCountryType4(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps a state element as text, bound through the ISOStateType3 binder entries.
	/// </summary>
	public class ISOStateType3 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ISOStateType3]);
			}
		}
		#endregion
		public ISOStateType3(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
			// Writes the state value into the wrapped node as given.
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Each read of Current wraps the current node in a new ISOStateType3.
				get { return new ISOStateType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Metadata-only partner of ISOStateType3.
	/// </summary>
	public class ISOStateType4 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ISOStateType4]);
			}
		}
		#endregion
		public ISOStateType4(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wraps a city element as text, the last of the address-part wrappers.
	/// </summary>
	public class ISOCityType3 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ISOCityType3]);
			}
		}
		#endregion
		public ISOCityType3(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	/// <summary>
	/// Required attribute "Value" (Type: Altova.Types.SchemaString [element's Get/Set methods use System.String])
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
			// Reads the city text through the ISOCityType3 member entry.
			return (string) Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
		}
	}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Yields ISOCityType3 wrappers over the inner nodes.
				get { return new ISOCityType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}

	/// <summary>
	/// Metadata-only partner of ISOCityType3; StaticInfo returns a new SimpleType on each read.
	/// </summary>
	public class ISOCityType4 : Altova.Xml.TypeBase
	{
		#region Static type information
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_ISOCityType4]);
			}
		}
		#endregion
		public ISOCityType4(System.Xml.XmlNode init) : base (init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}
