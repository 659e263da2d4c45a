/*
 * Presents parts of a sales-order XML document as typed objects, each wrapping one System.Xml node
 * handed to its constructor. Every class reads its metadata from the static
 * Sales_Order_TypeInfo.binder tables, using a fixed index constant per type or member, so all
 * wrappers share that one lookup state. Most classes come in pairs: one exposes the node's text
 * through Value (as string or decimal) and has a nested Enumerator, while its partner exposes only
 * a SimpleType descriptor. Reads and writes go through XmlTreeOperations using the binder's member
 * entry. The two enumeration classes also map that text to and from enum members through the
 * entry's facet list.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
#pragma warning disable 1591

	namespace ComplexTypes
	{
	}

	namespace Collections
	{
	}

	namespace Attributes
	{
	}

	namespace ElementValues
	{
	}

	namespace Unions
	{
	}

	/// <summary>
	/// Wraps a node whose content is read and written as a string; it keeps no fields of its own,
	/// so all state lives in the wrapped node.
	/// </summary>
	public class CommentsType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType descriptor around the binder's type entry on every read, so
		/// repeated reads return different objects over the same entry; `new` hides the base
		/// member, so the compile-time type used in the call decides which descriptor is returned.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CommentsType3]);
			}
		}

		/// <summary>
		/// The base constructor receives the node first, so instantiateMembers runs on a wrapper
		/// that already has its node.
		/// </summary>
		public CommentsType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				// Fetches the member entry describing the node's own value, then converts the
				// node's content to a string using that entry.
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				// Writes through the same member entry the getter uses, so a string set here is
				// what the next get returns.
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		/// <summary>
		/// Adapts an enumerator over raw XML nodes into one that yields CommentsType3 wrappers, so
		/// callers can iterate typed items.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Creates a new wrapper on each access, so two reads of Current give distinct
					// objects over the same node; if the inner enumerator yields something other
					// than an XmlNode, the cast throws InvalidCastException.
					return new CommentsType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // CommentsType3

	/// <summary>
	/// Partner of CommentsType3 that offers only a SimpleType descriptor; it has no Value property
	/// and no Enumerator.
	/// </summary>
	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CommentsType4]);
			}
		}

		public CommentsType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // CommentsType4

	/// <summary>
	/// Holds a node whose text is one of three allowed facet strings, exposed both as raw text and
	/// as an enum index.
	/// </summary>
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_EventTypeType]);
			}
		}

		public EventTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Each member's integer value is used directly as a position in the member's facet list,
		/// so the order of these members must match the facet order.
		/// </summary>
		public enum EnumValues
		{
			eDAILY = 0,
			eWEEKLY = 1,
			eMONTHLY = 2,
			/// <summary>
			/// Invalid is -1, outside the range 0 to 2 that the setter accepts, so it can be read
			/// back but never written.
			/// </summary>
			Invalid = -1
		}

		public EventTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Reads the node's text and asks the base class for its facet index, with 0 and 3
				// bounding the search to the three facets. The resulting int is cast straight to
				// EnumValues.
				return (EnumValues) GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Only 0, 1 or 2 pass; for example, eMONTHLY (2) writes facets[2].stringValue.
				// Invalid (-1), or any out-of-range int cast to the enum, throws
				// IndexOutOfRangeException before the node is changed.
				if ((int) value >= 0 && (int) value < 3)
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Shares the member entry with EnumerationValue but writes the given text as is, with no
		/// facet check here; text that matches no facet can still be stored through this property.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		/// <summary>
		/// Sets the xsi:type attribute in the XML Schema instance namespace to EventType, with no
		/// namespace, so the element declares its own type.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("EventType", ""));
		}

		/// <summary>
		/// Wraps each node from the inner enumerator as an EventTypeType, so EnumerationValue and
		/// Value are available on every item.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new EventTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // EventTypeType

	/// <summary>
	/// Same pattern as EventTypeType, but with four allowed facet strings for log results.
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}

		public LogMessageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Values 0 to 3 are positions in the facet list; Invalid (-1) lies outside the range the
		/// setter accepts.
		/// </summary>
		public enum EnumValues
		{
			eERROR = 0,
			eOK = 1,
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			eXML_NOT_VALID = 3,
			Invalid = -1
		}

		public LogMessageType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// The bounds 0 and 4 cover all four facets, one more than EventTypeType, matching
				// the extra enum member.
				return (EnumValues) GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Accepts 0 to 3; for example, eXML_NOT_VALID (3) writes facets[3].stringValue,
				// while 4 or Invalid throws IndexOutOfRangeException and leaves the node
				// unchanged.
				if ((int) value >= 0 && (int) value < 4)
					Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw access to the same text that EnumerationValue interprets; a value written here is
		/// not checked against the four facets by this code.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		public void SetXsiType()
		{
			// Marks the element's type as LogMessage, with no namespace, in the XML Schema
			// instance xsi:type attribute.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Each item becomes a LogMessageType, so callers can read EnumerationValue on
					// it directly.
					return new LogMessageType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // LogMessageType

	/// <summary>
	/// Offers only a SimpleType descriptor for its binder entry; it has no value accessor or
	/// enumerator.
	/// </summary>
	public class FlexField1Type : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_FlexField1Type]);
			}
		}

		public FlexField1Type(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // FlexField1Type

	/// <summary>
	/// Another string-valued wrapper with the same layout as CommentsType3, but tied to its own
	/// binder type and member indexes.
	/// </summary>
	public class CommentsType5 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CommentsType5]);
			}
		}

		public CommentsType5(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				// Uses this class's own member constant, so its conversion rules come from its own
				// binder entry rather than from CommentsType3.
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CommentsType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CommentsType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Yields CommentsType5 wrappers over the enumerated nodes, building a new one
					// on each read of Current.
					return new CommentsType5((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // CommentsType5

	/// <summary>
	/// Descriptor-only partner of CommentsType5.
	/// </summary>
	public class CommentsType6 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CommentsType6]);
			}
		}

		public CommentsType6(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // CommentsType6

	/// <summary>
	/// String-valued wrapper whose content is read and written through its own binder member entry.
	/// </summary>
	public class RequisitionNumberType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RequisitionNumberType3]);
			}
		}

		public RequisitionNumberType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				// Converts the node's content to a string using this type's member entry.
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_RequisitionNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_RequisitionNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new RequisitionNumberType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // RequisitionNumberType3

	/// <summary>
	/// Descriptor-only partner of RequisitionNumberType3.
	/// </summary>
	public class RequisitionNumberType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RequisitionNumberType4]);
			}
		}

		public RequisitionNumberType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // RequisitionNumberType4

	/// <summary>
	/// String-valued wrapper; it follows the same get and set path through XmlTreeOperations as the
	/// other string types.
	/// </summary>
	public class AreaType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_AreaType3]);
			}
		}

		public AreaType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				// Writes the string through this type's member entry, so a later get returns it.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new AreaType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // AreaType3

	/// <summary>
	/// Descriptor-only partner of AreaType3.
	/// </summary>
	public class AreaType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_AreaType4]);
			}
		}

		public AreaType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // AreaType4

	/// <summary>
	/// String-valued wrapper using its own binder type and member indexes.
	/// </summary>
	public class CompanyNumberType7 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyNumberType7]);
			}
		}

		public CompanyNumberType7(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Each enumerated node becomes a new CompanyNumberType7.
					return new CompanyNumberType7((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // CompanyNumberType7

	/// <summary>
	/// Descriptor-only partner of CompanyNumberType7.
	/// </summary>
	public class CompanyNumberType8 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyNumberType8]);
			}
		}

		public CompanyNumberType8(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // CompanyNumberType8

	/// <summary>
	/// String-valued wrapper with a Value property and a typed Enumerator.
	/// </summary>
	public class OrderNumberType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_OrderNumberType3]);
			}
		}

		public OrderNumberType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
				// Stores the string on the wrapped node via this type's member entry.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new OrderNumberType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // OrderNumberType3

	/// <summary>
	/// Descriptor-only partner of OrderNumberType3.
	/// </summary>
	public class OrderNumberType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_OrderNumberType4]);
			}
		}

		public OrderNumberType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // OrderNumberType4

	/// <summary>
	/// Unlike the string wrappers, this exposes the node's content as a decimal, so numeric text
	/// round-trips without float rounding.
	/// </summary>
	public class UnitPriceType7 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_UnitPriceType7]);
			}
		}

		public UnitPriceType7(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
				// Converts the node's text to decimal using the member entry; text that cannot be
				// parsed as a number is handled by CastToDecimal, not here.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
				// Passes the decimal to SetValue, which formats it into the node according to the
				// member entry.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new UnitPriceType7((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // UnitPriceType7

	/// <summary>
	/// Descriptor-only partner of UnitPriceType7.
	/// </summary>
	public class UnitPriceType8 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_UnitPriceType8]);
			}
		}

		public UnitPriceType8(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // UnitPriceType8

	/// <summary>
	/// Decimal-valued wrapper with the same read and write path as UnitPriceType7, tied to its own
	/// binder entries.
	/// </summary>
	public class PUMQuantityType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_PUMQuantityType3]);
			}
		}

		public PUMQuantityType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_PUMQuantityType3_altova_unnamed];
				// Reads the node's content as a decimal through this type's member entry.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_PUMQuantityType3_altova_unnamed];
				// Writes the decimal back through the same entry the getter reads, keeping the get
				// and set results consistent.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new PUMQuantityType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // PUMQuantityType3

	/// <summary>
	/// Descriptor-only partner of PUMQuantityType3.
	/// </summary>
	public class PUMQuantityType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_PUMQuantityType4]);
			}
		}

		public PUMQuantityType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // PUMQuantityType4

	/// <summary>
	/// Decimal-valued wrapper following the PUMQuantityType3 layout, with its own type and member
	/// constants.
	/// </summary>
	public class CUMQuantityType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CUMQuantityType3]);
			}
		}

		public CUMQuantityType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CUMQuantityType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_CUMQuantityType3_altova_unnamed];
				// Writes the decimal through this type's member entry; a following get reads it
				// back as a decimal.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Each enumerated node becomes a new CUMQuantityType3, so its Value can be
					// read as a decimal.
					return new CUMQuantityType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


	} // CUMQuantityType3

	/// <summary>
	/// Descriptor-only partner of CUMQuantityType3; it exposes just a SimpleType built from the
	/// binder's entry.
	/// </summary>
	public class CUMQuantityType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CUMQuantityType4]);
			}
		}

		public CUMQuantityType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // CUMQuantityType4

#pragma warning restore 1591
}
