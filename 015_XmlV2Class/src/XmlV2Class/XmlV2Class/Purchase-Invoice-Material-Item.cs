/*
 * Wraps nodes of a System.Xml document in typed accessors for the items of a purchase invoice
 * material record, using the Altova.Xml runtime. Each element appears twice: once as a class that
 * exposes its text content through a Value property, and once as a class that carries only type
 * metadata. Every accessor and metadata property looks up its entry by index in the static tables
 * of Purchase_Invoice_Material_Item_TypeInfo.binder, so those tables must be filled before any
 * member here is used. Reads and writes go through XmlTreeOperations against the wrapped Node, and
 * the nested Enumerator classes turn a sequence of XmlNode objects into fresh wrappers.
 * EventTypeType also maps its text to and from a three-value enum through the enumeration facets
 * of its member's data type.
 */
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice_Material_Item
{
	#region element classes

	#region global element classes

	#region global element CostCenterNumber

	#endregion

	#region global element LedgerAccountNumber

	#endregion

	#region global element SubLedgerAccountNumber

	#endregion

	#region global element WarehouseNumber

	#endregion

	#region global element CompanyNumber

	#endregion

	#region global element OrderNumber

	#endregion

	#region global element UnitPrice

	#endregion

	#region global element PUMQuantity

	#endregion

	#region global element CUMQuantity

	#endregion

	#region global element Comments

	#endregion

	#region global element EventType

	#endregion
	#endregion
	#endregion

	#region complex types

	/// <summary>
	/// Wraps one cost center number node and exposes its content as a string, with the type's
	/// schema metadata available statically.
	/// </summary>
	public class CostCenterNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo and builds a new ComplexType around the binder's type entry on
		/// every access, so callers get a fresh object each time rather than a shared one.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CostCenterNumberType]); } }
		
		/// <summary>
		/// Passes the node to the base constructor and then calls instantiateMembers; the wrapper
		/// works on init directly, so changes through Value show up in the node's document.
		/// </summary>
		public CostCenterNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// The body is empty, so construction does nothing beyond what the base constructor does
		/// with init.
		/// </summary>
		private void instantiateMembers()
		{
		
		}


		/// <summary>
		/// Reads and writes the node's content as text; there is no local field, so every get
		/// reflects the node's current state.
		/// </summary>
		public string Value 
		{
		  get 
		  {
			// Looks up the member entry on each call instead of caching it, so the result depends
			// on the binder table at the moment of the call.
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
			// Writes through the same member entry the getter reads, so a value set here is what
			// the next get returns as text.
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		
		
		/// <summary>
		/// Adapts an IEnumerator over XML nodes so that each step yields a CostCenterNumberType
		/// instead of the raw node.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			/// <summary>
			/// Builds a new wrapper on every read of Current, so reading it twice gives two
			/// distinct objects over the same node; an item that is not an XmlNode makes the cast
			/// throw InvalidCastException.
			/// </summary>
			public override object Current { get { return new CostCenterNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	/// <summary>
	/// Holds only the simple type metadata for cost center numbers; unlike CostCenterNumberType it
	/// has no Value accessor or Enumerator.
	/// </summary>
	public class CostCenterNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a SimpleType rather than a ComplexType, built anew on each access from the
		/// binder's type table.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CostCenterNumberType2]); } }
		
		/// <summary>
		/// Construction stores nothing of its own; instantiateMembers below is empty.
		/// </summary>
		public CostCenterNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		
		
		
	}

	/// <summary>
	/// Same shape as CostCenterNumberType, but bound to the ledger account number entries in the
	/// binder tables.
	/// </summary>
	public class LedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_LedgerAccountNumberType]); } }
		
		public LedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		/// <summary>
		/// Text accessor for the ledger account number; get and set both resolve the member entry
		/// first, then act on Node.
		/// </summary>
		public string Value 
		{
		  get 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		
		
		/// <summary>
		/// Yields a new LedgerAccountNumberType for each node the inner enumerator produces.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current { get { return new LedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	/// <summary>
	/// Metadata-only counterpart of LedgerAccountNumberType, exposing a SimpleType through
	/// StaticInfo.
	/// </summary>
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]); } }
		
		public LedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		
		
		
	}

	/// <summary>
	/// String wrapper for a sub-ledger account number node, bound to its own type and member
	/// indexes in the binder.
	/// </summary>
	public class SubLedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]); } }
		
		public SubLedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		/// <summary>
		/// Reads the content with CastToString and writes it with SetValue, both keyed by the same
		/// member entry.
		/// </summary>
		public string Value 
		{
		  get 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		
		
		/// <summary>
		/// Each Current read casts the inner item to XmlNode and wraps it in a new
		/// SubLedgerAccountNumberType.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current { get { return new SubLedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	/// <summary>
	/// Carries only the simple type description for sub-ledger account numbers.
	/// </summary>
	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]); } }
		
		public SubLedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		
		
		
	}

	/// <summary>
	/// String wrapper for a warehouse number node; its Value goes straight to and from the node's
	/// content.
	/// </summary>
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_WarehouseNumberType]); } }
		
		public WarehouseNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		/// <summary>
		/// No conversion beyond string happens here, so any text the node holds comes back
		/// unchanged in form by this class.
		/// </summary>
		public string Value 
		{
		  get 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		
		
		/// <summary>
		/// Turns each XmlNode from the inner enumerator into a new WarehouseNumberType.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current { get { return new WarehouseNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	/// <summary>
	/// Metadata-only class for warehouse numbers; StaticInfo is its single public member.
	/// </summary>
	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_WarehouseNumberType2]); } }
		
		public WarehouseNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		
		
		
	}

	/// <summary>
	/// String wrapper for a company number node, keyed to the CompanyNumberType3 entries of the
	/// binder.
	/// </summary>
	public class CompanyNumberType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyNumberType3]); } }
		
		public CompanyNumberType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		/// <summary>
		/// Text accessor for the company number; the type and member indexes used here must match
		/// the binder's CompanyNumberType3 entries.
		/// </summary>
		public string Value 
		{
		  get 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		
		
		/// <summary>
		/// Wraps each enumerated node in a new CompanyNumberType3.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current { get { return new CompanyNumberType3((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	/// <summary>
	/// Holds the simple type metadata for company numbers and nothing else.
	/// </summary>
	public class CompanyNumberType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyNumberType4]); } }
		
		public CompanyNumberType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		
		
		
	}

	/// <summary>
	/// String wrapper for an order number node.
	/// </summary>
	public class OrderNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_OrderNumberType]); } }
		
		public OrderNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		/// <summary>
		/// Gets and sets the order number as text through the member entry resolved on each call.
		/// </summary>
		public string Value 
		{
		  get 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		
		
		/// <summary>
		/// Enumerator adapter that yields OrderNumberType wrappers.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current { get { return new OrderNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	/// <summary>
	/// Metadata-only counterpart of OrderNumberType.
	/// </summary>
	public class OrderNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_OrderNumberType2]); } }
		
		public OrderNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		
		
		
	}

	/// <summary>
	/// Wraps a unit price node and exposes its content as a decimal rather than as text.
	/// </summary>
	public class UnitPriceType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_UnitPriceType3]); } }
		
		public UnitPriceType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		/// <summary>
		/// Decimal accessor: the getter converts the node's text with CastToDecimal and the setter
		/// hands the decimal to SetValue, so conversion runs in both directions on every call.
		/// </summary>
		public decimal Value 
		{
		  get 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
			// Whether text that does not parse as a number throws or yields a default is decided
			// inside CastToDecimal, not here.
			return XmlTreeOperations.CastToDecimal(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
			// Uses the decimal overload of SetValue, so the text written to the node is produced
			// by the runtime rather than by this class.
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		
		
		/// <summary>
		/// Wraps each enumerated node in a new UnitPriceType3.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current { get { return new UnitPriceType3((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	/// <summary>
	/// Carries only the simple type metadata for unit prices.
	/// </summary>
	public class UnitPriceType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_UnitPriceType4]); } }
		
		public UnitPriceType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		
		
		
	}

	/// <summary>
	/// Decimal wrapper for a PUM quantity node, built the same way as UnitPriceType3.
	/// </summary>
	public class PUMQuantityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_PUMQuantityType]); } }
		
		public PUMQuantityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		/// <summary>
		/// Converts the node's text to decimal on get and writes the decimal back on set, each time
		/// through the PUMQuantityType member entry.
		/// </summary>
		public decimal Value 
		{
		  get 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
			return XmlTreeOperations.CastToDecimal(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		
		
		/// <summary>
		/// Yields a new PUMQuantityType for each node of the inner enumerator.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current { get { return new PUMQuantityType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	/// <summary>
	/// Metadata-only counterpart of PUMQuantityType.
	/// </summary>
	public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_PUMQuantityType2]); } }
		
		public PUMQuantityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		
		
		
	}

	/// <summary>
	/// Decimal wrapper for a CUM quantity node; it mirrors PUMQuantityType but uses its own binder
	/// indexes.
	/// </summary>
	public class CUMQuantityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CUMQuantityType]); } }
		
		public CUMQuantityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		/// <summary>
		/// Decimal accessor backed by CastToDecimal and SetValue on the CUMQuantityType member
		/// entry.
		/// </summary>
		public decimal Value 
		{
		  get 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
			return XmlTreeOperations.CastToDecimal(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		
		
		/// <summary>
		/// Wraps each enumerated node in a new CUMQuantityType.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current { get { return new CUMQuantityType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	/// <summary>
	/// Holds the simple type metadata for CUM quantities only.
	/// </summary>
	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CUMQuantityType2]); } }
		
		public CUMQuantityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		
		
		
	}

	/// <summary>
	/// String wrapper for a comments node.
	/// </summary>
	public class CommentsType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CommentsType3]); } }
		
		public CommentsType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		/// <summary>
		/// Reads and writes the comment text directly on Node through the CommentsType3 member
		/// entry.
		/// </summary>
		public string Value 
		{
		  get 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		
		
		/// <summary>
		/// Enumerator adapter that yields CommentsType3 wrappers.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current { get { return new CommentsType3((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	/// <summary>
	/// Metadata-only counterpart of CommentsType3.
	/// </summary>
	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_CommentsType4]); } }
		
		public CommentsType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}


		
		
		
	}

	/// <summary>
	/// Wraps an event type node and offers its content both as raw text and as a position in a
	/// fixed list of three allowed values.
	/// </summary>
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_EventTypeType]); } }
		
		public EventTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		
		}

		/// <summary>
		/// The three named members take the values 0, 1 and 2 in declaration order; Invalid is set
		/// apart at -1.
		/// </summary>
		public enum EnumValues
		{
			eDaily,
			eWeekly,
			eMonthly,
			Invalid = -1 // value used for untyped enumeration
		};

		/// <summary>
		/// Translates between the enum and the node's text by using the member's data type facets,
		/// offset by one: enum value n corresponds to facets[n + 1].
		/// </summary>
		public EventTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Reads the text, then asks GetEnumerationIndex for its position, passing the same
				// start of 1 and count of 3 that the setter uses; the int result is cast straight
				// to EnumValues.
				return (EventTypeType.EnumValues)TypeBase.GetEnumerationIndex( mi, XmlTreeOperations.CastToString(Node, mi), 1, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Accepts only 0 to 2 and writes the matching facet string, so eMonthly (2) writes
				// facets[3].stringValue; Invalid (-1) or any value cast outside the range throws
				// IndexOutOfRangeException and leaves the node unchanged.
				if ((int)value >= 0 && (int)value < 3) XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[(int)value + 1].stringValue );
				else throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw text access to the same content as EnumerationValue; this setter does no range
		/// check, so any string can be written, unlike through the enum setter.
		/// </summary>
		public string Value 
		{
		  get 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, mi);
		  }
		  set 
		  {
			Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
			XmlTreeOperations.SetValue( Node, mi, value );
		  }
		}
		/// <summary>
		/// Marks the node with an xsi:type attribute naming EventType, which lets the type be read
		/// from the instance document itself.
		/// </summary>
		public void SetXsiType()
		{
			// The attribute lives in the XML Schema instance namespace and its value is a
			// qualified name with an empty namespace.
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("EventType", "") );
		}
		
		/// <summary>
		/// Yields a new EventTypeType for each node of the inner enumerator, so the enum and
		/// SetXsiType members are available on every item.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current { get { return new EventTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
	}

	#endregion
}
