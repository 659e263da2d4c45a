/*
 * Wraps XML nodes of a shipping-notice document in typed classes, one complex-type and one
 * simple-type class per field, thirteen pairs in all. Each class hands its XmlNode to TypeBase and
 * reads its schema description from ShippingNotice_TypeInfo.binder through a constant index.
 * Complex types also expose a Value property that looks up a MemberInfo in binder.Members and
 * passes it with Node to XmlTreeOperations, which does the actual conversion to or from decimal,
 * string, bool or Altova DateTime. Their nested Enumerator turns a raw IEnumerator of nodes into
 * fresh wrapper objects. None of the classes declares a field, so all state lives in the wrapped
 * node and the shared binder tables.
 */
using System;
using Altova.Types;
using System.Collections;
using System.Xml;

using Altova;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	#region QuantityRequestType class
	/// <summary>
	/// Complex-type wrapper whose Value is a decimal; reads and writes go through the node held by
	/// TypeBase, since this class declares no field of its own.
	/// </summary>
	public class QuantityRequestType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		/// <summary>
		/// Each get builds a new ComplexType around binder.Types at the class's own index constant,
		/// so two reads return two distinct objects that describe the same entry; compare their
		/// contents, not their references.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_QuantityRequestType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public QuantityRequestType(System.Xml.XmlNode init) : base(init)
		{ 
			// C# runs base(init) before this body, so whatever TypeBase does with init is already
			// done when instantiateMembers is called.
			this.instantiateMembers();
		}
		/// <summary>
		/// The body is empty, so construction adds nothing beyond what TypeBase does with the node.
		/// </summary>
		private void instantiateMembers()
		{
		}
	
		// Attribute Decimal Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public decimal Value
		{
			get
			{
				// The MemberInfo is looked up in binder.Members on every read, not cached; a
				// change to the binder table shows up on the next access.
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_QuantityRequestType_altova_unnamed];
				// The text-to-decimal conversion, including what happens when the member is absent
				// or not a valid number, is decided inside CastToDecimal, not in this class.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, meminfo);
			}
	
			set
			{
				// Must use the same index constant as the getter; if the two differed, a value
				// written here would not be the one read back by get.
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_QuantityRequestType_altova_unnamed];
				// Because value is typed decimal here, the decimal overload of SetValue is chosen
				// at compile time; for example, assigning 3 passes 3m.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Adapts an untyped IEnumerator over XML nodes so that foreach yields QuantityRequestType
		/// objects; internal, so only code in the same assembly can create it.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// The inner enumerator is handed unchanged to EnumeratorBase, which owns the
			/// iteration; this class only converts the current item.
			/// </summary>
			public Enumerator (IEnumerator inner) : base(inner) {}

			/// <summary>
			/// Example: an inner enumerator yielding three nodes gives three wrappers; reading
			/// Current twice at one position gives two different objects around the same node.
			/// </summary>
			public override object Current
			{
				get 
				{
					// Create Altova type from node					
					return new QuantityRequestType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion QuantityRequestType class
	
	#region QuantityRequestType2 class
	/// <summary>
	/// Simple-type partner of QuantityRequestType: it has the static type description and a node
	/// constructor, but no Value accessor and no Enumerator.
	/// </summary>
	public class QuantityRequestType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		/// <summary>
		/// Returns a SimpleType rather than a ComplexType, built fresh on each get from
		/// binder.Types at this class's index.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_QuantityRequestType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public QuantityRequestType2(System.Xml.XmlNode init) : base(init)
		{ 
			// As in the complex type, TypeBase has already received init when this call runs.
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion QuantityRequestType2 class
	
	#region CarriersShippingInstructionsType class
	/// <summary>
	/// Complex-type wrapper whose Value is a string; the same lookup-then-delegate pattern as the
	/// decimal wrappers, with CastToString instead.
	/// </summary>
	public class CarriersShippingInstructionsType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				// New ComplexType per call, indexed by the CarriersShippingInstructionsType
				// constant; callers should not rely on reference identity between calls.
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_CarriersShippingInstructionsType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public CarriersShippingInstructionsType(System.Xml.XmlNode init) : base(init)
		{ 
			// The base constructor has run before this line.
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute String Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public string Value
		{
			get
			{
				// Member lookup by index happens on each read; the index must match the one in set
				// below.
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CarriersShippingInstructionsType_altova_unnamed];
				// CastToString decides what a missing or empty member yields; this class adds no
				// default of its own.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, meminfo);
			}
	
			set
			{
				// Same member index as the getter, so a string written here is what get reads back
				// from the node.
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_CarriersShippingInstructionsType_altova_unnamed];
				// The string overload of SetValue is picked because value is a string here; a null
				// string is passed through as is and SetValue decides what it means.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Yields a new CarriersShippingInstructionsType for each node the inner enumerator
		/// produces.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				// The cast to XmlNode throws InvalidCastException if the inner enumerator yields
				// anything that is not an XmlNode.
				get 
				{
					// Create Altova type from node					
					return new CarriersShippingInstructionsType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion CarriersShippingInstructionsType class
	
	#region CarriersShippingInstructionsType2 class
	/// <summary>
	/// Simple-type partner of CarriersShippingInstructionsType, with no Value accessor or
	/// Enumerator.
	/// </summary>
	public class CarriersShippingInstructionsType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				// Index constant differs from the complex type's, so the two classes describe
				// separate binder entries.
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_CarriersShippingInstructionsType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public CarriersShippingInstructionsType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion CarriersShippingInstructionsType2 class
	
	#region TrackingNumberType class
	/// <summary>
	/// String-valued complex wrapper; same structure as CarriersShippingInstructionsType with its
	/// own binder indexes.
	/// </summary>
	public class TrackingNumberType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				// A fresh description object on every access, keyed by the TrackingNumberType
				// index.
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_TrackingNumberType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public TrackingNumberType(System.Xml.XmlNode init) : base(init)
		{ 
			// Base constructor runs first, then the empty member setup.
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute String Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public string Value
		{
			get
			{
				// Looked up on every access; the getter and setter both key on the
				// TrackingNumberType member constant.
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_TrackingNumberType_altova_unnamed];
				// String conversion and its handling of absent content belong to CastToString.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_TrackingNumberType_altova_unnamed];
				// Writes into the wrapped node, not into this object, so every wrapper around the
				// same node sees the new value.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Converts each raw node into a new TrackingNumberType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				// A new wrapper per read of Current, even at the same position, both around the
				// same node.
				get 
				{
					// Create Altova type from node					
					return new TrackingNumberType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion TrackingNumberType class
	
	#region TrackingNumberType2 class
	/// <summary>
	/// Simple-type partner with only a description and a constructor.
	/// </summary>
	public class TrackingNumberType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_TrackingNumberType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public TrackingNumberType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion TrackingNumberType2 class
	
	#region QuantityShippedType class
	/// <summary>
	/// Decimal-valued complex wrapper, built like QuantityRequestType but bound to its own type and
	/// member indexes.
	/// </summary>
	public class QuantityShippedType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				// New ComplexType on each call from the QuantityShippedType entry.
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_QuantityShippedType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public QuantityShippedType(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute Decimal Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public decimal Value
		{
			get
			{
				// Fetched per read, with the same constant the setter uses.
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_QuantityShippedType_altova_unnamed];
				// Whether a fractional or malformed quantity is accepted is left to CastToDecimal.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_QuantityShippedType_altova_unnamed];
				// Passes decimal, so the value keeps decimal precision on its way to SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Typed adapter over an IEnumerator of nodes, yielding QuantityShippedType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				// Throws InvalidCastException on a non-XmlNode item, because of the explicit cast.
				get 
				{
					// Create Altova type from node					
					return new QuantityShippedType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion QuantityShippedType class
	
	#region QuantityShippedType2 class
	/// <summary>
	/// Simple-type partner of QuantityShippedType.
	/// </summary>
	public class QuantityShippedType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_QuantityShippedType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public QuantityShippedType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion QuantityShippedType2 class
	
	#region QuantityOfBundlesType class
	/// <summary>
	/// Decimal-valued complex wrapper for its own binder entry.
	/// </summary>
	public class QuantityOfBundlesType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				// Built anew on each access.
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_QuantityOfBundlesType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public QuantityOfBundlesType(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute Decimal Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_QuantityOfBundlesType_altova_unnamed];
				// Conversion is fully delegated; this getter holds no cached number.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_QuantityOfBundlesType_altova_unnamed];
				// The setter mirrors the getter's member index so that values round-trip.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Each enumerated node becomes a new QuantityOfBundlesType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get 
				{
					// Create Altova type from node					
					return new QuantityOfBundlesType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion QuantityOfBundlesType class
	
	#region QuantityOfBundlesType2 class
	/// <summary>
	/// Simple-type partner with no accessors beyond the static description.
	/// </summary>
	public class QuantityOfBundlesType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_QuantityOfBundlesType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public QuantityOfBundlesType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion QuantityOfBundlesType2 class
	
	#region SKIDType class
	/// <summary>
	/// Complex wrapper whose Value is a bool, converted by CastToBool.
	/// </summary>
	public class SKIDType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				// Returns a new description object each time, keyed by the SKIDType index.
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_SKIDType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public SKIDType(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute Bool Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public bool Value
		{
			get
			{
				// Looked up per call, the same index as the setter.
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_SKIDType_altova_unnamed];
				// How text maps to true or false, and what an absent member yields, is decided by
				// CastToBool.
				return Altova.Xml.XmlTreeOperations.CastToBool(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_SKIDType_altova_unnamed];
				// Chooses the bool overload of SetValue, so the node receives whatever text form
				// that overload writes for a bool.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Yields SKIDType wrappers, one new object per Current read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get 
				{
					// Create Altova type from node					
					return new SKIDType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion SKIDType class
	
	#region SKIDType2 class
	/// <summary>
	/// Simple-type partner of SKIDType.
	/// </summary>
	public class SKIDType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_SKIDType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public SKIDType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion SKIDType2 class
	
	#region SKIDNumberType class
	/// <summary>
	/// String-valued complex wrapper bound to the SKIDNumberType entries.
	/// </summary>
	public class SKIDNumberType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_SKIDNumberType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public SKIDNumberType(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute String Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_SKIDNumberType_altova_unnamed];
				// String conversion is delegated; the wrapper keeps no copy.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_SKIDNumberType_altova_unnamed];
				// Same member constant as the getter, so reads see the last write.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Turns each node from the inner enumerator into a SKIDNumberType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get 
				{
					// Create Altova type from node					
					return new SKIDNumberType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion SKIDNumberType class
	
	#region SKIDNumberType2 class
	/// <summary>
	/// Simple-type partner with only a description and a constructor.
	/// </summary>
	public class SKIDNumberType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_SKIDNumberType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public SKIDNumberType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion SKIDNumberType2 class
	
	#region PackingListNumberType class
	/// <summary>
	/// String-valued complex wrapper bound to the PackingListNumberType entries.
	/// </summary>
	public class PackingListNumberType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_PackingListNumberType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public PackingListNumberType(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute String Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_PackingListNumberType_altova_unnamed];
				// Reads through Node on each access, so a change made via another wrapper of the
				// same node shows up here.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_PackingListNumberType_altova_unnamed];
				// Writes through to the node, keyed by the same member index as get.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Typed adapter yielding PackingListNumberType objects.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get 
				{
					// Create Altova type from node					
					return new PackingListNumberType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion PackingListNumberType class
	
	#region PackingListNumberType2 class
	/// <summary>
	/// Simple-type partner of PackingListNumberType.
	/// </summary>
	public class PackingListNumberType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_PackingListNumberType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public PackingListNumberType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion PackingListNumberType2 class
	
	#region QuantityBoxesPerSKIDType class
	/// <summary>
	/// Decimal-valued complex wrapper bound to the QuantityBoxesPerSKIDType entries.
	/// </summary>
	public class QuantityBoxesPerSKIDType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_QuantityBoxesPerSKIDType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public QuantityBoxesPerSKIDType(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute Decimal Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_QuantityBoxesPerSKIDType_altova_unnamed];
				// No caching, so the value reflects the node at the moment of each read.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_QuantityBoxesPerSKIDType_altova_unnamed];
				// Same member index as the getter.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Each node becomes a new QuantityBoxesPerSKIDType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get 
				{
					// Create Altova type from node					
					return new QuantityBoxesPerSKIDType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion QuantityBoxesPerSKIDType class
	
	#region QuantityBoxesPerSKIDType2 class
	/// <summary>
	/// Simple-type partner with no Value or Enumerator.
	/// </summary>
	public class QuantityBoxesPerSKIDType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_QuantityBoxesPerSKIDType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public QuantityBoxesPerSKIDType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion QuantityBoxesPerSKIDType2 class
	
	#region QuantityPiecesPerBoxType class
	/// <summary>
	/// Decimal-valued complex wrapper bound to the QuantityPiecesPerBoxType entries.
	/// </summary>
	public class QuantityPiecesPerBoxType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_QuantityPiecesPerBoxType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public QuantityPiecesPerBoxType(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute Decimal Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_QuantityPiecesPerBoxType_altova_unnamed];
				// Delegates parsing and missing-value handling to CastToDecimal.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_QuantityPiecesPerBoxType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Yields QuantityPiecesPerBoxType wrappers; a non-XmlNode item throws on the cast.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get 
				{
					// Create Altova type from node					
					return new QuantityPiecesPerBoxType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion QuantityPiecesPerBoxType class
	
	#region QuantityPiecesPerBoxType2 class
	/// <summary>
	/// Simple-type partner of QuantityPiecesPerBoxType.
	/// </summary>
	public class QuantityPiecesPerBoxType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_QuantityPiecesPerBoxType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public QuantityPiecesPerBoxType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion QuantityPiecesPerBoxType2 class
	
	#region WeightPerBoxType class
	/// <summary>
	/// Decimal-valued complex wrapper bound to the WeightPerBoxType entries.
	/// </summary>
	public class WeightPerBoxType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_WeightPerBoxType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public WeightPerBoxType(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute Decimal Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_WeightPerBoxType_altova_unnamed];
				// Returns whatever CastToDecimal makes of the node's member, with no rounding
				// here.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_WeightPerBoxType_altova_unnamed];
				// Getter and setter share the member index, so a weight written here reads back.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Each enumerated node becomes a new WeightPerBoxType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get 
				{
					// Create Altova type from node					
					return new WeightPerBoxType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion WeightPerBoxType class
	
	#region WeightPerBoxType2 class
	/// <summary>
	/// Simple-type partner of WeightPerBoxType.
	/// </summary>
	public class WeightPerBoxType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_WeightPerBoxType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public WeightPerBoxType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion WeightPerBoxType2 class
	
	#region TotalWeightType class
	/// <summary>
	/// Decimal-valued complex wrapper bound to the TotalWeightType entries; it holds no total of
	/// its own.
	/// </summary>
	public class TotalWeightType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_TotalWeightType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public TotalWeightType(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute Decimal Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_TotalWeightType_altova_unnamed];
				// Reads the node's value through CastToDecimal; nothing here sums per-box weights.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_TotalWeightType_altova_unnamed];
				// Writes only this node's member, with no check against other weight fields.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Yields TotalWeightType wrappers over the inner nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get 
				{
					// Create Altova type from node					
					return new TotalWeightType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion TotalWeightType class
	
	#region TotalWeightType2 class
	/// <summary>
	/// Simple-type partner of TotalWeightType.
	/// </summary>
	public class TotalWeightType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_TotalWeightType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public TotalWeightType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion TotalWeightType2 class
	
	#region DeliveryTimeType class
	/// <summary>
	/// Complex wrapper whose Value is an Altova.Types.DateTime rather than System.DateTime.
	/// </summary>
	public class DeliveryTimeType : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				// New ComplexType per call from the DeliveryTimeType entry.
				return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_DeliveryTimeType]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public DeliveryTimeType(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
		// Attribute DateTime Accessors
	
		/// <summary>XmlInfo: Mixed, Unnamed</summary>
		public Altova.Types.DateTime Value
		{
			// The property type is written out in full because both System and Altova.Types are
			// imported; a bare DateTime would be ambiguous if both define it.
			get
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_DeliveryTimeType_altova_unnamed];
				// Date and time parsing, including time zone handling and invalid text, happens in
				// CastToDateTime.
				return Altova.Xml.XmlTreeOperations.CastToDateTime(Node, meminfo);
			}
	
			set
			{
				Altova.TypeInfo.MemberInfo meminfo = ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_DeliveryTimeType_altova_unnamed];
				// The Altova DateTime overload of SetValue is chosen from the static type of
				// value.
				Altova.Xml.XmlTreeOperations.SetValue(Node, meminfo, value);
			}
		}
	
		/// <summary>
		/// Each node becomes a new DeliveryTimeType; the cast fails on a non-XmlNode item.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get 
				{
					// Create Altova type from node					
					return new DeliveryTimeType((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
	}
#endregion DeliveryTimeType class
	
	#region DeliveryTimeType2 class
	/// <summary>
	/// Simple-type partner of DeliveryTimeType, with only the static description and the node
	/// constructor.
	/// </summary>
	public class DeliveryTimeType2 : Altova.Xml.TypeBase
	{
		#region Static Info Accessor
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_DeliveryTimeType2]);
			}
		}
		#endregion

	
		// Initialize with XmlNode
		public DeliveryTimeType2(System.Xml.XmlNode init) : base(init)
		{ 
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	
	}
#endregion DeliveryTimeType2 class
	
}
