/*
 * Wraps nodes of a System.Xml document in typed objects, one class per XML element, so callers
 * read and write element content through properties instead of raw nodes. Every class hands its
 * XmlNode to Altova.Xml.TypeBase and exposes a static StaticInfo that builds fresh metadata from
 * an entry in Sales_Order_TypeInfo.binder.Types. Fifteen classes also carry a Value property whose
 * getter and setter look up the same entry in Sales_Order_TypeInfo.binder.Members and pass it with
 * the node to Altova.Xml.XmlTreeOperations; nine are string-valued and six decimal-valued. The
 * other fifteen classes expose only metadata, as a SimpleType. Each Value-bearing class nests an
 * Enumerator that turns the items of an inner IEnumerator into instances of its outer class.
 */
using System.Collections;
using System.Collections.Generic;
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	#region SupplierNumber Class
	/// <summary>
	/// A C# representation of the XML element SupplierNumber
	/// </summary>
	public class SupplierNumberType : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// Returns this element's schema metadata as a ComplexType. The getter builds a new wrapper
		/// on every read, so two reads are different objects and a reference comparison between
		/// them is false.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				// The index constant selects this class's entry from the shared binder.Types
				// table. Nothing here checks that the entry really is a complex type before
				// wrapping it, so the constant and the table in Sales_Order_TypeInfo have to
				// agree.
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_SupplierNumberType]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		/// <summary>
		/// The node goes straight to TypeBase. This class stores nothing of its own, and Value
		/// reaches the content through the inherited Node on each access.
		/// </summary>
		public SupplierNumberType(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		/// <summary>
		/// Called once from the constructor after the base constructor has run. This class has no
		/// members for it to set up.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : string
		/// <summary>
		/// Text content of the element. It is fetched from and written to the node on each access
		/// rather than held in a field, so it reflects the node as it is at that moment.
		/// </summary>
		public  string Value
		{
			get
			{
				// The member entry is looked up on every get instead of being cached. Getter and
				// setter use the same index constant, which keeps reads and writes aimed at one
				// member of the node.
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
				// The node and the member entry are passed together, so the conversion to string
				// follows that member's metadata rather than anything decided in this class.
				return (string)Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
				// The setter checks nothing itself; any handling of null or unsuitable input is
				// left to SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		/// <summary>
		/// Adapts an enumeration of raw nodes into one of SupplierNumberType objects. Because it is
		/// internal, only code in the same assembly can build it.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// The inner enumerator supplies the nodes. Only Current is overridden, so moving,
			/// resetting and the inner item come from EnumeratorBase.
			/// </summary>
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Each read of Current builds a new SupplierNumberType around the inner item, so
				// reading Current twice gives two distinct wrappers over the same node. The
				// explicit cast throws InvalidCastException when the item is not an XmlNode, and
				// it lets a null item through to the constructor.
				get { return new SupplierNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region SupplierNumber2 Class
	/// <summary>
	/// A C# representation of the XML element SupplierNumber2
	/// </summary>
	public class SupplierNumberType2 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// Metadata-only counterpart of SupplierNumberType. The entry is wrapped as a SimpleType,
		/// and the class offers no Value property and no Enumerator.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				// Built anew on each read, like the ComplexType form, but from the separate
				// _altova_ti_altova_SupplierNumberType2 entry.
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_SupplierNumberType2]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		/// <summary>
		/// Only binds the node to TypeBase. Reading or changing its content has to go through
		/// inherited members, since this class adds none.
		/// </summary>
		public SupplierNumberType2(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region SupplierPartNumber Class
	/// <summary>
	/// A C# representation of the XML element SupplierPartNumber
	/// </summary>
	public class SupplierPartNumberType : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// The property is static, so the metadata can be read without an instance or a node.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_SupplierPartNumberType]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		/// <summary>
		/// Takes a node that already exists in a document. This constructor creates no XML, so the
		/// caller must locate or create the node first.
		/// </summary>
		public SupplierPartNumberType(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : string
		/// <summary>
		/// Same access pattern as SupplierNumberType.Value, but bound to the
		/// _altova_mi_altova_SupplierPartNumberType_altova_unnamed member entry instead.
		/// </summary>
		public  string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
				return (string)Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
				// A string set here reaches the node only through SetValue. This class holds no
				// copy, so reading Value afterwards goes back to the node.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		/// <summary>
		/// Yields SupplierPartNumberType wrappers for the nodes of the inner enumerator, one new
		/// object per read of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Wrappers kept across iterations hold references to their nodes, not snapshots of
				// the text, because the Value getter reads the node on each call.
				get { return new SupplierPartNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region SupplierPartNumber2 Class
	/// <summary>
	/// A C# representation of the XML element SupplierPartNumber2
	/// </summary>
	public class SupplierPartNumberType2 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for the SupplierPartNumber2 element. There is no content accessor to
		/// pair with it.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_SupplierPartNumberType2]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		/// <summary>
		/// As in SupplierNumberType2, the constructor only attaches the node.
		/// </summary>
		public SupplierPartNumberType2(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region Description Class
	/// <summary>
	/// A C# representation of the XML element Description
	/// </summary>
	public class DescriptionType5 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// Resolves the DescriptionType5 entry. The same numeric suffix on the class name appears
		/// in both of its index constants.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DescriptionType5]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		/// <summary>
		/// The base constructor receives the node, and instantiateMembers then runs with nothing to
		/// do.
		/// </summary>
		public DescriptionType5(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : string
		/// <summary>
		/// Description text. Get and set both go through the
		/// _altova_mi_altova_DescriptionType5_altova_unnamed entry, so changing that constant in
		/// one accessor but not the other would read and write different members.
		/// </summary>
		public  string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DescriptionType5_altova_unnamed];
				return (string)Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DescriptionType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		/// <summary>
		/// Enumerator for DescriptionType5 items. Apart from the class it constructs, it matches
		/// the other nested Enumerator classes in this file.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// The XmlNode cast happens on every read. An inner enumerator that yields
				// something other than nodes fails here, at Current, and not when the enumerator
				// is created.
				get { return new DescriptionType5((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region Description2 Class
	/// <summary>
	/// A C# representation of the XML element Description2
	/// </summary>
	public class DescriptionType6 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// Metadata-only SimpleType form for Description2, built from
		/// _altova_ti_altova_DescriptionType6.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DescriptionType6]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public DescriptionType6(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region UnitPrice Class
	/// <summary>
	/// A C# representation of the XML element UnitPrice
	/// </summary>
	public class UnitPriceType3 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for UnitPrice, the first of the decimal-valued classes in this
		/// file.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_UnitPriceType3]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public UnitPriceType3(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : decimal
		/// <summary>
		/// Unlike the string classes, reading depends on CastToDecimal to turn the node's content
		/// into a number. Empty or non-numeric text is therefore handled, or rejected, by that call
		/// and not here.
		/// </summary>
		public  decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				return (decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				// The decimal is handed unchanged to SetValue, which decides how it is written as
				// text. No rounding, scale or range check happens in this class, so 12.5 and 12.50
				// each reach SetValue as given.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Builds a UnitPriceType3 per read of Current. Iterating does not itself call
				// CastToDecimal; the conversion is attempted only when Value is read.
				get { return new UnitPriceType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region UnitPrice2 Class
	/// <summary>
	/// A C# representation of the XML element UnitPrice2
	/// </summary>
	public class UnitPriceType4 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for UnitPrice2. It has no decimal accessor of its own.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_UnitPriceType4]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public UnitPriceType4(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region HTSSupplier Class
	/// <summary>
	/// A C# representation of the XML element HTSSupplier
	/// </summary>
	public class HTSSupplierType : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for HTSSupplier, read from the _altova_ti_altova_HTSSupplierType
		/// entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_HTSSupplierType]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public HTSSupplierType(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : string
		/// <summary>
		/// String content of the element. As with the other text classes, the getter and setter
		/// themselves do no trimming or checking.
		/// </summary>
		public  string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
				return (string)Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Wraps each node from the inner enumerator as an HTSSupplierType.
				get { return new HTSSupplierType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region HTSSupplier2 Class
	/// <summary>
	/// A C# representation of the XML element HTSSupplier2
	/// </summary>
	public class HTSSupplierType2 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// Metadata-only form for HTSSupplier2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_HTSSupplierType2]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public HTSSupplierType2(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region DedicatedTime Class
	/// <summary>
	/// A C# representation of the XML element DedicatedTime
	/// </summary>
	public class DedicatedTimeType3 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for DedicatedTime.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DedicatedTimeType3]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public DedicatedTimeType3(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : decimal
		/// <summary>
		/// Decimal content with no unit carried in this class, so the meaning of a value such as
		/// 2.5 is left to callers.
		/// </summary>
		public  decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
				return (decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
				// Writes the decimal through the same member entry the getter reads, so a get
				// after a set addresses the same content.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// One new DedicatedTimeType3 per read of Current, over the node the inner
				// enumerator is positioned on.
				get { return new DedicatedTimeType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region DedicatedTime2 Class
	/// <summary>
	/// A C# representation of the XML element DedicatedTime2
	/// </summary>
	public class DedicatedTimeType4 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for DedicatedTime2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_DedicatedTimeType4]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public DedicatedTimeType4(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region TransitTime Class
	/// <summary>
	/// A C# representation of the XML element TransitTime
	/// </summary>
	public class TransitTimeType3 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for TransitTime.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_TransitTimeType3]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public TransitTimeType3(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : decimal
		/// <summary>
		/// The property type is a non-nullable decimal, so it cannot report absent content as null.
		/// What the getter returns or throws in that case is decided by CastToDecimal.
		/// </summary>
		public  decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_TransitTimeType3_altova_unnamed];
				return (decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_TransitTimeType3_altova_unnamed];
				// Same write path as DedicatedTimeType3, through this class's own member entry.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Casts the inner item and wraps it as a TransitTimeType3, with the same cast
				// rules as the other enumerators.
				get { return new TransitTimeType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region TransitTime2 Class
	/// <summary>
	/// A C# representation of the XML element TransitTime2
	/// </summary>
	public class TransitTimeType4 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for TransitTime2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_TransitTimeType4]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public TransitTimeType4(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region HandlingTime Class
	/// <summary>
	/// A C# representation of the XML element HandlingTime
	/// </summary>
	public class HandlingTimeType3 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for HandlingTime.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_HandlingTimeType3]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public HandlingTimeType3(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : decimal
		/// <summary>
		/// Decimal content with the same get and set path as TransitTimeType3.Value, through the
		/// HandlingTimeType3 member entry.
		/// </summary>
		public  decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_HandlingTimeType3_altova_unnamed];
				return (decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_HandlingTimeType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Produces HandlingTimeType3 wrappers, a distinct object on every read.
				get { return new HandlingTimeType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region HandlingTime2 Class
	/// <summary>
	/// A C# representation of the XML element HandlingTime2
	/// </summary>
	public class HandlingTimeType4 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for HandlingTime2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_HandlingTimeType4]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public HandlingTimeType4(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region Tolerance Class
	/// <summary>
	/// A C# representation of the XML element Tolerance
	/// </summary>
	public class ToleranceType3 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for Tolerance.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ToleranceType3]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public ToleranceType3(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : decimal
		/// <summary>
		/// Decimal content with no sign or range check in this class. A negative tolerance such as
		/// -0.5 passes to SetValue like any other value.
		/// </summary>
		public  decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				return (decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Wraps the current inner node as a ToleranceType3.
				get { return new ToleranceType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region Tolerance2 Class
	/// <summary>
	/// A C# representation of the XML element Tolerance2
	/// </summary>
	public class ToleranceType4 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for Tolerance2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ToleranceType4]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public ToleranceType4(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region AssignedPercentage Class
	/// <summary>
	/// A C# representation of the XML element AssignedPercentage
	/// </summary>
	public class AssignedPercentageType : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for AssignedPercentage.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_AssignedPercentageType]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public AssignedPercentageType(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : decimal
		/// <summary>
		/// The value is stored exactly as given. Nothing here limits it to 0 through 100 or divides
		/// it by 100, so setting 25 writes 25, not 0.25.
		/// </summary>
		public  decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				return (decimal)Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Wraps the current inner node as an AssignedPercentageType.
				get { return new AssignedPercentageType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region AssignedPercentage2 Class
	/// <summary>
	/// A C# representation of the XML element AssignedPercentage2
	/// </summary>
	public class AssignedPercentageType2 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for AssignedPercentage2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public AssignedPercentageType2(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region LineNumber Class
	/// <summary>
	/// A C# representation of the XML element LineNumber
	/// </summary>
	public class LineNumberType3 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for LineNumber.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_LineNumberType3]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public LineNumberType3(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : string
		/// <summary>
		/// The line number is a string, not a number, so "10" and "010" are different values.
		/// Sorting by Value uses text order, in which "10" comes before "9".
		/// </summary>
		public  string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LineNumberType3_altova_unnamed];
				return (string)Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LineNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Wraps the current inner node as a LineNumberType3.
				get { return new LineNumberType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region LineNumber2 Class
	/// <summary>
	/// A C# representation of the XML element LineNumber2
	/// </summary>
	public class LineNumberType4 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for LineNumber2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_LineNumberType4]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public LineNumberType4(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region SOLMERENCode Class
	/// <summary>
	/// A C# representation of the XML element SOLMERENCode
	/// </summary>
	public class SOLMERENCodeType3 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for SOLMERENCode.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_SOLMERENCodeType3]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public SOLMERENCodeType3(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : string
		/// <summary>
		/// Code text is passed through as is. The accessors do no trimming or case folding, so "
		/// A1" and "a1" remain distinct from "A1" as far as this class is concerned.
		/// </summary>
		public  string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
				return (string)Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Wraps the current inner node as a SOLMERENCodeType3.
				get { return new SOLMERENCodeType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region SOLMERENCode2 Class
	/// <summary>
	/// A C# representation of the XML element SOLMERENCode2
	/// </summary>
	public class SOLMERENCodeType4 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for SOLMERENCode2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_SOLMERENCodeType4]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public SOLMERENCodeType4(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region Rev Class
	/// <summary>
	/// A C# representation of the XML element Rev
	/// </summary>
	public class RevType3 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for Rev.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RevType3]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public RevType3(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : string
		/// <summary>
		/// Rev content is also a string, so comparing two values compares text, not numeric order.
		/// </summary>
		public  string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_RevType3_altova_unnamed];
				return (string)Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_RevType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Wraps the current inner node as a RevType3.
				get { return new RevType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region Rev2 Class
	/// <summary>
	/// A C# representation of the XML element Rev2
	/// </summary>
	public class RevType4 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for Rev2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RevType4]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public RevType4(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region Status Class
	/// <summary>
	/// A C# representation of the XML element Status
	/// </summary>
	public class StatusType3 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for Status.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_StatusType3]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public StatusType3(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : string
		/// <summary>
		/// Free text as far as this class goes. No list of allowed values is checked, so any string
		/// can be set.
		/// </summary>
		public  string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_StatusType3_altova_unnamed];
				return (string)Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_StatusType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Wraps the current inner node as a StatusType3.
				get { return new StatusType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region Status2 Class
	/// <summary>
	/// A C# representation of the XML element Status2
	/// </summary>
	public class StatusType4 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for Status2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_StatusType4]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public StatusType4(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion



	#region ExtraSupplierData Class
	/// <summary>
	/// A C# representation of the XML element ExtraSupplierData
	/// </summary>
	public class ExtraSupplierDataType : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// ComplexType metadata for ExtraSupplierData, the last pair in this file.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		public ExtraSupplierDataType(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#region Member Properties


		#region m_Value : string
		/// <summary>
		/// String content like the other text classes, bound to the
		/// _altova_mi_altova_ExtraSupplierDataType_altova_unnamed entry.
		/// </summary>
		public  string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				return (string)Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi =
				Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				// Goes through the same member entry as the getter, so the two stay aimed at one
				// member.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value );
			}
		}
		#endregion


		#endregion  // Member Properties
		#endregion  // Public functions
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Wraps the current inner node as an ExtraSupplierDataType.
				get { return new ExtraSupplierDataType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
	#endregion



	#region ExtraSupplierData2 Class
	/// <summary>
	/// A C# representation of the XML element ExtraSupplierData2
	/// </summary>
	public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
	{ 
	
		#region StaticInfo
		/// <summary>
		/// SimpleType metadata for ExtraSupplierData2.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{	
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
			}
		}
		#endregion StaticInfo


		#region Constructors
		/// <summary>
		/// Attaches the node to TypeBase and adds no members of its own.
		/// </summary>
		public ExtraSupplierDataType2(System.Xml.XmlNode init) : base(init) {instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		#endregion constructors

		#region Public functions
		#endregion  // Public functions
	}
	#endregion


}
