/*
 * Wraps nodes of an XML document as typed objects for quotation item fields, each instance reading
 * and writing the node handed to its constructor through this.Node. Every class looks up its
 * schema type in Quotation_Item_TypeInfo.binder.Types by a fixed index for StaticInfo. Classes
 * with a Value accessor look up a member entry in binder.Members and pass it with the node to
 * XmlTreeOperations, which does the text conversion. Their nested Enumerator turns a sequence of
 * raw XmlNode items into wrappers of the same class. RouteTypeType, ChargeTypeType and
 * UsageTypeType add an enum view that maps enum positions to the schema's facet strings.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Quotation_Item
{
	// SubLedgerAccountNumberType2

	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the inherited StaticInfo. Each read builds a new SimpleType around the binder's
		/// Types entry, so callers get a fresh object every time and nothing is cached on the
		/// class.
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]);
			}
		}

		/// <summary>
		/// The node goes to TypeBase first and instantiateMembers runs after it, so any setup added
		/// there can already rely on this.Node.
		/// </summary>
		public SubLedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		/// <summary>
		/// The body is empty. Anything added here runs on every construction, including each read
		/// of an Enumerator's Current on the classes that have one.
		/// </summary>
		private void instantiateMembers()
		{

		}
	}


	// WarehouseNumberType

	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Unlike the simple-type classes, this returns a ComplexType wrapper, though it
				// reads the same binder.Types table by this class's own index.
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_WarehouseNumberType]);
			}
		}

		// Constructor
		public WarehouseNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}

		// Value accessor

		public string Value
		{
			get
			{
				// The getter and setter fetch the same binder.Members index on every access, so
				// reads and writes always target the same content of the node.
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				// The string comes back through XmlTreeOperations using the member's type
				// information rather than by reading the XmlNode text directly.
				return XmlTreeOperations.CastToString(this.Node, mi);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				// The write also goes through the member entry, so the stored text is produced by
				// XmlTreeOperations.SetValue and not copied raw into the node.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		/// <summary>
		/// Adapts an enumerator over XmlNode items so each item appears as a WarehouseNumberType.
		/// Movement over the sequence is left to EnumeratorBase.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			internal Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					// A new wrapper is built on every read of Current, so two reads of the same
					// position give different objects over one node. The cast throws
					// InvalidCastException if the inner item is not an XmlNode.
					return new WarehouseNumberType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}


	// WarehouseNumberType2

	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_WarehouseNumberType2]);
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


	// CompanyNumberType3

	public class CompanyNumberType3 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a fresh ComplexType over the binder entry at this class's type index on
				// each call.
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CompanyNumberType3]);
			}
		}

		// Constructor
		public CompanyNumberType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}

		// Value accessor

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				// The getter and setter share one member index, so a value written through Value
				// is the one read back here.
				return XmlTreeOperations.CastToString(this.Node, mi);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			internal Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					// Each read of Current wraps the inner node in a new CompanyNumberType3. A
					// non-XmlNode item fails at the cast.
					return new CompanyNumberType3((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}


	// CompanyNumberType4

	public class CompanyNumberType4 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Like the other simple-type classes here, this has only StaticInfo and no
				// accessor for the node's content.
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CompanyNumberType4]);
			}
		}

		public CompanyNumberType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
	}


	// OrderNumberType

	public class OrderNumberType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Looks up the OrderNumberType entry in binder.Types. A wrong index constant would
				// silently describe a different schema type.
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_OrderNumberType]);
			}
		}

		// Constructor
		public OrderNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}

		// Value accessor

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				// The content is returned as a string, with any conversion left to
				// XmlTreeOperations.CastToString and the member's type data.
				return XmlTreeOperations.CastToString(this.Node, mi);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			internal Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					// A new OrderNumberType is created per access, so holding a Current value
					// keeps only that one wrapper.
					return new OrderNumberType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}


	// OrderNumberType2

	public class OrderNumberType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Reads binder.Types at the OrderNumberType2 index and wraps the entry as a
				// SimpleType on each access.
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_OrderNumberType2]);
			}
		}

		public OrderNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
	}


	// UnitPriceType3

	public class UnitPriceType3 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Same lookup pattern as the other ComplexType wrappers, keyed by the
				// UnitPriceType3 type index.
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_UnitPriceType3]);
			}
		}

		// Constructor
		public UnitPriceType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}

		// Value accessor

		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				// Unlike the string-valued classes, this converts the content to decimal through
				// CastToDecimal, so the text must be readable as a decimal for the conversion to
				// succeed.
				return XmlTreeOperations.CastToDecimal(this.Node, mi);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				// This picks the SetValue overload that takes a decimal, so the text form written
				// to the node is produced by XmlTreeOperations and not by decimal.ToString here.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			internal Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					// Wraps each inner node as UnitPriceType3, giving typed decimal access to
					// every item in the sequence.
					return new UnitPriceType3((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}


	// UnitPriceType4

	public class UnitPriceType4 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Metadata only: the binder entry at the UnitPriceType4 index, wrapped afresh as a
				// SimpleType.
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_UnitPriceType4]);
			}
		}

		public UnitPriceType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
	}


	// PUMQuantityType

	public class PUMQuantityType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Builds the ComplexType view from binder.Types at the PUMQuantityType index on
				// each read.
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_PUMQuantityType]);
			}
		}

		// Constructor
		public PUMQuantityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}

		// Value accessor

		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				// The node content is read as a decimal via the shared member entry for this type.
				return XmlTreeOperations.CastToDecimal(this.Node, mi);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				// Writes the decimal back through the same member entry the getter uses, keeping
				// reads and writes symmetric.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			internal Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					// Each Current read yields a new PUMQuantityType over the inner node.
					return new PUMQuantityType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}


	// PUMQuantityType2

	public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// A SimpleType view over the PUMQuantityType2 binder entry, rebuilt on every
				// access.
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_PUMQuantityType2]);
			}
		}

		public PUMQuantityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
	}


	// CUMQuantityType

	public class CUMQuantityType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a ComplexType over the CUMQuantityType binder entry, created anew per
				// call.
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CUMQuantityType]);
			}
		}

		// Constructor
		public CUMQuantityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}

		// Value accessor

		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				// Decimal read through CastToDecimal, using the CUMQuantityType member index that
				// the setter also uses.
				return XmlTreeOperations.CastToDecimal(this.Node, mi);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			internal Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					// Produces a fresh CUMQuantityType for every read of Current. Items that are
					// not XmlNode make the cast throw.
					return new CUMQuantityType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}


	// CUMQuantityType2

	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Exposes only schema metadata for CUMQuantityType2 and no accessor for the node's
				// content.
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CUMQuantityType2]);
			}
		}

		public CUMQuantityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
	}


	// CommentsType3

	public class CommentsType3 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Fresh ComplexType over the CommentsType3 entry in binder.Types.
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CommentsType3]);
			}
		}

		// Constructor
		public CommentsType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}

		// Value accessor

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				// The comment text is returned as a string via the CommentsType3 member entry.
				return XmlTreeOperations.CastToString(this.Node, mi);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		internal new class Enumerator : EnumeratorBase
		{
			internal Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					// Wraps each inner node as CommentsType3, one new object per access.
					return new CommentsType3((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}


	// CommentsType4

	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Rebuilds a SimpleType view of the CommentsType4 binder entry on each read.
				return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_CommentsType4]);
			}
		}

		public CommentsType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}
	}


	// RouteTypeType

	public class RouteTypeType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// ComplexType view of the RouteTypeType entry, created on every access.
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_RouteTypeType]);
			}
		}

		// Constructor
		public RouteTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}


		/// <summary>
		/// The members take the values 0 to 5 in declaration order, and the setter uses that
		/// position to pick a facet. Reordering or inserting members changes which string gets
		/// written.
		/// </summary>
		public enum EnumValues
		{
			eDOOR_TO_DOOR,
			eDOOR_TO_PORT__O_,
			eDOOR_TO_PORT__D_,
			ePORT_TO_PORT,
			ePORT__O__TO_DOOR,
			ePORT__D__TO_DOOR,
			/// <summary>
			/// Invalid lies outside the range 0 to 5 that the setter accepts, so assigning it
			/// throws instead of writing anything.
			/// </summary>
			Invalid = -1
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// The node's string is matched against the enumeration facets. The arguments 1 and
				// 6 match the facet offset and member count that the setter uses, and the
				// resulting index is cast straight to EnumValues.
				return (EnumValues) TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 1, 6);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// Maps an enum position to facet 1 + position. For example, ePORT_TO_PORT is 3, so
				// facets[4].stringValue is written. Values below 0 or from 6 up throw
				// IndexOutOfRangeException.
				if (value >= 0 && value < (EnumValues)6) XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[1 + (int)(EnumValues)value].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// Returns the raw string, so content that matches no facet can still be read here
				// even when the enum view cannot name it.
				return XmlTreeOperations.CastToString(this.Node, mi);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// The string setter bypasses the enum range check, so any text can be stored this
				// way.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to the name RouteType with an
			// empty namespace, which is not the class name RouteTypeType.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RouteType", ""));
		}
	
		/// <summary>
		/// Turns each raw node of the inner sequence into a RouteTypeType, making the enum and
		/// string views available per item.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			internal Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					return new RouteTypeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}


	// ChargeTypeType

	public class ChargeTypeType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Fetches the ChargeTypeType entry from binder.Types and wraps it as a ComplexType
				// each time.
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ChargeTypeType]);
			}
		}

		// Constructor
		public ChargeTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}


		/// <summary>
		/// The 20 codes get positions 0 to 19 in declaration order, and each position selects facet
		/// 1 + position when written. Their order must match the schema's facet order.
		/// </summary>
		public enum EnumValues
		{
			eAIR,
			eBLK,
			eBBK,
			eLSE2,
			eULD,
			eLQD,
			eMAI,
			eOBC,
			eUNA,
			eOTH,
			eCHA,
			eFTL,
			eLTL,
			eFER,
			eCON,
			eCOM,
			eFCL,
			eLCL,
			eCLR,
			eFCR,
			/// <summary>
			/// Invalid falls outside the range 0 to 19, so assigning it through EnumerationValue
			/// throws IndexOutOfRangeException.
			/// </summary>
			Invalid = -1
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// Looks up the stored string among the 20 facets starting at offset 1, the same
				// offset and count the setter relies on.
				return (EnumValues) TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 1, 20);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// For example, eOTH has position 9, so facets[10].stringValue is written. Position
				// 20 or any negative value throws instead.
				if (value >= 0 && value < (EnumValues)20) XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[1 + (int)(EnumValues)value].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			// Marks the node with xsi:type set to the unqualified name ChargeType in the XML
			// Schema instance namespace.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ChargeType", ""));
		}
	
		internal new class Enumerator : EnumeratorBase
		{
			internal Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					// A new ChargeTypeType is built per Current read around the inner node.
					return new ChargeTypeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}


	// UsageTypeType

	public class UsageTypeType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// ComplexType view of the UsageTypeType binder entry, rebuilt on every call.
				return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_UsageTypeType]);
			}
		}

		// Constructor
		public UsageTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}



		private void instantiateMembers()
		{

		}


		/// <summary>
		/// Four codes at positions 0 to 3. A code added here also needs a matching facet, plus
		/// updating the literal 4 in both the getter and the setter.
		/// </summary>
		public enum EnumValues
		{
			eDISTANCE,
			eWEIGHT,
			eFULL_EQUIPMENT,
			eCHARTER,
			Invalid = -1
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				// The stored string is resolved against the four facets after offset 1, and the
				// result is cast to EnumValues.
				return (EnumValues) TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 1, 4);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				// For example, eCHARTER is 3, so facets[4].stringValue is written. Only positions
				// 0 to 3 pass the check.
				if (value >= 0 && value < (EnumValues)4) XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[1 + (int)(EnumValues)value].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}

			set
			{
				Altova.TypeInfo.MemberInfo mi = Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				// Stores the text as given, with no check against the four facet strings.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			// Sets xsi:type to the name UsageType with an empty namespace, using the XML Schema
			// instance namespace URI for the attribute.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("UsageType", ""));
		}
	
		internal new class Enumerator : EnumeratorBase
		{
			internal Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				get
				{
					// Each Current read wraps the inner node as a new UsageTypeType. A non-XmlNode
					// item makes the cast throw.
					return new UsageTypeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

	}


}
