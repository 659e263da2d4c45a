/*
 * Wraps nodes of a System.Xml DOM tree in typed objects for a purchase-order schema, one class per
 * schema type, each deriving from Altova.Xml.TypeBase and built around an existing XmlNode. No
 * class here declares fields. The complex-type classes read and write content through a Value
 * property that fetches a member descriptor from Purchase_Order_TypeInfo.binder and passes it,
 * with the node, to XmlTreeOperations. The classes whose names end in 2 expose only a constructor
 * and a StaticInfo that describes them as simple types. Nested Enumerator classes turn a sequence
 * of XmlNode items into wrapper objects, and TypeEntityType adds an enum view that converts
 * between its constants and the schema's facet strings.
 */
namespace XmlV2Class.Purchase_Order
{
	using System;
	using System.Xml;
	using System.Xml.Schema;
	using System.Collections;
	
	using Altova.Xml;
	
	using Altova.Types;
	
	
	/// <summary>Document/complexType definition for CorporateNumberType</summary>
	public class CorporateNumberType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Hands init to the TypeBase constructor unchecked; everything this object later reads or
		/// writes goes through the base's Node rather than through state kept in this class.
		/// </summary>
		public CorporateNumberType(XmlNode init) : base(init)
		{
			// instantiateMembers has an empty body, so this call adds nothing after the base
			// constructor; it is the one place for per-instance setup, since every constructor
			// calls it.
			instantiateMembers();
		}
		
		
		/// <summary>
		/// Adapts a plain IEnumerator whose items are XmlNode objects so that iteration yields
		/// CorporateNumberType wrappers; being internal, only code in this assembly can build one.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
		
			/// <summary>
			/// The inner enumerator is given to EnumeratorBase as is; this class overrides only
			/// Current, so movement and reset come from the base.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			/// <summary>
			/// No wrapper is cached: each read of Current constructs a new object, so two reads at
			/// one position return distinct wrappers and a reference comparison between them is
			/// false.
			/// </summary>
			public override object Current
			{
				get
				{
					// The explicit cast throws InvalidCastException when the inner item is not an
					// XmlNode; a null item passes the cast and gives a wrapper around null.
					return new CorporateNumberType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			// Each read indexes binder.Types with this class's type constant and wraps the entry
			// in a new ComplexType, so repeated reads allocate repeatedly; keep the result if it
			// is needed often.
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CorporateNumberType]);
			}
		}
		
		/// <summary>
		/// Kept empty here; anything added must cope with the base already holding the node,
		/// because each constructor calls this only after base(init) has run.
		/// </summary>
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the CorporateNumberType value</summary>
					public string Value
					{
						get
						{
							// The descriptor is looked up by its index constant on every read and
							// never stored, so each getter call costs one indexer lookup plus the
							// conversion.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
							// CastToString derives the string from Node and the descriptor at the
							// moment of the call; since this class holds no copy, changes made to
							// the tree elsewhere show up on the next read.
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							// Uses the same index constant as the getter, which is what makes a
							// written value the one read back; the getter and setter lookups must
							// change together.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
							// The string is passed to SetValue as given; null, empty or
							// out-of-format text gets no check in this class.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for CorporateNumberType2</summary>
	public class CorporateNumberType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Same construction as CorporateNumberType, but this simple-type class has no Value
		/// accessor, so its node's content must be reached through other code.
		/// </summary>
		public CorporateNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				// Builds a SimpleType rather than a ComplexType around its binder.Types entry;
				// apart from the index constant, that is the only difference from the complex
				// class's StaticInfo.
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CorporateNumberType2]);
			}
		}
		
		/// <summary>
		/// Empty like its counterpart, so construction is just the base call.
		/// </summary>
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for CompanyNameType</summary>
	public class CompanyNameType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Wrappers are views onto the caller's node: two CompanyNameType objects built from one
		/// XmlNode see each other's writes, because Value goes to the tree each time.
		/// </summary>
		public CompanyNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Every enumerated element runs the full constructor, instantiateMembers
					// included, so any per-instance setup added there also runs once per Current
					// read.
					return new CompanyNameType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				// The index constant must name this class's own type entry; pasting another
				// class's constant would make StaticInfo describe the wrong schema type with no
				// compile-time error.
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CompanyNameType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the CompanyNameType value</summary>
					public string Value
					{
						get
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
							// Reads through the CompanyNameType member descriptor; the getter and
							// setter each repeat the lookup instead of sharing a field, keeping
							// the class free of state.
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
							// Writing here changes the underlying XmlNode directly, which is
							// visible to every wrapper and to any code holding that node.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for CompanyNameType2</summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Simple-type counterpart of CompanyNameType: it holds the node but offers no accessor for
		/// its content.
		/// </summary>
		public CompanyNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				// Returns a new SimpleType on each read, never a shared instance.
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_CompanyNameType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for AddressType</summary>
	public class AddressType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// AddressType follows the same pattern: the node is taken as is and content is reached
		/// only through Value.
		/// </summary>
		public AddressType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Wraps the current inner item as an AddressType; a non-XmlNode item fails the
					// cast here, when Current is read, rather than when the enumerator is created.
					return new AddressType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				// Indexes binder.Types with the AddressType constant and wraps the entry afresh
				// each time.
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_AddressType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the AddressType value</summary>
					public string Value
					{
						get
						{
							// Getter and setter share no cached descriptor; both fetch it by the
							// AddressType constant ending in altova_unnamed.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
							// A null value is forwarded to SetValue unchanged; how null is handled
							// is left to XmlTreeOperations.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for AddressType2</summary>
	public class AddressType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Construction only; AddressType2 has no accessor for its node's content.
		/// </summary>
		public AddressType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				// SimpleType meta object for AddressType2, built new on each read.
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_AddressType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for ISOCountryType</summary>
	public class ISOCountryType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Same wrapper pattern for ISOCountryType; the constructor accepts any XmlNode, and
		/// nothing here checks the content against a list of country codes.
		/// </summary>
		public ISOCountryType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Yields a fresh ISOCountryType on each read of Current.
					return new ISOCountryType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ISOCountryType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the ISOCountryType value</summary>
					public string Value
					{
						get
						{
							// Whatever text CastToString produces is returned as is; no code in
							// this class trims, changes case or validates it.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
							// Writes the string unchanged, so a caller wanting a particular code
							// format must enforce it before calling.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for ISOCountryType2</summary>
	public class ISOCountryType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Simple-type counterpart of ISOCountryType with no content accessor.
		/// </summary>
		public ISOCountryType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ISOCountryType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for ISOStateType</summary>
	public class ISOStateType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// ISOStateType wraps its node the same way; state and country values are stored
		/// independently, with no cross-check between them here.
		/// </summary>
		public ISOStateType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// New ISOStateType per Current read; the cast has the same
					// InvalidCastException and null behaviour as the other enumerators.
					return new ISOStateType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ISOStateType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the ISOStateType value</summary>
					public string Value
					{
						get
						{
							// Descriptor lookup by the ISOStateType constant, repeated on every
							// read.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
							// The setter mirrors the getter's lookup so that both sides touch the
							// same member.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for ISOStateType2</summary>
	public class ISOStateType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Construction only, like the other classes whose names end in 2.
		/// </summary>
		public ISOStateType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ISOStateType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for ISOCityType</summary>
	public class ISOCityType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// ISOCityType takes its node without checks; content goes through Value.
		/// </summary>
		public ISOCityType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Each read of Current allocates a new ISOCityType around the current node.
					return new ISOCityType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ISOCityType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the ISOCityType value</summary>
					public string Value
					{
						get
						{
							// Lookup and conversion happen per call, so a loop reading Value many
							// times repeats both.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
							// Stores the text through SetValue with the same descriptor the getter
							// uses.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for ISOCityType2</summary>
	public class ISOCityType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// ISOCityType2 holds a node and exposes no content accessor.
		/// </summary>
		public ISOCityType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ISOCityType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for ZIPCodeType</summary>
	public class ZIPCodeType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// ZIPCodeType exposes its content only as a string; no numeric conversion happens in this
		/// class.
		/// </summary>
		public ZIPCodeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Wraps each enumerated node as a ZIPCodeType.
					return new ZIPCodeType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ZIPCodeType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the ZIPCodeType value</summary>
					public string Value
					{
						get
						{
							// Returns a string even for postal codes, leaving any parsing to the
							// caller.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
							// The value goes to SetValue unchanged; this class adds no length or
							// pattern check.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for ZIPCodeType2</summary>
	public class ZIPCodeType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Simple-type partner of ZIPCodeType; construction only.
		/// </summary>
		public ZIPCodeType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ZIPCodeType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for PhoneNumber1Type</summary>
	public class PhoneNumber1Type : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// PhoneNumber1Type and PhoneNumber2Type are separate classes with separate index
		/// constants, so each reads and writes only its own member.
		/// </summary>
		public PhoneNumber1Type(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Produces PhoneNumber1Type wrappers for any XmlNode in the inner sequence,
					// since the cast is the only check made here.
					return new PhoneNumber1Type((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_PhoneNumber1Type]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the PhoneNumber1Type value</summary>
					public string Value
					{
						get
						{
							// Uses the PhoneNumber1Type descriptor; swapping in PhoneNumber2Type's
							// constant would route reads to the other member.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
							// Writes through the same PhoneNumber1Type descriptor the getter uses.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for PhoneNumber1Type2</summary>
	public class PhoneNumber1Type2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Construction only for PhoneNumber1Type2.
		/// </summary>
		public PhoneNumber1Type2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_PhoneNumber1Type2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for PhoneNumber2Type</summary>
	public class PhoneNumber2Type : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Same view-onto-node wrapper as PhoneNumber1Type, kept apart by its own constants.
		/// </summary>
		public PhoneNumber2Type(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Returns a new PhoneNumber2Type for the current item.
					return new PhoneNumber2Type((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_PhoneNumber2Type]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the PhoneNumber2Type value</summary>
					public string Value
					{
						get
						{
							// Reads with the PhoneNumber2Type descriptor, looked up on each call.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
							// Writes with the matching PhoneNumber2Type descriptor.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for PhoneNumber2Type2</summary>
	public class PhoneNumber2Type2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// No accessor; only construction and StaticInfo.
		/// </summary>
		public PhoneNumber2Type2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_PhoneNumber2Type2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for FaxType</summary>
	public class FaxType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// FaxType wraps its node like the phone classes but with its own descriptor constant.
		/// </summary>
		public FaxType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Each read of Current yields a new FaxType.
					return new FaxType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_FaxType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the FaxType value</summary>
					public string Value
					{
						get
						{
							// Fetches the FaxType descriptor and converts the node's content to a
							// string on each call.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
							// Text is written unchanged through SetValue.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for FaxType2</summary>
	public class FaxType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// FaxType2 has a constructor and StaticInfo only.
		/// </summary>
		public FaxType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_FaxType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for TaxidType</summary>
	public class TaxidType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// TaxidType can be constructed from any node; the identifier format is not checked in this
		/// class.
		/// </summary>
		public TaxidType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Wraps the current inner node as a TaxidType.
					return new TaxidType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_TaxidType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the TaxidType value</summary>
					public string Value
					{
						get
						{
							// Looks up the TaxidType descriptor on every read.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
							// Setter and getter share the TaxidType index constant, so written
							// text is what later reads convert.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for TaxidType2</summary>
	public class TaxidType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Simple-type partner of TaxidType.
		/// </summary>
		public TaxidType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_TaxidType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for UrlType</summary>
	public class UrlType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// UrlType keeps its value as plain text; no System.Uri parsing occurs here.
		/// </summary>
		public UrlType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// New UrlType on each read of Current.
					return new UrlType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_UrlType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the UrlType value</summary>
					public string Value
					{
						get
						{
							// Returns the stored text via CastToString; callers needing a Uri must
							// build one themselves.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
							// Any string reaches SetValue, including ones that are not well-formed
							// URLs.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for UrlType2</summary>
	public class UrlType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// UrlType2 offers construction only.
		/// </summary>
		public UrlType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_UrlType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for UrllogoType</summary>
	public class UrllogoType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// UrllogoType is a separate type from UrlType with its own constants, even though both
		/// hold text.
		/// </summary>
		public UrllogoType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Wraps each inner node as an UrllogoType.
					return new UrllogoType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_UrllogoType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the UrllogoType value</summary>
					public string Value
					{
						get
						{
							// Reads with the UrllogoType descriptor, not the UrlType one.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
							// Writes through that same UrllogoType descriptor.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for UrllogoType2</summary>
	public class UrllogoType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// Construction only for UrllogoType2.
		/// </summary>
		public UrllogoType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_UrllogoType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for eMailType</summary>
	public class eMailType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// eMailType takes the node unchecked and exposes its text through Value.
		/// </summary>
		public eMailType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// New eMailType on each read of Current.
					return new eMailType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_eMailType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the eMailType value</summary>
					public string Value
					{
						get
						{
							// No address-format check happens on read; the text is returned as
							// CastToString gives it.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
							// Writes the given string with no format check in this class.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for eMailType2</summary>
	public class eMailType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// eMailType2 has a constructor and StaticInfo only.
		/// </summary>
		public eMailType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_eMailType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for ContactNameType</summary>
	public class ContactNameType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// ContactNameType follows the same node-view pattern as CompanyNameType.
		/// </summary>
		public ContactNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Wraps the current node as a ContactNameType.
					return new ContactNameType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ContactNameType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the ContactNameType value</summary>
					public string Value
					{
						get
						{
							// Looks up the ContactNameType descriptor on each read.
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
							// Stores the text through SetValue with that descriptor.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
	
	/// <summary>Document/simpleType definition for ContactNameType2</summary>
	public class ContactNameType2 : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// ContactNameType2 offers construction only.
		/// </summary>
		public ContactNameType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{ 
				return new Altova.Xml.Meta.SimpleType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ContactNameType2]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
	}
	
	/// <summary>Document/complexType definition for TypeEntityType</summary>
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// The constructor does not check that the node holds one of the eight facet strings; a
		/// mismatch only matters once EnumerationValue is read.
		/// </summary>
		public TypeEntityType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Wraps each inner node as a TypeEntityType, giving callers the enum view for
					// each item.
					return new TypeEntityType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				// New ComplexType for TypeEntityType on each read; the facets used by
				// EnumerationValue come from the member descriptor's DataType, not from this
				// object.
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}
		
		/// <summary>
		/// Empty, so the enum view relies entirely on the binder's descriptor at access time.
		/// </summary>
		private void  instantiateMembers()
		{
		}
		
		
		
			/// <summary>enumerated values EnumValues.</summary>
			public enum EnumValues
			{
				/// <summary>enumeration constant eCUSTOMS_BROKER.</summary>
				eCUSTOMS_BROKER = 0,
				/// <summary>enumeration constant eWAREHOUSE.</summary>
				eWAREHOUSE = 1,
				/// <summary>enumeration constant eSUPPLIER.</summary>
				eSUPPLIER = 2,
				/// <summary>enumeration constant eCUSTOMER.</summary>
				eCUSTOMER = 3,
				/// <summary>enumeration constant eCOMPANY.</summary>
				eCOMPANY = 4,
				/// <summary>enumeration constant eINSURANCE.</summary>
				eINSURANCE = 5,
				/// <summary>enumeration constant eCARRIER.</summary>
				eCARRIER = 6,
				/// <summary>enumeration constant eSUPPLIER_CARRIER.</summary>
				eSUPPLIER_CARRIER = 7,
				/// <summary>invalid state.</summary>
				Invalid = -1
			}
				///<summary>gets/sets the enumerated value of TypeEntityType</summary>
				public EnumValues EnumerationValue
				{
					get
					{
						// The same descriptor constant serves both the enum and string views, so
						// EnumerationValue and Value always read one member.
						Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
						// GetEnumerationIndex gets the descriptor, the node's current string and
						// the range 0 to 8, matching constants eCUSTOMS_BROKER through
						// eSUPPLIER_CARRIER at 0 to 7. Its int result is cast straight to
						// EnumValues, so -1 becomes Invalid, while any other int outside 0 to 7
						// would become an unnamed enum value instead of an exception.
						return (EnumValues) GetEnumerationIndex(_memberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo), 0, 8);
					}
					set
					{
						Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
						// Constants index the facets array directly, so enum order must match
						// facet order: setting eSUPPLIER (2) writes facets[2].stringValue. Invalid
						// (-1), or a cast int such as 8, fails the check and throws
						// IndexOutOfRangeException before the node is written. The bound 8 must
						// change together with the getter's 8 and the enum's constant count.
						if ((int) value >= 0 && (int) value < 8)
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, _memberInfo.DataType.facets[(int)value].stringValue);
						else
						 throw new IndexOutOfRangeException();
					}
				}
			///<summary>gets the TypeEntityType value</summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					// Raw text of the same member that EnumerationValue reads, with no mapping to
					// constants.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
				}
				set
				{
					Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
					// Unlike the enum setter, this accepts any string, so text outside the facet
					// list can be stored here and is then read by EnumerationValue as whatever
					// index GetEnumerationIndex returns for it.
					Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
				}
			}
			
		/// <summary>
		/// Marks the node with an xsi:type attribute in the XML Schema instance namespace whose
		/// value is the qualified name TypeEntity with an empty namespace, so readers can tell
		/// which schema type the node carries; only this class among those here offers it.
		/// </summary>
		public void SetXsiType() {
						Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeEntity", ""));
		}
	}
	
	/// <summary>Document/complexType definition for ShortNameType</summary>
	public class ShortNameType : Altova.Xml.TypeBase
	{
		
		/// <summary>
		/// ShortNameType wraps its node the same way as the other complex types; content is reached
		/// only through Value.
		/// </summary>
		public ShortNameType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
		
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			
			public override object Current
			{
				get
				{
					// Each read of Current builds a new ShortNameType.
					return new ShortNameType((XmlNode) InnerCurrent);
				}
			}
		}
		
		/// <summary>Gets the static meta information for this C# object</summary>
		public static  Altova.Xml.Meta.ComplexType StaticInfo 
		{ 
			get 
			{ 
				// Indexes binder.Types with the ShortNameType constant and wraps the entry in a
				// new ComplexType.
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_ShortNameType]);
			}
		}
		
		private void  instantiateMembers()
		{
		}
		
		
					///<summary>gets the ShortNameType value</summary>
					public string Value
					{
						get
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
							// Descriptor lookup and string conversion happen on each read, with no
							// cached result.
							return Altova.Xml.XmlTreeOperations.CastToString(Node, _memberInfo);
						}
						set
						{
							Altova.TypeInfo.MemberInfo _memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ShortNameType_altova_unnamed];
							// Writes through the same ShortNameType descriptor, so a later read
							// returns the converted stored text.
							Altova.Xml.XmlTreeOperations.SetValue(Node, _memberInfo, value);
						}
					}
					
	}
}
