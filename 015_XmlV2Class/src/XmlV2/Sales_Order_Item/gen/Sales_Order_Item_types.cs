/*
 * Wraps the XML nodes of a sales order item document in typed objects, one class per entry in the
 * type table of the shared binder in Sales_Order_Item_TypeInfo. Most classes come in pairs. The
 * first of each pair yields ComplexType metadata and has a string Value property. Its companion
 * yields SimpleType metadata and has no accessors of its own. Every Value and EnumerationValue
 * accessor looks up its MemberInfo afresh by a per-type index and hands the node and that member
 * to XmlTreeOperations. TypeEntityType and CompanyKindType also map enum ordinals to facet strings
 * and can stamp an xsi:type attribute. Nested Enumerator classes turn a sequence of nodes into
 * wrappers.
 */
namespace XmlV2Class.Sales_Order_Item
{
	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class ISOCityType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType wrapper on every read, from the binder's type entry at this
		/// class's index, so two reads never return the same object. Because of new, this hides
		/// rather than overrides TypeBase.StaticInfo, so a call through TypeBase gets the base
		/// property.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ISOCityType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ISOCityType" /> class for the given node.
		/// </summary>
		public ISOCityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Empty, so construction does nothing beyond what the base constructor does with the node.
		/// </summary>
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String view of the node, resolved through the entry for this type's unnamed member. The
		/// getter and setter use the same index, so both directions go through one member
		/// description.
		/// </summary>
		public string Value 
		{
			get
			{
				// The member entry is fetched from the shared binder on every access and never
				// cached, so the binder tables must already be set up whenever the property is
				// used.
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				// Writing uses the same member entry as reading, so the setter and getter agree on
				// which part of the node holds the string.
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		/// <summary>
		/// Adapts a plain IEnumerator over XML nodes into one that yields ISOCityType wrappers. The
		/// new modifier hides the base Enumerator type rather than replacing it.
		/// </summary>
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// A fresh ISOCityType is built on each read of Current, so two reads at one position
			/// give different objects over the same node. An item that is not an XmlNode fails the
			/// cast with InvalidCastException.
			/// </summary>
			public override object Current { get { return new ISOCityType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// Companion of ISOCityType that carries only SimpleType metadata and offers no Value accessor,
	/// so reading or writing text goes through a wrapper such as ISOCityType.
	/// </summary>
	public class ISOCityType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Unlike ISOCityType.StaticInfo, this returns SimpleType metadata. It is still a new
		/// object on each read, taken from the companion's own type index.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ISOCityType2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ISOCityType2" /> class for the given node.
		/// </summary>
		public ISOCityType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Empty, so construction does nothing beyond the base constructor.
		/// </summary>
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class ZIPCodeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for ZIPCodeType, built anew on every read from its own binder type
		/// index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ZIPCodeType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ZIPCodeType" /> class for the given node.
		/// </summary>
		public ZIPCodeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Reads and writes the node's string through the member entry at ZIPCodeType's
		/// unnamed-member index. The text is passed through as a plain string, and no check appears
		/// in this class.
		/// </summary>
		public string Value 
		{
			get
			{
				// The member is looked up again on each get, so the value reflects the node at the
				// time of the call rather than at construction.
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				// Uses the same member index as the getter, so setting and then reading the
				// property goes through one member description.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Each read of Current wraps the inner enumerator's item in a new ZIPCodeType; the
			/// item must be an XmlNode or the cast throws.
			/// </summary>
			public override object Current { get { return new ZIPCodeType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// Metadata-only companion of ZIPCodeType that exposes SimpleType information and no way to
	/// read or write the node text.
	/// </summary>
	public class ZIPCodeType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New SimpleType wrapper per read, taken from the ZIPCodeType2 type index, which is
		/// distinct from ZIPCodeType's.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ZIPCodeType2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ZIPCodeType2" /> class for the given node.
		/// </summary>
		public ZIPCodeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for PhoneNumber1Type, built anew on every read from its own binder
		/// type index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PhoneNumber1Type]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="PhoneNumber1Type" /> class for the given node.
		/// </summary>
		public PhoneNumber1Type(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor over the PhoneNumber1Type unnamed member. It follows the same
		/// lookup-then-delegate pattern as the other Value properties, keyed by this type's own
		/// member index.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Turns each item from the inner enumerator into a new PhoneNumber1Type, so
			/// enumeration yields wrappers without copying nodes into a list first.
			/// </summary>
			public override object Current { get { return new PhoneNumber1Type((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of PhoneNumber1Type, with no value accessors.
	/// </summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PhoneNumber1Type2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="PhoneNumber1Type2" /> class for the given node.
		/// </summary>
		public PhoneNumber1Type2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for PhoneNumber2Type, kept separate from PhoneNumber1Type by its
		/// own type index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PhoneNumber2Type]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="PhoneNumber2Type" /> class for the given node.
		/// </summary>
		public PhoneNumber2Type(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Same shape as PhoneNumber1Type.Value but keyed by the PhoneNumber2Type member index.
		/// Mixing up the two indexes would bind the property to the other type's member
		/// description.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Yields a new PhoneNumber2Type for each inner item on every read of Current.
			/// </summary>
			public override object Current { get { return new PhoneNumber2Type((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of PhoneNumber2Type, with no value accessors.
	/// </summary>
	public class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PhoneNumber2Type2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="PhoneNumber2Type2" /> class for the given node.
		/// </summary>
		public PhoneNumber2Type2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class FaxType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for FaxType, built anew on every read from its own binder type
		/// index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_FaxType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="FaxType" /> class for the given node.
		/// </summary>
		public FaxType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor bound to FaxType's unnamed member. Both the getter and setter re-fetch
		/// the member entry before delegating to XmlTreeOperations.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Wraps each inner item in a new FaxType; a non-XmlNode item throws
			/// InvalidCastException.
			/// </summary>
			public override object Current { get { return new FaxType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of FaxType, with no value accessors.
	/// </summary>
	public class FaxType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_FaxType2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="FaxType2" /> class for the given node.
		/// </summary>
		public FaxType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class TaxidType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for TaxidType, built anew on every read from its own binder type
		/// index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TaxidType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="TaxidType" /> class for the given node.
		/// </summary>
		public TaxidType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor bound to TaxidType's unnamed member. The text passes through unchanged
		/// here, and any conversion happens inside XmlTreeOperations.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates a TaxidType over each node the inner enumerator returns.
			/// </summary>
			public override object Current { get { return new TaxidType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of TaxidType, with no value accessors.
	/// </summary>
	public class TaxidType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TaxidType2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="TaxidType2" /> class for the given node.
		/// </summary>
		public TaxidType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class UrlType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for UrlType, built anew on every read from its own binder type
		/// index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_UrlType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="UrlType" /> class for the given node.
		/// </summary>
		public UrlType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor bound to UrlType's unnamed member. No format check on the string is made
		/// in this class.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates a UrlType over each node the inner enumerator returns, anew on every read.
			/// </summary>
			public override object Current { get { return new UrlType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of UrlType, with no value accessors.
	/// </summary>
	public class UrlType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_UrlType2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="UrlType2" /> class for the given node.
		/// </summary>
		public UrlType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class UrllogoType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for UrllogoType, using its own type index separate from UrlType's.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_UrllogoType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="UrllogoType" /> class for the given node.
		/// </summary>
		public UrllogoType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor bound to UrllogoType's unnamed member, looked up on every get and set.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates a UrllogoType over each node the inner enumerator returns.
			/// </summary>
			public override object Current { get { return new UrllogoType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of UrllogoType, with no value accessors.
	/// </summary>
	public class UrllogoType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_UrllogoType2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="UrllogoType2" /> class for the given node.
		/// </summary>
		public UrllogoType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class eMailType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for eMailType, built anew on every read from its own binder type
		/// index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_eMailType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="eMailType" /> class for the given node.
		/// </summary>
		public eMailType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor bound to eMailType's unnamed member. The getter and setter share one
		/// member index.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates an eMailType over each node the inner enumerator returns.
			/// </summary>
			public override object Current { get { return new eMailType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of eMailType, with no value accessors.
	/// </summary>
	public class eMailType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_eMailType2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="eMailType2" /> class for the given node.
		/// </summary>
		public eMailType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class ContactNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for ContactNameType, built anew on every read from its own binder
		/// type index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ContactNameType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ContactNameType" /> class for the given node.
		/// </summary>
		public ContactNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor bound to ContactNameType's unnamed member, looked up on every get and
		/// set.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates a ContactNameType over each node the inner enumerator returns.
			/// </summary>
			public override object Current { get { return new ContactNameType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of ContactNameType, with no value accessors.
	/// </summary>
	public class ContactNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ContactNameType2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ContactNameType2" /> class for the given node.
		/// </summary>
		public ContactNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for TypeEntityType. This class has no SimpleType companion, and the
		/// enumeration lives in its nested EnumValues instead.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TypeEntityType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="TypeEntityType" /> class for the given node.
		/// </summary>
		public TypeEntityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Typed view of the same member that Value reads. The getter turns the node's string into
		/// an enum ordinal, and the setter writes the facet string stored at that ordinal. Because
		/// the setter indexes facets by (int)value, the declaration order of EnumValues must match
		/// the facet order in the member's data type. Reordering the enum would make it write a
		/// different string.
		/// </summary>
		public TypeEntityType.EnumValues EnumerationValue 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// GetEnumerationIndex receives the member, the current string and the bounds 0 and
				// 8, which span the eight named members from eCUSTOMS_BROKER (0) to
				// eSUPPLIER_CARRIER (7). Its int result is cast straight to EnumValues with no
				// further check here.
				return (EnumValues)GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 0, 8);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Accepts ordinals 0 through 7 only; for example, eCARRIER (6) writes
				// facets[6].stringValue. Invalid (-1), or a cast value such as (EnumValues)8,
				// fails the test and throws IndexOutOfRangeException before the node is written.
				if ((int)value >= 0 && (int)value < 8) Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw string access to the same member as EnumerationValue. Setting it skips the 0 to 7
		/// ordinal check that the enum setter applies.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		/// <summary>
		/// Stamps the node with an xsi:type attribute whose value is the qualified name TypeEntity
		/// with an empty namespace URI. The name written is TypeEntity, not the class name
		/// TypeEntityType.
		/// </summary>
		public void SetXsiType()
		{
			// The prefixed name and the XML Schema instance namespace are passed together, so the
			// attribute is placed in that namespace under the xsi prefix.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeEntity", ""));
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates a TypeEntityType over each node the inner enumerator returns, so callers can
			/// reach EnumerationValue on each item.
			/// </summary>
			public override object Current { get { return new TypeEntityType((System.Xml.XmlNode)InnerCurrent); } }
		}
		// enum TypeEntityType
		public enum EnumValues { eCUSTOMS_BROKER, eWAREHOUSE, eSUPPLIER, eCUSTOMER, eCOMPANY, eINSURANCE, eCARRIER, eSUPPLIER_CARRIER, Invalid = -1 }
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class ShortNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for ShortNameType, built anew on every read from its own binder
		/// type index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ShortNameType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ShortNameType" /> class for the given node.
		/// </summary>
		public ShortNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor bound to ShortNameType's unnamed member, looked up on every get and set.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates a ShortNameType over each node the inner enumerator returns.
			/// </summary>
			public override object Current { get { return new ShortNameType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of ShortNameType, with no value accessors.
	/// </summary>
	public class ShortNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ShortNameType2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ShortNameType2" /> class for the given node.
		/// </summary>
		public ShortNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class CompanyKindType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for CompanyKindType, which, like TypeEntityType, has no SimpleType
		/// companion.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CompanyKindType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="CompanyKindType" /> class for the given node.
		/// </summary>
		public CompanyKindType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Enum view of the CompanyKindType member, with the range 0 to 4 covering ePRODUCER (0) to
		/// eTRADER_PRODUCER (3). As with TypeEntityType, each ordinal indexes the member's facets,
		/// so the enum order and the facet order must stay aligned.
		/// </summary>
		public CompanyKindType.EnumValues EnumerationValue 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Passes the current string and the bounds 0 and 4 to GetEnumerationIndex, then
				// casts the int it returns to EnumValues.
				return (EnumValues)GetEnumerationIndex(memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo), 0, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// eTRADER (2) writes facets[2].stringValue. Invalid (-1), or any ordinal of 4 or
				// more, throws IndexOutOfRangeException before SetValue is called.
				if ((int)value >= 0 && (int)value < 4) Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Unchecked string access to the member behind EnumerationValue. No ordinal check is made
		/// when setting it.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		/// <summary>
		/// Writes xsi:type with the qualified name CompanyKind in an empty namespace, which differs
		/// from the class name CompanyKindType.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind", ""));
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates a CompanyKindType over each node the inner enumerator returns.
			/// </summary>
			public override object Current { get { return new CompanyKindType((System.Xml.XmlNode)InnerCurrent); } }
		}
		// enum CompanyKindType
		public enum EnumValues { ePRODUCER, eSERVICES, eTRADER, eTRADER_PRODUCER, Invalid = -1 }
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class DescriptionType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for DescriptionType, built anew on every read from its own binder
		/// type index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_DescriptionType]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="DescriptionType" /> class for the given node.
		/// </summary>
		public DescriptionType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor bound to DescriptionType's unnamed member, looked up on every get and
		/// set.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates a DescriptionType over each node the inner enumerator returns.
			/// </summary>
			public override object Current { get { return new DescriptionType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of DescriptionType, with no value accessors.
	/// </summary>
	public class DescriptionType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_DescriptionType2]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="DescriptionType2" /> class for the given node.
		/// </summary>
		public DescriptionType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class AddressType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for AddressType3, built anew on every read from its own binder type
		/// index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_AddressType3]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="AddressType3" /> class for the given node.
		/// </summary>
		public AddressType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor bound to AddressType3's unnamed member. The getter and setter share one
		/// member index.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates an AddressType3 over each node the inner enumerator returns.
			/// </summary>
			public override object Current { get { return new AddressType3((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of AddressType3. It is numbered 4 rather than carrying a 2 suffix,
	/// but it follows the same metadata-only pattern as the other companions.
	/// </summary>
	public class AddressType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New SimpleType wrapper per read, taken from the AddressType4 type index.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_AddressType4]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="AddressType4" /> class for the given node.
		/// </summary>
		public AddressType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Holds TypeInfo.
	/// </summary>
	public class ISOCountryType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for ISOCountryType3, built anew on every read from its own binder
		/// type index.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ISOCountryType3]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ISOCountryType3" /> class for the given node.
		/// </summary>
		public ISOCountryType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// String accessor bound to ISOCountryType3's unnamed member, looked up on every get and
		/// set.
		/// </summary>
		public string Value 
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}

			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates an ISOCountryType3 over each node the inner enumerator returns; a
			/// non-XmlNode item fails the cast.
			/// </summary>
			public override object Current { get { return new ISOCountryType3((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	/// <summary>
	/// SimpleType-only companion of ISOCountryType3, numbered 4, with no value accessors.
	/// </summary>
	public class ISOCountryType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// New SimpleType wrapper per read, taken from the ISOCountryType4 type index.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ISOCountryType4]); } }

		/// <summary>
		/// Initializes a new instance of the <see cref="ISOCountryType4" /> class for the given node.
		/// </summary>
		public ISOCountryType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Empty, so construction does nothing beyond the base constructor.
		/// </summary>
		private void instantiateMembers()
		{
		}
	}
}
