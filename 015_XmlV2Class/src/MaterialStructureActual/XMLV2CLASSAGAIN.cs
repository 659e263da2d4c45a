/*
 * Wraps XML nodes in typed objects: each class keeps the System.Xml.XmlNode handed to its
 * constructor through TypeBase and reads or writes that node's value with XmlTreeOperations. Each
 * read or write first looks up a MemberInfo or type entry in the shared
 * MaterialStructureActual_TypeInfo.binder tables, using a constant from that class. Six pairs
 * occur: a wrapper described by a ComplexType that has a Value property and a nested Enumerator,
 * and a companion described by a SimpleType that has neither. Four further classes add
 * EnumerationValue, which maps the node's text to an index in its data type's facet list, and
 * SetXsiType, which writes an xsi:type attribute. Every accessor repeats its binder lookup on each
 * call, so no wrapper caches metadata or values.
 */
#pragma warning disable 1591

namespace XmlV2Class.MaterialStructureActual
{
	using System;
	using System.Xml.Serialization;
	using System.Collections;
	using System.Xml.Schema;
	using Altova.Types;
	using Altova.Xml;

	/// <summary>
	/// Wraps a node whose value is exposed as a string through Value; the wrapper holds only the
	/// node, so several wrappers over one node all see the same data.
	/// </summary>
	public class CompanyNumberType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType on every get from the binder's Types entry; the new modifier
		/// hides the base StaticInfo, so the result depends on the static type the caller uses.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyNumberType4]);
			}
		} // StaticInfo


		/// <summary>
		/// The node goes to TypeBase and becomes this.Node, which every accessor below reads;
		/// instantiateMembers runs only after base construction and is empty here.
		/// </summary>
		public CompanyNumberType4(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		public string Value
		{
			get
			{
				// The MemberInfo chosen by the _unnamed constant is what tells XmlTreeOperations
				// how to read this node's value; it is fetched again on every get.
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyNumberType4_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyNumberType4_altova_unnamed];
				// Writes through the same MemberInfo as the getter, so a value set here is what
				// the next get reads back after string conversion.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		/// <summary>
		/// Adapts a non-generic IEnumerator over XmlNodes so that Current yields a wrapper; each
		/// read of Current creates a new CompanyNumberType4, and a non-XmlNode element makes the
		/// cast throw InvalidCastException.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base(inner) {} 
			public override object Current
			{
				get
				{
					return new CompanyNumberType4((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	} // CompanyNumberType4
	/// <summary>
	/// Companion type with SimpleType metadata only: it keeps the node but offers no Value accessor
	/// and no Enumerator, so reading or writing content has to go through CompanyNumberType4.
	/// </summary>
	public class CompanyNumberType5 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyNumberType5]);
			}
		} // StaticInfo


		public CompanyNumberType5(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	} // CompanyNumberType5
	/// <summary>
	/// Same shape as CompanyNumberType4: a string Value over the held node, with its own binder
	/// constants for type and member.
	/// </summary>
	public class OrderNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_OrderNumberType]);
			}
		} // StaticInfo


		public OrderNumberType(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Get and set both resolve the member through the OrderNumberType _unnamed constant;
		/// changing that constant changes which metadata drives the string conversion in both
		/// directions.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		/// <summary>
		/// Each Current is a new OrderNumberType around the inner enumerator's current node; the
		/// cast fails if the inner sequence holds anything other than XmlNode.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base(inner) {} 
			public override object Current
			{
				get
				{
					return new OrderNumberType((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	} // OrderNumberType
	/// <summary>
	/// SimpleType-described companion with no accessors; only StaticInfo and the held node are
	/// available.
	/// </summary>
	public class OrderNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_OrderNumberType2]);
			}
		} // StaticInfo


		public OrderNumberType2(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	} // OrderNumberType2
	/// <summary>
	/// Wraps a node whose value is exposed as a decimal; parsing and formatting are left to
	/// XmlTreeOperations.
	/// </summary>
	public class UnitPriceType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_UnitPriceType3]);
			}
		} // StaticInfo


		public UnitPriceType3(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// CastToDecimal turns the node's text into a decimal on every get, so text that does not
		/// convert fails at read time rather than when the wrapper is built.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				// The decimal overload of SetValue is chosen here, so the node gets the decimal
				// formatted as text by XmlTreeOperations, not by the caller.
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		/// <summary>
		/// Yields a new UnitPriceType3 for each inner node; repeated reads of Current give distinct
		/// wrappers over the same node.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base(inner) {} 
			public override object Current
			{
				get
				{
					return new UnitPriceType3((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	} // UnitPriceType3
	/// <summary>
	/// SimpleType-described companion with no Value; decimal access goes through UnitPriceType3.
	/// </summary>
	public class UnitPriceType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_UnitPriceType4]);
			}
		} // StaticInfo


		public UnitPriceType4(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	} // UnitPriceType4
	/// <summary>
	/// Same decimal-valued pattern as UnitPriceType3, bound to its own type and member constants.
	/// </summary>
	public class PUMQuantityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_PUMQuantityType]);
			}
		} // StaticInfo


		public PUMQuantityType(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Reads and writes decimal text through the PUMQuantityType member entry; both accessors
		/// repeat the binder lookup.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		/// <summary>
		/// Wraps each XmlNode from the inner enumerator in a new PUMQuantityType when Current is
		/// read.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base(inner) {} 
			public override object Current
			{
				get
				{
					return new PUMQuantityType((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	} // PUMQuantityType
	/// <summary>
	/// SimpleType-described companion that keeps the node but exposes no content accessor.
	/// </summary>
	public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_PUMQuantityType2]);
			}
		} // StaticInfo


		public PUMQuantityType2(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	} // PUMQuantityType2
	/// <summary>
	/// Decimal-valued wrapper like PUMQuantityType, with its own binder constants.
	/// </summary>
	public class CUMQuantityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CUMQuantityType]);
			}
		} // StaticInfo


		public CUMQuantityType(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Get converts the node text with CastToDecimal and set writes a decimal through SetValue,
		/// both through the CUMQuantityType member entry.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		/// <summary>
		/// Each Current produces a new CUMQuantityType around the inner node.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base(inner) {} 
			public override object Current
			{
				get
				{
					return new CUMQuantityType((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	} // CUMQuantityType
	/// <summary>
	/// SimpleType-described companion with no accessors beyond StaticInfo.
	/// </summary>
	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CUMQuantityType2]);
			}
		} // StaticInfo


		public CUMQuantityType2(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	} // CUMQuantityType2
	/// <summary>
	/// String-valued wrapper with the same layout as CompanyNumberType4, bound to its own
	/// constants.
	/// </summary>
	public class CommentsType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CommentsType3]);
			}
		} // StaticInfo


		public CommentsType3(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Plain string get and set through the CommentsType3 member entry; no length or content
		/// check is made here.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		/// <summary>
		/// Yields a new CommentsType3 for every inner node; a non-XmlNode element makes the cast
		/// throw.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base(inner) {} 
			public override object Current
			{
				get
				{
					return new CommentsType3((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	} // CommentsType3
	/// <summary>
	/// SimpleType-described companion with no Value or Enumerator.
	/// </summary>
	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CommentsType4]);
			}
		} // StaticInfo


		public CommentsType4(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	} // CommentsType4
	/// <summary>
	/// Wraps a node whose text is one of three enumerated values, reachable either as a typed enum
	/// through EnumerationValue or as raw text through Value.
	/// </summary>
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_EventTypeType]);
			}
		} // StaticInfo


		public EventTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Maps between the node's text and EnumValues by position in mi.DataType.facets, so the
		/// enum's declaration order has to match the facet order.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Passes the node's text and the index range 0 to 3 to GetEnumerationIndex and
				// casts the result; indexes 0, 1 and 2 become eDAILY, eWEEKLY and eMONTHLY, and a
				// result of -1 would become Invalid.
				return (EnumValues) TypeBase.GetEnumerationIndex( mi, XmlTreeOperations.CastToString( this.Node, mi), 0, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Only 0 to 2 pass: eMONTHLY is 2, so facets[2].stringValue is written; Invalid
				// (-1) or a cast value such as 3 throws IndexOutOfRangeException and leaves the
				// node unchanged.
				if ((int)value >= 0 && (int)value < 3)
					XmlTreeOperations.SetValue( this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Raw text access that skips the facet check, so a string outside the enumeration can be
		/// stored here and is then handed to GetEnumerationIndex on the next EnumerationValue read.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to the unqualified name
			// EventType, naming the schema type explicitly on the element.
			XmlTreeOperations.SetAttribute( this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("EventType", ""));
		}
		/// <summary>
		/// Member values 0 to 2 come from declaration order and are used directly as facet indexes;
		/// Invalid is pinned to -1 so it never collides with an index.
		/// </summary>
		public enum EnumValues
		{
			eDAILY,         // DAILY
			eWEEKLY,        // WEEKLY
			eMONTHLY,       // MONTHLY
			Invalid = -1
		};
		/// <summary>
		/// Each Current is a new EventTypeType over the inner node, giving access to both
		/// EnumerationValue and Value.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base(inner) {} 
			public override object Current
			{
				get
				{
					return new EventTypeType((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	} // EventTypeType
	/// <summary>
	/// Enumerated wrapper like EventTypeType, but its EnumValues covers four facets.
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		} // StaticInfo


		public LogMessageType(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// The range 0 to 4 lets indexes 0 to 3 map to eERROR, eOK,
				// eUSER_PASSWORD_NOT_AUTHORIZED and eXML_NOT_VALID in that order.
				return (EnumValues) TypeBase.GetEnumerationIndex( mi, XmlTreeOperations.CastToString( this.Node, mi), 0, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// eXML_NOT_VALID is 3, which passes the check 3 < 4 and writes
				// facets[3].stringValue; Invalid or any value of 4 or more throws before the node
				// is touched.
				if ((int)value >= 0 && (int)value < 4)
					XmlTreeOperations.SetValue( this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Raw text access with no facet check, as in EventTypeType.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		public void SetXsiType()
		{
			// Marks the element as the LogMessage type with an unqualified name in the xsi:type
			// attribute.
			XmlTreeOperations.SetAttribute( this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
		}
		/// <summary>
		/// Four members numbered 0 to 3 by order, matched by index to the facets; inserting a
		/// member would shift every following mapping.
		/// </summary>
		public enum EnumValues
		{
			eERROR,         // ERROR
			eOK,            // OK
			eUSER_PASSWORD_NOT_AUTHORIZED, // USER_PASSWORD_NOT_AUTHORIZED
			eXML_NOT_VALID, // XML_NOT_VALID
			Invalid = -1
		};
		/// <summary>
		/// Wraps each inner node in a new LogMessageType.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base(inner) {} 
			public override object Current
			{
				get
				{
					return new LogMessageType((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	} // LogMessageType
	/// <summary>
	/// Enumerated wrapper over six facets, otherwise laid out like EventTypeType.
	/// </summary>
	public class ServiceTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ServiceTypeType]);
			}
		} // StaticInfo


		public ServiceTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// With range 0 to 6, indexes 0 to 5 map to eTRANSPORT through eOTHER in
				// declaration order.
				return (EnumValues) TypeBase.GetEnumerationIndex( mi, XmlTreeOperations.CastToString( this.Node, mi), 0, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// eOTHER is 5 here and passes 5 < 6; the check bound and the GetEnumerationIndex
				// bound are both 6, and both must be changed together with the enum.
				if ((int)value >= 0 && (int)value < 6)
					XmlTreeOperations.SetValue( this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Raw text get and set without validation against the six facets.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		public void SetXsiType()
		{
			// Writes xsi:type with the unqualified name ServiceType.
			XmlTreeOperations.SetAttribute( this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceType", ""));
		}
		/// <summary>
		/// Six members numbered 0 to 5, used directly as facet indexes by both EnumerationValue
		/// accessors.
		/// </summary>
		public enum EnumValues
		{
			eTRANSPORT,     // TRANSPORT
			eCUSTOMS,       // CUSTOMS
			eSTORAGE,       // STORAGE
			eINSURANCE,     // INSURANCE
			eFINANCIAL,     // FINANCIAL
			eOTHER,         // OTHER
			Invalid = -1
		};
		/// <summary>
		/// Each Current is a new ServiceTypeType around the inner node.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base(inner) {} 
			public override object Current
			{
				get
				{
					return new ServiceTypeType((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	} // ServiceTypeType
	/// <summary>
	/// Enumerated wrapper over three facets with its own nested EnumValues.
	/// </summary>
	public class ServiceClassificationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ServiceClassificationType]);
			}
		} // StaticInfo


		public ServiceClassificationType(System.Xml.XmlNode init)
			: base(init)
		{
			this.instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// Indexes 0 to 2 map to eTAXES, eFEES and eOTHER; this eOTHER is 2, distinct from
				// ServiceTypeType.EnumValues.eOTHER, which is 5, because each enum is nested in
				// its own class.
				return (EnumValues) TypeBase.GetEnumerationIndex( mi, XmlTreeOperations.CastToString( this.Node, mi), 0, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// Accepts only 0 to 2 and writes the facet string at that index; anything else
				// throws IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 3)
					XmlTreeOperations.SetValue( this.Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Raw text access that bypasses the three-value check.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		public void SetXsiType()
		{
			// Writes xsi:type with the unqualified name ServiceClassification.
			XmlTreeOperations.SetAttribute( this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceClassification", ""));
		}
		public enum EnumValues
		{
			eTAXES,         // TAXES
			eFEES,          // FEES
			eOTHER,         // OTHER
			Invalid = -1
		};
		/// <summary>
		/// Yields a new ServiceClassificationType for each inner XmlNode.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base(inner) {} 
			public override object Current
			{
				get
				{
					return new ServiceClassificationType((System.Xml.XmlNode) this.InnerCurrent);
				}
			}
		}
	} // ServiceClassificationType
} // XmlV2Class.MaterialStructureActual
#pragma warning restore 1591
