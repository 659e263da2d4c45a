/*
 * Wraps nodes of a System.Xml DOM tree in small typed classes that read and write node content
 * through schema metadata held in Quotation_TypeInfo.binder. Each wrapper hands its XmlNode to
 * TypeBase, and each Value or EnumerationValue accessor fetches a member descriptor by a fixed
 * index and passes it, with the node, to XmlTreeOperations for conversion to or from a string.
 * Classes whose StaticInfo is a ComplexType carry these accessors and a nested Enumerator that
 * turns each node from an inner IEnumerator into a fresh wrapper. Classes whose StaticInfo is a
 * SimpleType carry only construction and metadata. None of these classes declares a field of its
 * own, so every accessor call repeats the metadata lookup instead of caching it.
 */
using Altova;
using Altova.Xml;

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Wraps a node described by a simple type; it declares no value accessor or enumerator, only
	/// the node binding and a way to reach its type metadata.
	/// </summary>
	public class ISOStateType2 : TypeBase
	{
		#region static

		/// <summary>
		/// Builds a new SimpleType view on every get from the shared binder's type table, indexed
		/// by this class's type constant, so two gets return distinct objects describing the same
		/// type.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ISOStateType2] ); }
		}

		#endregion

		#region Construction

		/// <summary>
		/// The node is given to TypeBase before the body runs, so it is already bound when
		/// instantiateMembers is called.
		/// </summary>
		public ISOStateType2( System.Xml.XmlNode init )  : base(init)
		{
			// instantiateMembers has an empty body, so construction adds nothing beyond the base
			// binding; any per-member setup added there later would run after the node is bound.
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Wraps a node whose content is handled as one string through a single member descriptor of
	/// its complex type, plus an Enumerator for walking several such nodes.
	/// </summary>
	public class ISOCityType : TypeBase
	{
		#region static

		/// <summary>
		/// Returns a ComplexType view rather than a SimpleType one, built fresh on each get from
		/// the binder's type table.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ISOCityType] ); }
		}

		#endregion

		#region Construction

		public ISOCityType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				// The descriptor is fetched from the shared binder on every get and passed to
				// CastToString so the conversion follows that member's metadata rather than
				// reading Node's text blindly.
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				// The explicit cast throws InvalidCastException if CastToString returns something
				// other than a string or null.
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				// Uses the same member index as the getter, so a value written here is read back
				// through identical metadata.
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		/// <summary>
		/// Adapts an untyped enumerator whose items are XmlNode objects so that each step yields an
		/// ISOCityType wrapper instead of a bare node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					// A new wrapper is built on every read of Current, so two reads at the same
					// position give distinct objects over the same node; an item that is not an
					// XmlNode makes the cast throw InvalidCastException.
					return new ISOCityType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class for city content: same node binding and metadata lookup as ISOCityType but
	/// without a Value accessor or Enumerator.
	/// </summary>
	public class ISOCityType2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ISOCityType2] ); }
		}

		#endregion

		#region Construction

		public ISOCityType2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Same string accessor shape as ISOCityType, keyed by the ZIPCodeType type and member
	/// constants; this class does no format check of its own, so any string is handed straight to
	/// XmlTreeOperations.
	/// </summary>
	public class ZIPCodeType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ZIPCodeType] ); }
		}

		#endregion

		#region Construction

		public ZIPCodeType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				// Getter and setter share this member index; changing one without the other would
				// make reads and writes follow different metadata.
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					// Each Current read wraps the inner item as a new ZIPCodeType, with the same
					// cast rule as the other enumerators.
					return new ZIPCodeType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class carrying only binding and SimpleType metadata for postal code content.
	/// </summary>
	public class ZIPCodeType2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ZIPCodeType2] ); }
		}

		#endregion

		#region Construction

		public ZIPCodeType2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper for a phone number node; text is returned as the conversion gives
	/// it, with no parsing of digits or separators in this class.
	/// </summary>
	public class PhoneNumber1Type : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_PhoneNumber1Type] ); }
		}

		#endregion

		#region Construction

		public PhoneNumber1Type( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				// The result comes from CastToString using the PhoneNumber1Type member descriptor;
				// a null result passes through the cast unchanged.
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					// Produces a fresh PhoneNumber1Type per Current read over the same underlying
					// node.
					return new PhoneNumber1Type( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class with binding and metadata only, no Value or Enumerator.
	/// </summary>
	public class PhoneNumber1Type2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_PhoneNumber1Type2] ); }
		}

		#endregion

		#region Construction

		public PhoneNumber1Type2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Same shape as PhoneNumber1Type but bound to its own type and member constants, so its
	/// conversions follow PhoneNumber2Type metadata rather than the first phone type's.
	/// </summary>
	public class PhoneNumber2Type : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_PhoneNumber2Type] ); }
		}

		#endregion

		#region Construction

		public PhoneNumber2Type( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				// Writes through the PhoneNumber2Type member descriptor; the string is passed on
				// without any check here.
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					return new PhoneNumber2Type( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class for the second phone content: node binding and SimpleType metadata only.
	/// </summary>
	public class PhoneNumber2Type2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_PhoneNumber2Type2] ); }
		}

		#endregion

		#region Construction

		public PhoneNumber2Type2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper for fax content, following the same get and set path through
	/// XmlTreeOperations as the other complex wrappers.
	/// </summary>
	public class FaxType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_FaxType] ); }
		}

		#endregion

		#region Construction

		public FaxType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					// Wraps each enumerated node as a new FaxType on every Current read.
					return new FaxType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class exposing only the node binding and SimpleType metadata for fax content.
	/// </summary>
	public class FaxType2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_FaxType2] ); }
		}

		#endregion

		#region Construction

		public FaxType2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper for tax identifier content; the value is kept as text, so any
	/// leading zeros or letters reach the node exactly as given.
	/// </summary>
	public class TaxidType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_TaxidType] ); }
		}

		#endregion

		#region Construction

		public TaxidType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				// Reads through CastToString with the TaxidType member descriptor, returning a
				// string or null.
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					return new TaxidType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class with binding and metadata only for tax identifier content.
	/// </summary>
	public class TaxidType2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_TaxidType2] ); }
		}

		#endregion

		#region Construction

		public TaxidType2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper for address-like text; no URI parsing or validation happens in this
	/// class, so malformed text is stored as given.
	/// </summary>
	public class UrlType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_UrlType] ); }
		}

		#endregion

		#region Construction

		public UrlType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				// Passes the raw string to SetValue with the UrlType member descriptor.
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					return new UrlType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class carrying only binding and SimpleType metadata for the same content.
	/// </summary>
	public class UrlType2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_UrlType2] ); }
		}

		#endregion

		#region Construction

		public UrlType2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper bound to the UrllogoType constants; apart from the indices its code
	/// matches UrlType line for line.
	/// </summary>
	public class UrllogoType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_UrllogoType] ); }
		}

		#endregion

		#region Construction

		public UrllogoType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					// Creates a new UrllogoType per Current read.
					return new UrllogoType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class with binding and metadata only.
	/// </summary>
	public class UrllogoType2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_UrllogoType2] ); }
		}

		#endregion

		#region Construction

		public UrllogoType2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper for mail address text; no syntax check is made here before the
	/// string is written.
	/// </summary>
	public class eMailType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_eMailType] ); }
		}

		#endregion

		#region Construction

		public eMailType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				// Writes value through the eMailType member descriptor.
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					return new eMailType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class exposing node binding and SimpleType metadata only.
	/// </summary>
	public class eMailType2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_eMailType2] ); }
		}

		#endregion

		#region Construction

		public eMailType2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper for contact name text, read and written whole through one member
	/// descriptor.
	/// </summary>
	public class ContactNameType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ContactNameType] ); }
		}

		#endregion

		#region Construction

		public ContactNameType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					// Each Current read yields a fresh ContactNameType around the inner node.
					return new ContactNameType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class with binding and metadata only for contact name content.
	/// </summary>
	public class ContactNameType2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ContactNameType2] ); }
		}

		#endregion

		#region Construction

		public ContactNameType2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Wraps a node whose text belongs to a closed list of eight values, exposed both as raw text
	/// through Value and as the EnumValues enum through EnumerationValue.
	/// </summary>
	public class TypeEntityType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_TypeEntityType] ); }
		}

		#endregion

		#region Construction

		public TypeEntityType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// GetEnumerationIndex receives the node's current text and the bounds 0 and 8,
				// which span the eight named EnumValues members; its int result is cast straight
				// to EnumValues with no further check here.
				return (EnumValues) GetEnumerationIndex( mi, (System.String) XmlTreeOperations.CastToString( Node, mi ), 0, 8 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Only 0 through 7 pass; Invalid (-1) or an integer cast to 8 or more throws
				// IndexOutOfRangeException before the node is touched. For eCUSTOMER, value 3
				// selects facets[3] and its stringValue becomes the node's text.
				if (value >= 0 && value < (EnumValues) 8)
					XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[ (int) value ].stringValue );
				else throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Bypasses the enum list and reads or writes text directly; the setter makes no list check
		/// of its own before calling SetValue.
		/// </summary>
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Methods
		/// <summary>
		/// Adds an xsi:type attribute in the XML Schema instance namespace naming TypeEntity, so
		/// schema-aware readers take the node's type from the attribute.
		/// </summary>
		public void SetXsiType()
		{
			// The qualified name has an empty namespace URI, so it refers to a type in no target
			// namespace.
			var name = new System.Xml.XmlQualifiedName("TypeEntity", "");
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", name );
		}
		#endregion // Methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					// Wraps each enumerated node as a new TypeEntityType, which also gives access
					// to EnumerationValue and SetXsiType.
					return new TypeEntityType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion

		/// <summary>
		/// Members count up from 0 in declaration order, and that number is used directly as the
		/// facet index, so reordering or inserting members changes which string the setter writes;
		/// Invalid sits at -1, outside the accepted range.
		/// </summary>
		public enum EnumValues
		{
			eCUSTOMS_BROKER,
			eWAREHOUSE,
			eSUPPLIER,
			eCUSTOMER,
			eCOMPANY,
			eINSURANCE,
			eCARRIER,
			eSUPPLIER_CARRIER,
			Invalid = -1
		}
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper for short name text, with the same get and set path as the other
	/// complex wrappers.
	/// </summary>
	public class ShortNameType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ShortNameType] ); }
		}

		#endregion

		#region Construction

		public ShortNameType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
				// Writes through the ShortNameType member descriptor with no length or content
				// check here.
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					return new ShortNameType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class with binding and metadata only for short name content.
	/// </summary>
	public class ShortNameType2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ShortNameType2] ); }
		}

		#endregion

		#region Construction

		public ShortNameType2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Wraps a node whose text belongs to a closed list of four values, exposed as raw text through
	/// Value and as EnumValues through EnumerationValue.
	/// </summary>
	public class CompanyKindType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_CompanyKindType] ); }
		}

		#endregion

		#region Construction

		public CompanyKindType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// The bounds 0 and 4 passed to GetEnumerationIndex match the four named EnumValues
				// members; the result is cast to EnumValues unchecked.
				return (EnumValues) GetEnumerationIndex( mi, (System.String) XmlTreeOperations.CastToString( Node, mi ), 0, 4 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Accepts 0 through 3 only: eTRADER_PRODUCER (3) writes facets[3].stringValue,
				// while Invalid (-1) or 4 throws IndexOutOfRangeException and leaves the node
				// unchanged.
				if (value >= 0 && value < (EnumValues) 4)
					XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[ (int) value ].stringValue );
				else throw new System.IndexOutOfRangeException();
			}
		}
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
				// Writes any string directly, so text outside the four listed values can still
				// reach the node through this path.
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Methods
		public void SetXsiType()
		{
			// Sets xsi:type to CompanyKind with an empty namespace URI, using the same attribute
			// name and XSI namespace as TypeEntityType.
			var name = new System.Xml.XmlQualifiedName("CompanyKind", "");
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", name );
		}
		#endregion // Methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					return new CompanyKindType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion

		/// <summary>
		/// Declaration order gives ePRODUCER 0 through eTRADER_PRODUCER 3, and these numbers index
		/// the facet list directly, so the order must follow the facets of the member's data type.
		/// </summary>
		public enum EnumValues
		{
			ePRODUCER,
			eSERVICES,
			eTRADER,
			eTRADER_PRODUCER,
			Invalid = -1
		}
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper for description text, read and written whole through one member
	/// descriptor.
	/// </summary>
	public class DescriptionType : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_DescriptionType] ); }
		}

		#endregion

		#region Construction

		public DescriptionType( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					// Creates a new DescriptionType on every Current read.
					return new DescriptionType( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class with binding and metadata only for description content.
	/// </summary>
	public class DescriptionType2 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_DescriptionType2] ); }
		}

		#endregion

		#region Construction

		public DescriptionType2( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper bound to the AddressType3 constants, with a Value accessor and an
	/// Enumerator like the other complex wrappers.
	/// </summary>
	public class AddressType3 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_AddressType3] ); }
		}

		#endregion

		#region Construction

		public AddressType3( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				// Reads through CastToString with the AddressType3 member descriptor; the cast
				// throws if the result is not a string or null.
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					return new AddressType3( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class exposing only node binding and SimpleType metadata, indexed by the
	/// AddressType4 type constant.
	/// </summary>
	public class AddressType4 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_AddressType4] ); }
		}

		#endregion

		#region Construction

		public AddressType4( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// String accessor wrapper bound to the ISOCountryType3 constants; the country text is passed
	/// through unchanged, with no code list check in this class.
	/// </summary>
	public class ISOCountryType3 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ISOCountryType3] ); }
		}

		#endregion

		#region Construction

		public ISOCountryType3( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion

		#region Value Members Get/Set methods
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
				// Writes value through the ISOCountryType3 member descriptor, the same one the
				// getter reads.
				XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion // Value Members Get/Set methods

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator ( System.Collections.IEnumerator inner ) : base( inner )
			{
			}

			#region Methods
			public override object Current
			{
				get
				{
					// Wraps each enumerated node as a new ISOCountryType3 on every Current read.
					return new ISOCountryType3( (System.Xml.XmlNode) InnerCurrent );
				}
			}
			#endregion
		}
		#endregion
	}
}

// ----

namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Simple-type class with binding and SimpleType metadata only; instantiateMembers stays empty,
	/// so construction does no more than the base binding.
	/// </summary>
	public class ISOCountryType4 : TypeBase
	{
		#region static

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType( Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ISOCountryType4] ); }
		}

		#endregion

		#region Construction

		public ISOCountryType4( System.Xml.XmlNode init )  : base(init)
		{
			instantiateMembers();
		}

		#endregion

		#region Private functions

		private void instantiateMembers()
		{
		}

		#endregion
	}
}
