/*
 * Wraps XML nodes in typed objects for ten pairs of schema types: cost center, ledger account,
 * sub-ledger account, warehouse, company and order numbers, unit price, two quantities and
 * comments. In each pair, the class without a numeric suffix or ending in 3 reports ComplexType
 * metadata and reads and writes the node's content through a Value property. Its partner ending in
 * 2 or 4 reports only SimpleType metadata. All metadata is looked up in the shared
 * Transport_Document_Container_TypeInfo.binder tables by per-type and per-member index constants.
 * All reads and writes go through Altova.Xml.XmlTreeOperations on the Node held by TypeBase, and
 * nested Enumerator classes turn XmlNode sequences into new wrapper instances.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;
using System.Collections;
#region Xml Schema User APIs

#endregion

namespace XmlV2Class.Transport_Document_Container
{
	#region CostCenterNumberType CLASS
	/// <summary>
	/// Typed view over one cost center number node; its text is exposed as a string through Value,
	/// and it is the only class here built by its own Enumerator.
	/// </summary>
	public class CostCenterNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo with the new modifier, so the ComplexType is returned only
		/// when the call is made through this class's static type and not through TypeBase.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		// Each get builds a new ComplexType wrapper around the binder entry, so two reads give
		// distinct objects over the same type record and should not be compared by reference.
		get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CostCenterNumberType]); }
		}


		#region Constructors
		/// <summary>
		/// Hands the node to TypeBase and then runs instantiateMembers; the inherited Node, which
		/// Value reads and writes, depends on what the base constructor does with init.
		/// </summary>
		public CostCenterNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		/// <summary>
		/// Runs last in the constructor and has no child members to set up, because this type
		/// carries only text content.
		/// </summary>
		private void instantiateMembers()
		{

		}
		#endregion
		#endregion // Constructors

		/// <summary>
		/// The node's text content as a string; each get or set looks up its MemberInfo again
		/// instead of caching it.
		/// </summary>
		public string Value
		{
			get
			{
				// The member index names the type's unnamed content member, meaning the text of
				// the node itself rather than a child element or attribute.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				// Uses the same member index as the getter; changing one without the other would
				// make reads and writes target different members.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#region Enumerator Class
		/// <summary>
		/// Adapts any IEnumerator whose items are XmlNode objects so that callers get
		/// CostCenterNumberType wrappers instead of raw nodes.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// The explicit cast throws InvalidCastException if the inner enumerator yields
			/// something other than an XmlNode, and every read of Current constructs another
			/// wrapper around the same node.
			/// </summary>
			override public object Current { get { return new CostCenterNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator Class

	}
	#endregion // CostCenterNumberType CLASS

	#region CostCenterNumberType2 CLASS
	/// <summary>
	/// SimpleType counterpart of the cost center number; it has no Value property and no
	/// Enumerator, so it serves only as a metadata handle and a node holder.
	/// </summary>
	public class CostCenterNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns SimpleType rather than ComplexType, and it is again built anew on each get from
		/// the binder's Types table.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CostCenterNumberType2]); }
		}


		#region Constructors
		/// <summary>
		/// Construction is the same as in the complex class, so an instance holds a node but offers
		/// no typed access to its text.
		/// </summary>
		public CostCenterNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		/// <summary>
		/// Empty because a simple type has no members to prepare.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion
		#endregion // Constructors

		#region Enumerator Class
		#endregion Enumerator Class

	}
	#endregion // CostCenterNumberType2 CLASS

	#region LedgerAccountNumberType CLASS
	/// <summary>
	/// Typed view over a ledger account number node, following the same text-content pattern as
	/// CostCenterNumberType with its own type and member indexes.
	/// </summary>
	public class LedgerAccountNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Indexed by the LedgerAccountNumberType constant; a wrong constant here would silently
		/// report another type's metadata.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_LedgerAccountNumberType]); }
		}


		#region Constructors
		/// <summary>
		/// Any XmlNode may be passed; nothing here checks that it actually matches the ledger
		/// account schema type.
		/// </summary>
		public LedgerAccountNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{

		}
		#endregion
		#endregion // Constructors

		/// <summary>
		/// Read and write the ledger account number as text on the wrapped node.
		/// </summary>
		public string Value
		{
			get
			{
				// Selects the unnamed content member of LedgerAccountNumberType, and CastToString
				// turns the node content into the returned string.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				// Writes the string back through SetValue with the same member record the getter
				// uses.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#region Enumerator Class
		/// <summary>
		/// Wraps each XmlNode from the inner enumerator in a LedgerAccountNumberType.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// A new wrapper is created on every access to Current, so repeated reads during one
			/// step return equal content but different objects.
			/// </summary>
			override public object Current { get { return new LedgerAccountNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator Class

	}
	#endregion // LedgerAccountNumberType CLASS

	#region LedgerAccountNumberType2 CLASS
	/// <summary>
	/// Simple-type partner of the ledger account number, exposing only its SimpleType metadata.
	/// </summary>
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Looks up the LedgerAccountNumberType2 entry, which is separate from the complex type's
		/// entry.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]); }
		}


		#region Constructors
		public LedgerAccountNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{
		}
		#endregion
		#endregion // Constructors

		#region Enumerator Class
		#endregion Enumerator Class

	}
	#endregion // LedgerAccountNumberType2 CLASS

	#region SubLedgerAccountNumberType CLASS
	/// <summary>
	/// Typed view over a sub-ledger account number node with string text content.
	/// </summary>
	public class SubLedgerAccountNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Both this class and its partner index the same binder.Types table, but each uses its own
		/// constant.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]); }
		}


		#region Constructors
		/// <summary>
		/// Wraps the given node, and instantiateMembers adds nothing for this text-only type.
		/// </summary>
		public SubLedgerAccountNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{

		}
		#endregion
		#endregion // Constructors

		/// <summary>
		/// The sub-ledger account number as a string read from or written to the node.
		/// </summary>
		public string Value
		{
			get
			{
				// CastToString applies the member record's information to the content of Node, so
				// the result depends on both the node and the member index.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#region Enumerator Class
		/// <summary>
		/// Enumerator over raw XmlNode items that yields SubLedgerAccountNumberType wrappers.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Casts the untyped InnerCurrent to XmlNode before wrapping it, which is required
			/// because the constructor accepts only an XmlNode.
			/// </summary>
			override public object Current { get { return new SubLedgerAccountNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator Class

	}
	#endregion // SubLedgerAccountNumberType CLASS

	#region SubLedgerAccountNumberType2 CLASS
	/// <summary>
	/// SimpleType-only partner of SubLedgerAccountNumberType, with no value accessor.
	/// </summary>
	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Metadata comes from the SubLedgerAccountNumberType2 index in the binder.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]); }
		}


		#region Constructors
		public SubLedgerAccountNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{
		}
		#endregion
		#endregion // Constructors

		#region Enumerator Class
		#endregion Enumerator Class

	}
	#endregion // SubLedgerAccountNumberType2 CLASS

	#region WarehouseNumberType CLASS
	/// <summary>
	/// Typed view over a warehouse number node whose text is exposed as a string.
	/// </summary>
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		// A new ComplexType is built per call from the WarehouseNumberType entry.
		get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_WarehouseNumberType]); }
		}


		#region Constructors
		/// <summary>
		/// Construction only wraps the node; no child objects are created.
		/// </summary>
		public WarehouseNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{

		}
		#endregion
		#endregion // Constructors

		/// <summary>
		/// Warehouse number text, resolved through the unnamed member of WarehouseNumberType on
		/// each access.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				// SetValue receives the wrapped node, the member record and the new string, and
				// the write goes straight to the underlying XML.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#region Enumerator Class
		/// <summary>
		/// Yields WarehouseNumberType wrappers for the XmlNode items of the inner enumerator.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Current does no caching, so each call costs one allocation.
			/// </summary>
			override public object Current { get { return new WarehouseNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator Class

	}
	#endregion // WarehouseNumberType CLASS

	#region WarehouseNumberType2 CLASS
	/// <summary>
	/// Simple-type partner of the warehouse number, limited to metadata.
	/// </summary>
	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Resolved through the WarehouseNumberType2 index.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_WarehouseNumberType2]); }
		}


		#region Constructors
		public WarehouseNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{
		}
		#endregion
		#endregion // Constructors

		#region Enumerator Class
		#endregion Enumerator Class

	}
	#endregion // WarehouseNumberType2 CLASS

	#region CompanyNumberType3 CLASS
	/// <summary>
	/// Typed view over a company number node with string content; its partner is
	/// CompanyNumberType4.
	/// </summary>
	public class CompanyNumberType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		// Uses the CompanyNumberType3 index, so renumbering the type constants would require
		// updating this lookup.
		get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CompanyNumberType3]); }
		}


		#region Constructors
		public CompanyNumberType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{

		}
		#endregion
		#endregion // Constructors

		/// <summary>
		/// Company number text on the wrapped node.
		/// </summary>
		public string Value
		{
			get
			{
				// The member index belongs to CompanyNumberType3's unnamed content member,
				// matching the class rather than its simple partner.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#region Enumerator Class
		/// <summary>
		/// Enumerator producing CompanyNumberType3 wrappers from XmlNode items.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Each item must be an XmlNode, otherwise the cast fails when Current is read.
			/// </summary>
			override public object Current { get { return new CompanyNumberType3((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator Class

	}
	#endregion // CompanyNumberType3 CLASS

	#region CompanyNumberType4 CLASS
	/// <summary>
	/// Metadata-only simple partner of CompanyNumberType3.
	/// </summary>
	public class CompanyNumberType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Looks up CompanyNumberType4 in the binder's Types table.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CompanyNumberType4]); }
		}


		#region Constructors
		public CompanyNumberType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{
		}
		#endregion
		#endregion // Constructors

		#region Enumerator Class
		#endregion Enumerator Class

	}
	#endregion // CompanyNumberType4 CLASS

	#region OrderNumberType CLASS
	/// <summary>
	/// Typed view over an order number node holding string text.
	/// </summary>
	public class OrderNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		// Fresh ComplexType over the OrderNumberType binder entry on every get.
		get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_OrderNumberType]); }
		}


		#region Constructors
		/// <summary>
		/// Wraps the order number node, and no further setup follows.
		/// </summary>
		public OrderNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{

		}
		#endregion
		#endregion // Constructors

		/// <summary>
		/// Order number text read or written through the content member.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				// Writes via the member record for OrderNumberType's unnamed content, the same one
				// the getter reads.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#region Enumerator Class
		/// <summary>
		/// Turns XmlNode items into OrderNumberType wrappers.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Every read of Current wraps the inner node anew.
			/// </summary>
			override public object Current { get { return new OrderNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator Class

	}
	#endregion // OrderNumberType CLASS

	#region OrderNumberType2 CLASS
	/// <summary>
	/// Simple partner of the order number, exposing only SimpleType metadata.
	/// </summary>
	public class OrderNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
		// Resolved through the OrderNumberType2 index.
		get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_OrderNumberType2]); }
		}


		#region Constructors
		public OrderNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{
		}
		#endregion
		#endregion // Constructors

		#region Enumerator Class
		#endregion Enumerator Class

	}
	#endregion // OrderNumberType2 CLASS

	#region UnitPriceType3 CLASS
	/// <summary>
	/// Typed view over a unit price node; unlike the number types, its Value is a decimal.
	/// </summary>
	public class UnitPriceType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		// ComplexType over the UnitPriceType3 entry, built per call.
		get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_UnitPriceType3]); }
		}


		#region Constructors
		public UnitPriceType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{

		}
		#endregion
		#endregion // Constructors

		/// <summary>
		/// Unit price as a decimal; conversion between the XML text and decimal happens inside
		/// XmlTreeOperations.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				// CastToDecimal parses the node content using the member record, so how it treats
				// empty or non-numeric text is decided by that library method.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				// Passes the decimal unchanged; how it becomes text in the node is up to
				// XmlTreeOperations.SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#region Enumerator Class
		/// <summary>
		/// Yields UnitPriceType3 wrappers for XmlNode items.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Wraps the current inner node in a new UnitPriceType3 on each access.
			/// </summary>
			override public object Current { get { return new UnitPriceType3((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator Class

	}
	#endregion // UnitPriceType3 CLASS

	#region UnitPriceType4 CLASS
	/// <summary>
	/// Simple-type partner of the unit price, with no decimal accessor.
	/// </summary>
	public class UnitPriceType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_UnitPriceType4]); }
		}


		#region Constructors
		public UnitPriceType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{
		}
		#endregion
		#endregion // Constructors

		#region Enumerator Class
		#endregion Enumerator Class

	}
	#endregion // UnitPriceType4 CLASS

	#region PUMQuantityType CLASS
	/// <summary>
	/// Typed view over a quantity node whose Value is a decimal.
	/// </summary>
	public class PUMQuantityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_PUMQuantityType]); }
		}


		#region Constructors
		public PUMQuantityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{

		}
		#endregion
		#endregion // Constructors

		/// <summary>
		/// Quantity as a decimal, resolved through PUMQuantityType's unnamed content member.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				// Reads go through CastToDecimal, so the result is a decimal rather than the raw
				// text.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				// The setter uses the same member index as the getter, which keeps reads and
				// writes on one member.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#region Enumerator Class
		/// <summary>
		/// Produces PUMQuantityType wrappers from the XmlNode items of the inner enumerator.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// The cast to XmlNode is required before construction and throws for any other item
			/// type.
			/// </summary>
			override public object Current { get { return new PUMQuantityType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator Class

	}
	#endregion // PUMQuantityType CLASS

	#region PUMQuantityType2 CLASS
	/// <summary>
	/// SimpleType-only partner of PUMQuantityType.
	/// </summary>
	public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_PUMQuantityType2]); }
		}


		#region Constructors
		public PUMQuantityType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{
		}
		#endregion
		#endregion // Constructors

		#region Enumerator Class
		#endregion Enumerator Class

	}
	#endregion // PUMQuantityType2 CLASS

	#region CUMQuantityType CLASS
	/// <summary>
	/// Typed view over another quantity node with decimal content, structured like PUMQuantityType
	/// but with its own indexes.
	/// </summary>
	public class CUMQuantityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CUMQuantityType]); }
		}


		#region Constructors
		public CUMQuantityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{

		}
		#endregion
		#endregion // Constructors

		/// <summary>
		/// Decimal quantity read from and written to the node through CUMQuantityType's content
		/// member.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				// Conversion to decimal is delegated to CastToDecimal with this type's member
				// record.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				// Writes the decimal through SetValue on the same wrapped node.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#region Enumerator Class
		/// <summary>
		/// Enumerator yielding CUMQuantityType wrappers.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Each access to Current builds a new CUMQuantityType over the inner XmlNode.
			/// </summary>
			override public object Current { get { return new CUMQuantityType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator Class

	}
	#endregion // CUMQuantityType CLASS

	#region CUMQuantityType2 CLASS
	/// <summary>
	/// Metadata-only simple partner of CUMQuantityType.
	/// </summary>
	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CUMQuantityType2]); }
		}


		#region Constructors
		public CUMQuantityType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{
		}
		#endregion
		#endregion // Constructors

		#region Enumerator Class
		#endregion Enumerator Class

	}
	#endregion // CUMQuantityType2 CLASS

	#region CommentsType3 CLASS
	/// <summary>
	/// Typed view over a comments node whose text is exposed as a string.
	/// </summary>
	public class CommentsType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CommentsType3]); }
		}


		#region Constructors
		public CommentsType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{

		}
		#endregion
		#endregion // Constructors

		/// <summary>
		/// Comment text on the wrapped node, looked up through CommentsType3's unnamed member on
		/// each access.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				// Returns the content converted by CastToString, using the CommentsType3 member
				// record.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				// Writes the new comment text back to the node with the same member record.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#region Enumerator Class
		/// <summary>
		/// Turns XmlNode items into CommentsType3 wrappers.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// The cast and construction repeat on every read of Current.
			/// </summary>
			override public object Current { get { return new CommentsType3((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator Class

	}
	#endregion // CommentsType3 CLASS

	#region CommentsType4 CLASS
	/// <summary>
	/// Simple-type partner of CommentsType3, limited to SimpleType metadata.
	/// </summary>
	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
		// Resolved through the CommentsType4 index in the binder.
		get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CommentsType4]); }
		}


		#region Constructors
		/// <summary>
		/// Wraps the node like the other simple types, with no typed access to its text.
		/// </summary>
		public CommentsType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region MemberInstantiations
		private void instantiateMembers()
		{
		}
		#endregion
		#endregion // Constructors

		#region Enumerator Class
		#endregion Enumerator Class

	}
	#endregion // CommentsType4 CLASS

}
