/*
 * Wraps XML DOM nodes in typed classes, so callers can read and write element text as a string, a
 * decimal or one of a fixed set of route codes without touching the DOM directly. Each class is
 * built from an existing XmlNode. It reaches its schema description through static indexes into
 * Transport_Document_TypeInfo.binder: the Types table backs StaticInfo and the Members table backs
 * each Value accessor. Most classes come as a pair. One half exposes a ComplexType, a Value
 * accessor and a nested Enumerator that turns a sequence of nodes into wrappers, while the other
 * half only exposes a SimpleType and a node constructor. Value reads and writes go to the node on
 * every call through XmlTreeOperations, so the wrapper never holds its own copy of the text.
 */
using System;
using System.Collections;
using Altova.Xml;
using Altova.Xml.Meta;
using Altova.Types;
using System.Xml;
using System.Xml.Schema;
using Altova.TypeInfo;

namespace XmlV2Class.Transport_Document
{
	/// <summary>
	/// Carries only a node and a SimpleType description; it offers no typed accessor of its own, so
	/// its text is reached through the base class or the node.
	/// </summary>
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// A new SimpleType is built around the binder entry at this type's index on every read, so
		/// two reads never return the same reference.
		/// </summary>
		public static SimpleType StaticInfo {
			get {
				return new SimpleType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]);
			}
		}
	
		/// <summary>
		/// The node passed in becomes the Node that later accessors act on; nothing here checks
		/// that the node actually has this schema type.
		/// </summary>
		public LedgerAccountNumberType2 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Gives string access to the text of a node of this type, with a ComplexType description and
	/// an Enumerator for wrapping node sequences.
	/// </summary>
	public class SubLedgerAccountNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a ComplexType rather than the SimpleType of its numbered partner, again built
		/// fresh on each read from the binder entry at this type's index.
		/// </summary>
		public static ComplexType StaticInfo {
			get {
				return new ComplexType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]);
			}
		}
	
		public SubLedgerAccountNumberType (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Both accessors look up the same member entry on every call and hand it to
		/// XmlTreeOperations with Node, so that entry decides how text is converted; a set replaces
		/// whatever the node held.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, memberInfo, value);
			}
		}
		/// <summary>
		/// Adapts an enumerator over XmlNode items so each item comes out as a
		/// SubLedgerAccountNumberType; everything except Current is inherited from EnumeratorBase.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base (inner)
			{
			}
			/// <summary>
			/// Each read wraps the inner item anew, so reading Current twice gives two distinct
			/// objects over one node; an item that is not an XmlNode makes the cast throw
			/// InvalidCastException.
			/// </summary>
			public override object Current {
				get {
					return new SubLedgerAccountNumberType ((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Like the other SimpleType-only classes, it can be constructed over a node but exposes no
	/// Value, so typed access goes through SubLedgerAccountNumberType.
	/// </summary>
	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static SimpleType StaticInfo {
			get {
				return new SimpleType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]);
			}
		}
	
		public SubLedgerAccountNumberType2 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String access to a node's text through the same member-lookup pattern, plus a ComplexType
	/// description and a wrapping Enumerator.
	/// </summary>
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public static ComplexType StaticInfo {
			get {
				return new ComplexType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_WarehouseNumberType]);
			}
		}
	
		public WarehouseNumberType (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The member index used in both accessors must stay the same, or a value written through
		/// set would not be what get reads back.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, memberInfo, value);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base (inner)
			{
			}
			public override object Current {
				get {
					// A fresh WarehouseNumberType is created per read of Current, so any state
					// kept on one wrapper is not seen through the next.
					return new WarehouseNumberType ((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	}

	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
		public static SimpleType StaticInfo {
			get {
				return new SimpleType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_WarehouseNumberType2]);
			}
		}
	
		public WarehouseNumberType2 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String access to a node's text, a ComplexType description and an Enumerator;
	/// CompanyNumberType4 is the SimpleType-only counterpart.
	/// </summary>
	public class CompanyNumberType3 : Altova.Xml.TypeBase
	{
		public static ComplexType StaticInfo {
			get {
				return new ComplexType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_CompanyNumberType3]);
			}
		}
	
		public CompanyNumberType3 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Reads and writes act directly on Node, so several wrappers over one node all see the
		/// latest value.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				XmlTreeOperations.SetValue (Node, memberInfo, value);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base (inner)
			{
			}
			public override object Current {
				get {
					return new CompanyNumberType3 ((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	}

	public class CompanyNumberType4 : Altova.Xml.TypeBase
	{
		public static SimpleType StaticInfo {
			get {
				return new SimpleType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_CompanyNumberType4]);
			}
		}
	
		public CompanyNumberType4 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String access to a node's text, with the same ComplexType and Enumerator shape as the other
	/// string-valued classes here.
	/// </summary>
	public class OrderNumberType : Altova.Xml.TypeBase
	{
		public static ComplexType StaticInfo {
			get {
				return new ComplexType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_OrderNumberType]);
			}
		}
	
		public OrderNumberType (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// No trimming or format check happens in this class; any string passed to set goes to
		/// XmlTreeOperations.SetValue as it is.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, memberInfo, value);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base (inner)
			{
			}
			public override object Current {
				get {
					return new OrderNumberType ((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	}

	public class OrderNumberType2 : Altova.Xml.TypeBase
	{
		public static SimpleType StaticInfo {
			get {
				return new SimpleType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_OrderNumberType2]);
			}
		}
	
		public OrderNumberType2 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Decimal access to a node's text, with a ComplexType description and an Enumerator;
	/// UnitPriceType4 is the SimpleType-only counterpart.
	/// </summary>
	public class UnitPriceType3 : Altova.Xml.TypeBase
	{
		public static ComplexType StaticInfo {
			get {
				return new ComplexType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_UnitPriceType3]);
			}
		}
	
		public UnitPriceType3 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Text is converted through CastToDecimal rather than CastToString. Decimal keeps base-ten
		/// digits, so a price such as 19.99 is held exactly, where a double would only approximate
		/// it.
		/// </summary>
		public decimal Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				return XmlTreeOperations.CastToDecimal (Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				XmlTreeOperations.SetValue (Node, memberInfo, value);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base (inner)
			{
			}
			public override object Current {
				get {
					return new UnitPriceType3 ((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	}

	public class UnitPriceType4 : Altova.Xml.TypeBase
	{
		public static SimpleType StaticInfo {
			get {
				return new SimpleType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_UnitPriceType4]);
			}
		}
	
		public UnitPriceType4 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Decimal access to a node's text, using the same pattern as UnitPriceType3 but with its own
	/// binder entries.
	/// </summary>
	public class PUMQuantityType : Altova.Xml.TypeBase
	{
		public static ComplexType StaticInfo {
			get {
				return new ComplexType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_PUMQuantityType]);
			}
		}
	
		public PUMQuantityType (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The setter passes the decimal itself, not a string, to SetValue, so its text form comes
		/// from that overload and the member entry.
		/// </summary>
		public decimal Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal (Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, memberInfo, value);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base (inner)
			{
			}
			public override object Current {
				get {
					return new PUMQuantityType ((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	}

	public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static SimpleType StaticInfo {
			get {
				return new SimpleType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_PUMQuantityType2]);
			}
		}
	
		public PUMQuantityType2 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Decimal access to a node's text, with a ComplexType description and an Enumerator over
	/// CUMQuantityType wrappers.
	/// </summary>
	public class CUMQuantityType : Altova.Xml.TypeBase
	{
		public static ComplexType StaticInfo {
			get {
				return new ComplexType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_CUMQuantityType]);
			}
		}
	
		public CUMQuantityType (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		public decimal Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal (Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, memberInfo, value);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base (inner)
			{
			}
			public override object Current {
				get {
					return new CUMQuantityType ((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	}

	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static SimpleType StaticInfo {
			get {
				return new SimpleType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_CUMQuantityType2]);
			}
		}
	
		public CUMQuantityType2 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String access to a node's text, with a ComplexType description and an Enumerator;
	/// CommentsType4 is the SimpleType-only counterpart.
	/// </summary>
	public class CommentsType3 : Altova.Xml.TypeBase
	{
		public static ComplexType StaticInfo {
			get {
				return new ComplexType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_CommentsType3]);
			}
		}
	
		public CommentsType3 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				XmlTreeOperations.SetValue (Node, memberInfo, value);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base (inner)
			{
			}
			public override object Current {
				get {
					return new CommentsType3 ((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	}

	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public static SimpleType StaticInfo {
			get {
				return new SimpleType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_CommentsType4]);
			}
		}
	
		public CommentsType4 (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Maps a node's text to a small enumeration backed by the member's facet list, and also allows
	/// raw string access and marking the node's xsi:type.
	/// </summary>
	public class RouteTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The numbers 0 to 5 serve as positions in the member's facet list, which both
		/// EnumerationValue accessors rely on, so reordering members changes which text is written;
		/// Invalid is -1, outside that range.
		/// </summary>
		public enum EnumValues
		{
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
			Invalid = -1
		};

		public static ComplexType StaticInfo {
			get {
				return new ComplexType (Transport_Document_TypeInfo.binder.Types [Transport_Document_TypeInfo._altova_ti_altova_RouteTypeType]);
			}
		}
	
		public RouteTypeType (System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}

		public RouteTypeType.EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// Reads the text as a string, asks GetEnumerationIndex for its position within the
				// bounds 0 and 6, and casts that number to the enum. For example, text equal to
				// the string at facets[3] is meant to come back as ePTP, the member the setter
				// writes from that same facet.
				return (RouteTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex (memberInfo, Altova.Xml.XmlTreeOperations.CastToString (Node, memberInfo), 0, 6);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				// Only 0 through 5 pass. For example, ePDTD (5) writes the string at facets[5],
				// while Invalid (-1) or a cast number such as 6 throws IndexOutOfRangeException
				// before the node is touched.
				if ((int)value >= 0 && (int)value < 6)
					XmlTreeOperations.SetValue (Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Unlike EnumerationValue, this setter writes any string without checking it against the
		/// six facets, so text outside that list can be stored here.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString (Node, memberInfo);
			}
			set {
				Altova.TypeInfo.MemberInfo memberInfo = Transport_Document_TypeInfo.binder.Members [Transport_Document_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				XmlTreeOperations.SetValue (Node, memberInfo, value);
			}
		}
		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the schema-instance namespace whose value is the
			// qualified name RouteType with an empty namespace, declaring the node's type in the
			// XML itself.
			XmlTreeOperations.SetAttribute (Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RouteType", ""));
		}
		internal class Enumerator : EnumeratorBase
		{		
			public Enumerator (System.Collections.IEnumerator inner) : base (inner)
			{
			}
			public override object Current {
				get {
					// Each read of Current wraps the inner item as a new RouteTypeType, so
					// EnumerationValue and Value on it act on that item's node.
					return new RouteTypeType ((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	}
}
