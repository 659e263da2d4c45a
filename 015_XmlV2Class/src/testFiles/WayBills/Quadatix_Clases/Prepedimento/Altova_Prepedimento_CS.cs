/*
 * Wraps nodes of a Prepedimento XML tree in typed classes that read and write each node's text
 * through metadata held in Prepedimento_TypeInfo.binder. Every class passes its node to the
 * TypeBase constructor and builds StaticInfo from its own entry in the binder's type table. The
 * ComplexType classes also expose a Value property that looks up an unnamed member in the binder
 * and converts text through XmlTreeOperations, plus a nested Enumerator that wraps each node of an
 * inner sequence. The classes with a numeric suffix expose only a SimpleType StaticInfo.
 * RouteTypeType adds a mapping between the node's text and a fixed list of enumerated values, and
 * a method that stamps an explicit xsi:type.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Prepedimento
{
	#region SubLedgerAccountNumberType
	/// <summary>
	/// Complex-type wrapper whose text content is read and written as a string through the unnamed
	/// member registered for this type in the binder.
	/// </summary>
	public class SubLedgerAccountNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType object on every get from the binder's type table. The "new"
		/// modifier hides the base StaticInfo, so code holding the object as a TypeBase gets the
		/// base property, not this one.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType]);
			}
		}
	
		/// <summary>
		/// The node passed in is the one every Value read and write works on; this code does not
		/// copy it. instantiateMembers runs only after the base constructor has taken the node.
		/// </summary>
		public SubLedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		/// <summary>
		/// Empty, since this type declares no child elements or attributes that need wrapper
		/// objects.
		/// </summary>
		private void instantiateMembers()
		{
		}
	
		public string Value
		{
			get
			{
				// The member metadata is looked up again on every access instead of being cached,
				// so each get and set depends on the binder already being populated.
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed
	];
				// Converts the node's content into a string, guided by the member's metadata.
				return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SubLedgerAccountNumberType_altova_unnamed];
				// Uses the same member entry as the getter, so a value written here reads back
				// through the same metadata.
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
	
		/// <summary>
		/// Turns each item of the inner enumerator into a new SubLedgerAccountNumberType. Each item
		/// must be an XmlNode, or the cast in Current throws an InvalidCastException.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new SubLedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion SubLedgerAccountNumberType
	
	#region SubLedgerAccountNumberType2
	/// <summary>
	/// Simple-type counterpart that only supplies SimpleType metadata from the binder. It has no
	/// Value property and no Enumerator.
	/// </summary>
	public class SubLedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SubLedgerAccountNumberType2]);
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
	#endregion SubLedgerAccountNumberType2
	
	#region WarehouseNumberType
	/// <summary>
	/// Same pattern as SubLedgerAccountNumberType: a string Value bound to this type's unnamed
	/// member, plus an enumerator over wrapped nodes.
	/// </summary>
	public class WarehouseNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_WarehouseNumberType]);
			}
		}
	
		public WarehouseNumberType(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed
	];
				return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
	
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new WarehouseNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion WarehouseNumberType
	
	#region WarehouseNumberType2
	/// <summary>
	/// Metadata-only simple type, like the other suffixed classes.
	/// </summary>
	public class WarehouseNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_WarehouseNumberType2]);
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
	#endregion WarehouseNumberType2
	
	#region CompanyNumberType5
	/// <summary>
	/// String-valued complex wrapper that follows the same get and set path through its own binder
	/// member entry.
	/// </summary>
	public class CompanyNumberType5 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyNumberType5]);
			}
		}
	
		public CompanyNumberType5(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyNumberType5_altova_unnamed
	];
				return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyNumberType5_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
	
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new CompanyNumberType5((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion CompanyNumberType5
	
	#region CompanyNumberType6
	public class CompanyNumberType6 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyNumberType6]);
			}
		}
	
		public CompanyNumberType6(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
	#endregion CompanyNumberType6
	
	#region OrderNumberType
	/// <summary>
	/// String-valued complex wrapper. Reads go through CastToString and writes through SetValue on
	/// the same member.
	/// </summary>
	public class OrderNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OrderNumberType]);
			}
		}
	
		public OrderNumberType(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed
	];
				return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
	
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new OrderNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion OrderNumberType
	
	#region OrderNumberType2
	public class OrderNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OrderNumberType2]);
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
	#endregion OrderNumberType2
	
	#region UnitPriceType5
	/// <summary>
	/// Complex wrapper whose Value is a decimal rather than a string. Conversion in both directions
	/// is left to XmlTreeOperations and the member's metadata.
	/// </summary>
	public class UnitPriceType5 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_UnitPriceType5]);
			}
		}
	
		public UnitPriceType5(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_UnitPriceType5_altova_unnamed
	];
				// Parses the node's text as a decimal according to the member's data type; this
				// code has no separate handling for empty or non-numeric text.
				return XmlTreeOperations.CastToDecimal(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_UnitPriceType5_altova_unnamed];
				// Passes the decimal to the SetValue overload for decimals, which formats it back
				// into the node.
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
	
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new UnitPriceType5((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion UnitPriceType5
	
	#region UnitPriceType6
	public class UnitPriceType6 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_UnitPriceType6]);
			}
		}
	
		public UnitPriceType6(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
	#endregion UnitPriceType6
	
	#region PUMQuantityType
	/// <summary>
	/// Decimal-valued wrapper built the same way as UnitPriceType5.
	/// </summary>
	public class PUMQuantityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PUMQuantityType]);
			}
		}
	
		public PUMQuantityType(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed
	];
				return XmlTreeOperations.CastToDecimal(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
	
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new PUMQuantityType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion PUMQuantityType
	
	#region PUMQuantityType2
	public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PUMQuantityType2]);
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
	#endregion PUMQuantityType2
	
	#region CUMQuantityType
	/// <summary>
	/// Decimal-valued wrapper that reads with CastToDecimal and writes with SetValue on its own
	/// member entry.
	/// </summary>
	public class CUMQuantityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CUMQuantityType]);
			}
		}
	
		public CUMQuantityType(System.Xml.XmlNode init) : base(init)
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
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed
	];
				return XmlTreeOperations.CastToDecimal(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
	
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new CUMQuantityType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion CUMQuantityType
	
	#region CUMQuantityType2
	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CUMQuantityType2]);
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
	#endregion CUMQuantityType2
	
	#region CommentsType3
	/// <summary>
	/// String-valued complex wrapper with the same shape as the other string types in this file.
	/// </summary>
	public class CommentsType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CommentsType3]);
			}
		}
	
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
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed
	];
				return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
	
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new CommentsType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion CommentsType3
	
	#region CommentsType4
	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CommentsType4]);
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
	#endregion CommentsType4
	
	#region RouteTypeType
	/// <summary>
	/// Complex wrapper whose text is one of a fixed set of values. It can be read either as raw
	/// text through Value or as an index through EnumerationValue.
	/// </summary>
	public class RouteTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RouteTypeType]);
			}
		}
	
		public RouteTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	
		/// <summary>
		/// The position of each name must match the position of the facet in the member's data
		/// type, because the setter indexes facets with (int)value. Invalid is -1 and falls outside
		/// the writable range.
		/// </summary>
		public enum EnumValues
		{
			eDTD,
			eDTPO,
			eDTPD,
			ePTP,
			ePOTD,
			ePDTD,
	            Invalid = -1
		}
		public RouteTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed
	];
				// Reads the text, then asks GetEnumerationIndex for its position among the facets.
				// The arguments 0 and 6 give the first position searched and how many facets are
				// searched, covering the six named values. The index that comes back is cast
				// straight to EnumValues.
				return (RouteTypeType.EnumValues)GetEnumerationIndex(member, XmlTreeOperations.CastToString(Node, member), 0, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed
	];
				// Only indexes 0 through 5 are written. For example, ePTP is 3, so the text of
				// facets[3] is written. Invalid (-1), or any integer of 6 or more cast to the
				// enum, throws IndexOutOfRangeException before the node is touched.
				if (value >= 0 && (int)value < 6)
					XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Raw text access. Unlike EnumerationValue, the setter here does not check the string
		/// against the facets.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed
	];
				return XmlTreeOperations.CastToString(Node, member);
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, naming RouteType with
		/// an empty namespace. This records the element's type explicitly in the document.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RouteType", ""));
		}
		/// <summary>
		/// Wraps each XmlNode from the inner enumerator as a RouteTypeType, so callers get both the
		/// enum and the raw-text access.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new RouteTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
	#endregion RouteTypeType
}
