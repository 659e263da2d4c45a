/*
 * Wraps nodes of an XML document as typed objects, one class per schema type, so callers can read
 * and write element text without handling raw XmlNode work themselves. Each wrapper hands its node
 * to Altova.Xml.TypeBase and reaches its schema metadata through
 * Logistic_Invoice_Item_TypeInfo.binder, indexing its Types and Members tables with constants of
 * that class. Classes whose StaticInfo is a ComplexType add a string Value accessor and a nested
 * Enumerator that turns a sequence of nodes into wrappers. OrderTypeType and
 * OrderClassificationType also map their text to a small enum through the member's facet list. The
 * companion classes ending in 2 expose only SimpleType metadata and the wrapped node.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;

namespace XmlV2Class.Logistic_Invoice_Item
{
	///<summary>Type CommentsType</summary>
	public class CommentsType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType descriptor on every read from the binder entry for this type;
		/// `new` hides the inherited StaticInfo, so which one a caller gets depends on the static
		/// type it calls through.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CommentsType]);
			}
		}

		/// <summary>
		/// Keeps the given node through the base constructor. instantiateMembers adds nothing
		/// afterwards, so a CommentsType is exactly its node plus the accessors below.
		/// </summary>
		public CommentsType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Text content of the wrapped node, read and written through the unnamed member
		/// descriptor. The descriptor is looked up again on each get and set rather than cached, so
		/// the binder must be usable whenever this property is touched.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				// CastToString interprets the node's content according to the member descriptor,
				// so the string returned follows that member's type information.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		/// <summary>
		/// Adapts an untyped IEnumerator over XML nodes so callers receive CommentsType wrappers
		/// instead of raw nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Each read of Current makes a new wrapper, so two reads at the same position
					// return distinct objects over one shared node. An element that is not an
					// XmlNode fails at this cast.
					return new CommentsType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	///<summary>Type CommentsType2</summary>
	public class CommentsType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Simple-type counterpart: returns a SimpleType descriptor, built anew per read, from the
		/// binder slot for CommentsType2.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CommentsType2]);
			}
		}

		/// <summary>
		/// Carries only the node and static metadata; it has no Value accessor, so reading or
		/// changing text goes through CommentsType.
		/// </summary>
		public CommentsType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		
		
	}

	///<summary>Type RequisitionNumberType</summary>
	public class RequisitionNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Same lookup as CommentsType.StaticInfo, but against the RequisitionNumberType slot of
		/// the binder.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_RequisitionNumberType]);
			}
		}

		public RequisitionNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Reads and writes the requisition text through its own unnamed member entry; the getter
		/// and setter must keep using the same index so both touch the same part of the node.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Wraps each node the enumerator yields; a fresh wrapper is made per read of
					// Current.
					return new RequisitionNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	///<summary>Type RequisitionNumberType2</summary>
	public class RequisitionNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType metadata for RequisitionNumberType2; nothing else here touches the
				// node.
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_RequisitionNumberType2]);
			}
		}

		public RequisitionNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		
		
	}

	///<summary>Type AreaType</summary>
	public class AreaType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// ComplexType metadata for AreaType, fetched from the binder on each access.
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_AreaType]);
			}
		}

		public AreaType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// String view of the area node. Setting it writes through SetValue with the AreaType
		/// member descriptor and does no validation of its own.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Converts the current raw node into an AreaType wrapper on each access.
					return new AreaType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	///<summary>Type AreaType2</summary>
	public class AreaType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType metadata for AreaType2, built fresh per call.
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_AreaType2]);
			}
		}

		public AreaType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		
		
	}

	///<summary>Type SpotBuyCauseType</summary>
	public class SpotBuyCauseType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// ComplexType metadata for SpotBuyCauseType from its binder slot.
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_SpotBuyCauseType]);
			}
		}

		public SpotBuyCauseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Text accessor over the spot-buy-cause node, using the unnamed member descriptor for both
		/// directions.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Yields a new SpotBuyCauseType per read, wrapping whichever node the inner
					// enumerator is on.
					return new SpotBuyCauseType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	///<summary>Type SpotBuyCauseType2</summary>
	public class SpotBuyCauseType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType metadata for SpotBuyCauseType2.
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_SpotBuyCauseType2]);
			}
		}

		public SpotBuyCauseType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		
		
	}

	///<summary>Type OrderTypeType</summary>
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType metadata for OrderTypeType; its unnamed member also carries the facets that
		/// EnumerationValue relies on.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_OrderTypeType]);
			}
		}

		public OrderTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Member numbers double as positions in the member's facet list, so eOPEN and eCLOSED must
		/// stay at 0 and 1 in the same order as those facets. Invalid gives a name to -1.
		/// </summary>
		public enum EnumValues
		{
			eOPEN = 0,
			eCLOSED = 1,
            Invalid = -1,
		}

		/// <summary>
		/// Maps node text to an enum value by asking GetEnumerationIndex for its position among
		/// facets 0 through 1 (the upper bound 2 is exclusive in the setter's matching check). The
		/// index is cast directly, so every index that call can return must match a member of
		/// EnumValues.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return (EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// Only 0 and 1 pass: for example eCLOSED (1) writes the string of facets[1], while
				// Invalid (-1) or any out-of-range cast value throws IndexOutOfRangeException. So
				// Invalid can come back from the getter but can never be written.
				if ((int) value >= 0 && (int) value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw text of the same member. Writing here skips the facet range check in
		/// EnumerationValue, so any string can be stored.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		/// <summary>
		/// Adds an xsi:type attribute in the XML Schema instance namespace naming the type
		/// OrderType with an empty namespace. This marks the node's type explicitly, which the enum
		/// accessors do not do.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("OrderType", ""));
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Each read of Current wraps the current node in a new OrderTypeType.
					return new OrderTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}//OrderTypeType

	///<summary>Type OrderClassificationType</summary>
	public class OrderClassificationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// ComplexType metadata for OrderClassificationType, whose unnamed member holds the
				// facets for eM and eS.
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_OrderClassificationType]);
			}
		}

		public OrderClassificationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// As with OrderTypeType, eM (0) and eS (1) must track the facet order; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eM = 0,
			eS = 1,
            Invalid = -1,
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// Finds the text's position among the first two facets and casts it to EnumValues;
				// the lookup depends on the binder's descriptor for this member.
				return (EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// Rejects anything outside 0..1, Invalid included, with IndexOutOfRangeException;
				// eS writes the string held in facets[1].
				if ((int) value >= 0 && (int) value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Unchecked string access to the classification text; values set here need not be one of
		/// the two facets.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		public void SetXsiType()
		{
			// Writes xsi:type naming OrderClassification with an empty namespace, in the
			// schema-instance namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("OrderClassification", ""));
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Creates an OrderClassificationType around each enumerated node.
					return new OrderClassificationType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}//OrderClassificationType

	///<summary>Type CostCenterNumberType</summary>
	public class CostCenterNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// ComplexType metadata for CostCenterNumberType, fetched from its binder slot on
				// every read.
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CostCenterNumberType]);
			}
		}

		public CostCenterNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Cost center text, read via CastToString and written via SetValue under the same member
		/// descriptor.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Wraps the inner enumerator's current node as a CostCenterNumberType.
					return new CostCenterNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	///<summary>Type CostCenterNumberType2</summary>
	public class CostCenterNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType metadata for CostCenterNumberType2.
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_CostCenterNumberType2]);
			}
		}

		public CostCenterNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		
		
	}

	///<summary>Type LedgerAccountNumberType</summary>
	public class LedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// ComplexType metadata for LedgerAccountNumberType.
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_LedgerAccountNumberType]);
			}
		}

		public LedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Ledger account text accessor; each call resolves the descriptor again from the binder.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Produces a new LedgerAccountNumberType for the current node on every read.
					return new LedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	///<summary>Type LedgerAccountNumberType2</summary>
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType metadata for LedgerAccountNumberType2.
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]);
			}
		}

		public LedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		
		
	}

	///<summary>Type SubLedgerAccountNumberType</summary>
	public class SubLedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// ComplexType metadata for SubLedgerAccountNumberType from its own binder slot.
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]);
			}
		}

		public SubLedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Sub-ledger account text, stored without any check in this class.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Wraps each enumerated node as a SubLedgerAccountNumberType.
					return new SubLedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	///<summary>Type SubLedgerAccountNumberType2</summary>
	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType metadata for SubLedgerAccountNumberType2.
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]);
			}
		}

		public SubLedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		
		
	}

	///<summary>Type WarehouseNumberType</summary>
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// ComplexType metadata for WarehouseNumberType.
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_WarehouseNumberType]);
			}
		}

		public WarehouseNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Warehouse number text; getter and setter share the WarehouseNumberType member index so
		/// they read and write the same content.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Each Current read wraps the underlying node in a new WarehouseNumberType.
					return new WarehouseNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	///<summary>Type WarehouseNumberType2</summary>
	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType metadata for WarehouseNumberType2, the last simple-type companion,
				// built on each access like the others.
				return new Altova.Xml.Meta.SimpleType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_WarehouseNumberType2]);
			}
		}

		public WarehouseNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		
		
	}


}
