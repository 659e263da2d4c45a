/*
 * Exposes XML nodes of an inventory-adjustment document as typed wrapper objects on top of the
 * Altova binding runtime. Each class wraps one XmlNode passed to its constructor and resolves its
 * schema metadata through index constants into the shared InventoryAdjustment_TypeInfo.binder
 * tables. Field classes come in pairs: one exposes the node's text through a Value property (as a
 * string or a decimal), and its numbered counterpart carries only type metadata. Every Value read
 * or write first looks up the member entry in binder.Members and then passes it with the node to
 * XmlTreeOperations. The two enumeration classes also map their text to and from enum values by
 * facet position and can stamp an xsi:type attribute on the node.
 */
namespace XmlV2Class.InventoryAdjustment
{
#pragma warning disable 1591

	/// <summary>
	/// Wraps a node whose text content is read and written as a string through Value.
	/// </summary>
	public class SubLedgerAccountNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo. Each read builds a new ComplexType around the binder's type
		/// entry for this class, so callers get a fresh object every time, not a cached one.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]);
			}
		}
		
		#region Constructors
		/// <summary>
		/// The node passed here is the one that every later Value call reads or writes.
		/// </summary>
		public SubLedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Has no members to set up for a text-only type. The constructor still calls it after base
		/// construction.
		/// </summary>
		void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Simple Content
		/// <summary>
		/// Reads and writes the node's unnamed simple content, not a child element or an attribute.
		/// </summary>
		public string Value
		{
			get
			{
				// The member entry is looked up again on every get and set, so Value holds no
				// state of its own. The node is the only store of the value.
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, myMemberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				// Writes the string through the same member entry the getter uses, so a value that
				// is written and then read goes through matching metadata.
				Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, value);
			}
		}
		#endregion // Simple Content

		#region Enumerator

		/// <summary>
		/// Adapts a plain enumerator over XmlNode objects into one that yields typed wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Each read of Current builds a new wrapper, so two reads for the same
					// position give two distinct objects over the same node. An item that is not
					// an XmlNode fails the cast with InvalidCastException.
					return new SubLedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		#endregion Enumerator

	}

	/// <summary>
	/// Simple-type counterpart of SubLedgerAccountNumberType. It exposes metadata only and has no
	/// Value accessor.
	/// </summary>
	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Returns a SimpleType rather than a ComplexType, which separates this class from
				// its Value-bearing partner.
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]);
			}
		}
		
		#region Constructors
		public SubLedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors
	}

	/// <summary>
	/// String-valued wrapper. Its get and set follow the same lookup-then-convert path as
	/// SubLedgerAccountNumberType, using its own type and member indices.
	/// </summary>
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_WarehouseNumberType]);
			}
		}
		
		#region Constructors
		public WarehouseNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Simple Content
		/// <summary>
		/// The text is read through CastToString and written through SetValue, both using the
		/// WarehouseNumberType member entry.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, myMemberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, value);
			}
		}
		#endregion // Simple Content

		#region Enumerator

		/// <summary>
		/// Yields a new WarehouseNumberType for each underlying node when Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new WarehouseNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		#endregion Enumerator

	}

	/// <summary>
	/// Metadata-only partner of WarehouseNumberType, built on a SimpleType descriptor.
	/// </summary>
	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_WarehouseNumberType2]);
			}
		}
		
		#region Constructors
		public WarehouseNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors
	}

	/// <summary>
	/// String-valued wrapper tied to the binder's CompanyNumberType5 entries. The numeric suffix is
	/// part of the name and carries no meaning in this code.
	/// </summary>
	public class CompanyNumberType5 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyNumberType5]);
			}
		}
		
		#region Constructors
		public CompanyNumberType5(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Simple Content
		/// <summary>
		/// Converts with the CompanyNumberType5 member entry in both directions, so the two
		/// accessors stay consistent.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyNumberType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, myMemberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyNumberType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, value);
			}
		}
		#endregion // Simple Content

		#region Enumerator

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new CompanyNumberType5((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		#endregion Enumerator

	}

	/// <summary>
	/// Metadata-only partner of CompanyNumberType5. It has no Value property and no Enumerator.
	/// </summary>
	public class CompanyNumberType6 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyNumberType6]);
			}
		}
		
		#region Constructors
		public CompanyNumberType6(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors
	}

	/// <summary>
	/// String-valued wrapper whose Value maps to the OrderNumberType member entry.
	/// </summary>
	public class OrderNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_OrderNumberType]);
			}
		}
		
		#region Constructors
		public OrderNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Simple Content
		/// <summary>
		/// Each access re-resolves the member entry, and the XmlNode holds the value.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, myMemberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, value);
			}
		}
		#endregion // Simple Content

		#region Enumerator

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new OrderNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		#endregion Enumerator

	}

	/// <summary>
	/// Metadata-only partner of OrderNumberType, exposing just a SimpleType.
	/// </summary>
	public class OrderNumberType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_OrderNumberType2]);
			}
		}
		
		#region Constructors
		public OrderNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors
	}

	/// <summary>
	/// Wrapper whose text content is read and written as a decimal instead of a string.
	/// </summary>
	public class UnitPriceType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_UnitPriceType3]);
			}
		}
		
		#region Constructors
		public UnitPriceType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Simple Content
		/// <summary>
		/// The getter parses the node text with CastToDecimal, and the setter passes a decimal to
		/// SetValue, which handles turning it back into text.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
					// How text that cannot be parsed as a decimal is handled is up to
					// CastToDecimal. This property adds no check of its own.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, myMemberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, value);
			}
		}
		#endregion // Simple Content

		#region Enumerator

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new UnitPriceType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		#endregion Enumerator

	}

	/// <summary>
	/// Metadata-only partner of UnitPriceType3.
	/// </summary>
	public class UnitPriceType4 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_UnitPriceType4]);
			}
		}
		
		#region Constructors
		public UnitPriceType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors
	}

	/// <summary>
	/// Decimal-valued wrapper built the same way as UnitPriceType3, but bound to the
	/// PUMQuantityType entries.
	/// </summary>
	public class PUMQuantityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_PUMQuantityType]);
			}
		}
		
		#region Constructors
		public PUMQuantityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Simple Content
		/// <summary>
		/// The quantity is parsed from and written to the node's text through the PUMQuantityType
		/// member entry on every access.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, myMemberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, value);
			}
		}
		#endregion // Simple Content

		#region Enumerator

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new PUMQuantityType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		#endregion Enumerator

	}

	/// <summary>
	/// Metadata-only partner of PUMQuantityType.
	/// </summary>
	public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_PUMQuantityType2]);
			}
		}
		
		#region Constructors
		public PUMQuantityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors
	}

	/// <summary>
	/// Decimal-valued wrapper bound to the CUMQuantityType entries. It matches PUMQuantityType
	/// apart from its indices.
	/// </summary>
	public class CUMQuantityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CUMQuantityType]);
			}
		}
		
		#region Constructors
		public CUMQuantityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Simple Content
		/// <summary>
		/// Reads and writes through CastToDecimal and SetValue with the CUMQuantityType member
		/// entry.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, myMemberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, value);
			}
		}
		#endregion // Simple Content

		#region Enumerator

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new CUMQuantityType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		#endregion Enumerator

	}

	/// <summary>
	/// Metadata-only partner of CUMQuantityType.
	/// </summary>
	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CUMQuantityType2]);
			}
		}
		
		#region Constructors
		public CUMQuantityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors
	}

	/// <summary>
	/// String-valued wrapper that exposes the node's free text through Value.
	/// </summary>
	public class CommentsType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CommentsType3]);
			}
		}
		
		#region Constructors
		public CommentsType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Simple Content
		/// <summary>
		/// Returns the text exactly as CastToString produces it from the CommentsType3 member
		/// entry.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, myMemberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, value);
			}
		}
		#endregion // Simple Content

		#region Enumerator

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new CommentsType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		
		#endregion Enumerator

	}

	/// <summary>
	/// Metadata-only partner of CommentsType3.
	/// </summary>
	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CommentsType4]);
			}
		}
		
		#region Constructors
		public CommentsType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors
	}

	/// <summary>
	/// Wraps a node whose text is limited to three enumerated strings. It can be read as raw text
	/// or as an EnumValues member.
	/// </summary>
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_EventTypeType]);
			}
		}
		
		#region Constructors
		public EventTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Simple Content
		/// <summary>
		/// Maps between the node text and EnumValues by position in the member's facet list. It
		/// relies on facet order matching the enum numbering, with 0, 1 and 2 for DAILY, WEEKLY and
		/// MONTHLY.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Passes the current text with a facet start of 0 and a count of 3 to
				// GetEnumerationIndex, and casts the resulting index straight to EnumValues.
				return (EnumValues) GetEnumerationIndex(myMemberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, myMemberInfo), 0, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Worked example: assigning eWEEKLY gives 1, which passes 1 >= 0 and 1 < 3, so
				// facets[1].stringValue is written. Assigning Invalid (-1) or a cast value of 3
				// throws IndexOutOfRangeException and leaves the node unchanged.
				if (value >= 0 && (int)value < 3) 
					Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, myMemberInfo.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw access to the same text as EnumerationValue. Writing here does not check the value
		/// against the three facets.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, myMemberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, value);
			}
		}
		#endregion // Simple Content

		#region Xsi type
		/// <summary>
		/// Marks the node with an xsi:type attribute in the XML Schema instance namespace so a
		/// reader can tell which schema type applies.
		/// </summary>
		public void SetXsiType()
		{
			// The qualified name is EventType with an empty namespace, so the attribute names an
			// unqualified type.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("EventType", ""));
		}
		#endregion // Xsi type

		#region Enumerator

		/// <summary>
		/// Yields a new EventTypeType for each underlying node when Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new EventTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// The numeric values double as facet indices in EnumerationValue. Reordering or
		/// renumbering members would change which string gets written.
		/// </summary>
		public enum EnumValues
		{
			
			/// <summary>
			///  DAILY
			/// </summary>
			eDAILY = 0,
			
			/// <summary>
			///  WEEKLY
			/// </summary>
			eWEEKLY = 1,
			
			/// <summary>
			///  MONTHLY
			/// </summary>
			eMONTHLY = 2,
			
			/// <summary>
			///  internal value indicating a wrong transformation (used for return values) 
			/// </summary>
			Invalid = -1
		};

		#endregion Enumerator

	}

	/// <summary>
	/// Wraps a node whose text is one of four enumerated status strings. It offers the same
	/// raw-string and enum views as EventTypeType.
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}
		
		#region Constructors
		public LogMessageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Simple Content
		/// <summary>
		/// Works the same way as EventTypeType.EnumerationValue, but over four facets, indices 0 to
		/// 3.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Asks GetEnumerationIndex to match the current text within facets 0 through 3 and
				// casts the returned index to EnumValues.
				return (EnumValues) GetEnumerationIndex(myMemberInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, myMemberInfo), 0, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Worked example: eXML_NOT_VALID is 3, which is below 4, so facets[3].stringValue
				// is written. Assigning a cast value of 4 or Invalid throws
				// IndexOutOfRangeException before the node is touched.
				if (value >= 0 && (int)value < 4) 
					Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, myMemberInfo.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw text access that skips the enumeration range check used by EnumerationValue.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, myMemberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo myMemberInfo = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, myMemberInfo, value);
			}
		}
		#endregion // Simple Content

		#region Xsi type
		/// <summary>
		/// Stamps the node with xsi:type set to the unqualified name LogMessage, using the same
		/// attribute form as EventTypeType.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
		}
		#endregion // Xsi type

		#region Enumerator

		/// <summary>
		/// Yields a new LogMessageType for each underlying node when Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new LogMessageType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Numbering must stay in step with the facet order, because the setter writes
		/// facets[(int)value].
		/// </summary>
		public enum EnumValues
		{
			
			/// <summary>
			///  ERROR
			/// </summary>
			eERROR = 0,
			
			/// <summary>
			///  OK
			/// </summary>
			eOK = 1,
			
			/// <summary>
			///  USER_PASSWORD_NOT_AUTHORIZED
			/// </summary>
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			
			/// <summary>
			///  XML_NOT_VALID
			/// </summary>
			eXML_NOT_VALID = 3,
			
			/// <summary>
			///  internal value indicating a wrong transformation (used for return values) 
			/// </summary>
			Invalid = -1
		};

		#endregion Enumerator

	}

#pragma warning restore 1591
}
