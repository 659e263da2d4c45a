/*
 * Wraps XML nodes as typed objects, one class per schema type, each holding the XmlNode passed to
 * its constructor through the base class. The classes with Enumerator and Value are the complex
 * variants: Value reads and writes the node's text through a member descriptor that
 * Prepedimento_TypeInfo.binder.Members returns for a fixed index. The classes ending in 2 only
 * expose StaticInfo and keep no data of their own. Each nested Enumerator wraps a non-generic
 * enumerator and turns each current item into a new wrapper over that node. OrderTypeType and
 * OrderClassificationType also map the text to a small enum through the member's facets, and can
 * stamp an xsi:type attribute.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.TypeInfo;


namespace XmlV2Class.Prepedimento
{

	/// <summary>
	/// Complex wrapper around one node whose text content is read and written as a plain string
	/// through Value.
	/// </summary>
	public class CommentsType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType from the binder's type table on every read, so two reads give
		/// two distinct objects; "new" hides the base class member of the same name.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CommentsType]); }
		}
		/// <summary>
		/// The node is handed straight to the base class; nothing here checks it against the schema
		/// type.
		/// </summary>
		public CommentsType(System.Xml.XmlNode init)
			: base(init)
		{
			// instantiateMembers has an empty body here, so this call adds no state beyond what
			// the base constructor sets.
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Adapts an enumerator over XML nodes so each item comes back as a CommentsType.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				// A new wrapper is made on each read of Current, so two reads give separate
				// objects over the same node; an item that is not an XmlNode fails the cast with
				// InvalidCastException.
				get { return new CommentsType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#region Value accessors for unnamed enumeration and pattern types
		public string Value
		{
			get
			{
				// The member descriptor is looked up in the binder on every access rather than
				// cached; the getter and setter use the same index, so they address the same text.
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed]; 
				// Converts the node's content to a string according to the member's data type.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed]; 
				// Writes the string back into the node under the same member descriptor the getter
				// uses.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion

	}
	/// <summary>
	/// Simple-type counterpart of CommentsType: it exposes only StaticInfo, as a SimpleType, and
	/// has no Value or Enumerator.
	/// </summary>
	public class CommentsType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CommentsType2]); }
		}
		public CommentsType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same structure as CommentsType, bound to the RequisitionNumberType entries in the binder.
	/// </summary>
	public class RequisitionNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RequisitionNumberType]); }
		}
		public RequisitionNumberType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				get { return new RequisitionNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#region Value accessors for unnamed enumeration and pattern types
		public string Value
		{
			get
			{
				// Index is specific to this type; copying it from another class would read a
				// different member's text.
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed]; 
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion

	}
	/// <summary>
	/// Simple-type counterpart with only metadata access.
	/// </summary>
	public class RequisitionNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RequisitionNumberType2]); }
		}
		public RequisitionNumberType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same string-valued wrapper pattern, bound to the AreaType entries.
	/// </summary>
	public class AreaType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_AreaType]); }
		}
		public AreaType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				get { return new AreaType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#region Value accessors for unnamed enumeration and pattern types
		public string Value
		{
			get
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_AreaType_altova_unnamed]; 
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_AreaType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion

	}
	/// <summary>
	/// Simple-type counterpart of AreaType, exposing only StaticInfo.
	/// </summary>
	public class AreaType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_AreaType2]); }
		}
		public AreaType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same string-valued wrapper pattern, bound to the SpotBuyCauseType entries.
	/// </summary>
	public class SpotBuyCauseType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SpotBuyCauseType]); }
		}
		public SpotBuyCauseType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				get { return new SpotBuyCauseType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#region Value accessors for unnamed enumeration and pattern types
		public string Value
		{
			get
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed]; 
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion

	}
	/// <summary>
	/// Simple-type counterpart of SpotBuyCauseType, exposing only StaticInfo.
	/// </summary>
	public class SpotBuyCauseType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SpotBuyCauseType2]); }
		}
		public SpotBuyCauseType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Wrapper whose text can also be handled as a two-member enum, besides the raw string in
	/// Value.
	/// </summary>
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OrderTypeType]); }
		}
		public OrderTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		public void SetXsiType()
		{
			// Sets the "xsi:type" attribute in the XML Schema instance namespace to the qualified
			// name OrderType with an empty namespace, so the node names its type explicitly.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType", ""));
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Ordinals are used as facet indexes: eOPEN is 0 and eCLOSED is 1, while Invalid is -1 and
		/// lies outside the facet range.
		/// </summary>
		public enum EnumValues
		{
			eOPEN,
			eCLOSED,
			Invalid = -1
		};
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				get { return new OrderTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#region Value accessors for unnamed enumeration and pattern types
		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed]; 
				// The text is matched against the member's enumeration facets in the span 0 to 2,
				// which covers the two declared values; the result is cast straight to EnumValues,
				// so the integer returned becomes the enum value as is.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed]; 
				// Only 0 and 1 pass this check; Invalid or any other integer cast to EnumValues
				// throws IndexOutOfRangeException. For eCLOSED (1), the text written is
				// facets[1].stringValue, which relies on the facet order matching the enum order.
				if ((int)value >= (int)EnumValues.eOPEN && (int)value <= (int)EnumValues.eCLOSED)
				XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
				throw new IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Raw string access to the same member; this setter does no enum range check, so it can
		/// store text that EnumerationValue will not map to eOPEN or eCLOSED.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed]; 
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion

	}
	/// <summary>
	/// Same enum-backed pattern as OrderTypeType, with members eM and eS.
	/// </summary>
	public class OrderClassificationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OrderClassificationType]); }
		}
		public OrderClassificationType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		public void SetXsiType()
		{
			// Stamps xsi:type with the name OrderClassification and an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderClassification", ""));
		}

		private void instantiateMembers()
		{
		}
		/// <summary>
		/// eM is 0 and eS is 1, matching the facet indexes used by EnumerationValue; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eM,
			eS,
			Invalid = -1
		};
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				get { return new OrderClassificationType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#region Value accessors for unnamed enumeration and pattern types
		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed]; 
				// Same facet lookup as in OrderTypeType, over the span 0 to 2 for the two declared
				// values.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed]; 
				// For example, eS (1) writes facets[1].stringValue, while Invalid (-1) throws
				// IndexOutOfRangeException before anything is written.
				if ((int)value >= (int)EnumValues.eM && (int)value <= (int)EnumValues.eS)
				XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
				throw new IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// String view of the same text; setting it skips the enum check.
		/// </summary>
		public string Value
		{
			get
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed]; 
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion

	}

	/// <summary>
	/// Same string-valued wrapper pattern, bound to the CostCenterNumberType entries.
	/// </summary>
	public class CostCenterNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CostCenterNumberType]); }
		}
		public CostCenterNumberType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				get { return new CostCenterNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#region Value accessors for unnamed enumeration and pattern types
		public string Value
		{
			get
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed]; 
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion

	}
	/// <summary>
	/// Simple-type counterpart of CostCenterNumberType, exposing only StaticInfo.
	/// </summary>
	public class CostCenterNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CostCenterNumberType2]); }
		}
		public CostCenterNumberType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same string-valued wrapper pattern, bound to the LedgerAccountNumberType entries.
	/// </summary>
	public class LedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_LedgerAccountNumberType]); }
		}
		public LedgerAccountNumberType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current
			{
				// Each read of Current wraps the underlying node in a new LedgerAccountNumberType.
				get { return new LedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#region Value accessors for unnamed enumeration and pattern types
		public string Value
		{
			get
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed]; 
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion

	}
	/// <summary>
	/// Simple-type counterpart of LedgerAccountNumberType, exposing only StaticInfo.
	/// </summary>
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]); }
		}
		public LedgerAccountNumberType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

}
