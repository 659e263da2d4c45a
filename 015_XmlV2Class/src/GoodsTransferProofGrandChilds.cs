/*
 * Wraps XML nodes of the GoodsTransferProof schema in typed C# classes, one class per schema type,
 * each built on the XmlNode passed to its constructor and reading or writing that node through
 * XmlTreeOperations. Most classes come in pairs: one whose StaticInfo is a ComplexType and which
 * exposes a typed Value plus an Enumerator, and a sibling whose StaticInfo is a SimpleType and
 * which carries no accessors. All metadata comes from GoodsTransferProof_TypeInfo.binder: Types
 * supplies type descriptions and Members supplies the member info that drives conversion. The
 * classes declare no fields of their own. A wrapper is usable right after construction, because
 * instantiateMembers does nothing in any class here.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Xml.Serialization;
using Altova.Xml;
using Altova.Xml.Meta;
using Altova.Xml.XmlSpy;
using Altova.Types;
namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Carries no accessor of its own, so beyond StaticInfo, any work on the wrapped node goes
	/// through what TypeBase provides.
	/// </summary>
	public	class HandlingTimeType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// A new SimpleType object is built on every read, so two reads give two distinct
			// instances; compare what they describe, not their references.
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_HandlingTimeType2]); }
		}
		/// <summary>
		/// The node goes to the TypeBase constructor first, and only then does instantiateMembers
		/// run; here that method is empty, so construction does nothing more.
		/// </summary>
		public	HandlingTimeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Decimal-valued wrapper: the node's content is converted to and from System.Decimal using the
	/// binder's entry for the type's unnamed content member.
	/// </summary>
	public	class ToleranceType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// The ComplexType is rebuilt from binder.Types on each get, indexed by a fixed
			// constant for this type.
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ToleranceType]); }
		}
		public	ToleranceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// Adapts a plain IEnumerator of nodes so that each element comes out as a ToleranceType,
		/// wrapping one element at a time as Current is read.
		/// </summary>
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Builds a fresh wrapper on every read of Current, so reading it twice yields two
				// objects over the same node; the explicit cast throws InvalidCastException if the
				// inner element is not an XmlNode.
				get { return new ToleranceType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.Decimal Value
		{
			get
			{
				// Member info is fetched from the binder on every get rather than held in a field,
				// using the same constant as the setter.
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				// Conversion to Decimal is left to CastToDecimal, which gets both the node and the
				// member description.
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				// The decimal is passed on unchanged; turning it into text for the node happens
				// inside SetValue.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Metadata-only wrapper whose StaticInfo is a SimpleType; it offers no Value.
	/// </summary>
	public	class ToleranceType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ToleranceType2]); }
		}
		public	ToleranceType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Keeps its content as a string, not a number: this class does no numeric parsing of its own,
	/// so any check on the text happens elsewhere.
	/// </summary>
	public	class LineNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_LineNumberType]); }
		}
		public	LineNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Same per-read wrapping as the other Enumerator classes; each element must be an
				// XmlNode or the cast throws.
				get { return new LineNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				// Uses the same member index as the setter; changing one constant without the
				// other would read and write different members.
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
				// The string is handed to SetValue without any check in this class.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Metadata-only counterpart with a SimpleType StaticInfo and no accessors.
	/// </summary>
	public	class LineNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_LineNumberType2]); }
		}
		public	LineNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// String-valued wrapper whose getter and setter share one member index, as in the other string
	/// wrappers here.
	/// </summary>
	public	class SOLMERENCodeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_SOLMERENCodeType]); }
		}
		public	SOLMERENCodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each Current read wraps the inner node anew; no wrapper is kept between reads.
				get { return new SOLMERENCodeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				// The getter returns whatever CastToString yields for this member; no trimming or
				// validation is applied here.
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				// Writes through the same member entry the getter reads from.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Carries only SimpleType metadata; no Value or Enumerator is declared.
	/// </summary>
	public	class SOLMERENCodeType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_SOLMERENCodeType2]); }
		}
		public	SOLMERENCodeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// String-valued wrapper with the same accessor layout as the other string types in this set.
	/// </summary>
	public	class RevType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_RevType]); }
		}
		public	RevType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Cast to XmlNode before wrapping, so a non-node element in the inner enumerator
				// fails here at read time.
				get { return new RevType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				// Looked up by a constant index into binder.Members on each call; the lookup is
				// not cached.
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
				// Passes the string straight to SetValue, with the member info telling it which
				// member of the node to write.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// SimpleType-only wrapper; use the sibling class with a Value property to read or write
	/// content.
	/// </summary>
	public	class RevType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_RevType2]); }
		}
		public	RevType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Holds its content as free text: no enumeration or range check is declared in this class, so
	/// any string can be passed through Value.
	/// </summary>
	public	class StatusType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_StatusType]); }
		}
		public	StatusType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Wraps each node as a StatusType; the wrapper is built fresh on each access to
				// Current.
				get { return new StatusType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				// Result comes from CastToString for the unnamed content member of StatusType.
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				// Same member index as the getter, so a write and a later read refer to the same
				// member.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Metadata-only SimpleType wrapper with no accessors.
	/// </summary>
	public	class StatusType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_StatusType2]); }
		}
		public	StatusType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// String-valued wrapper; like the others, it does no validation of its own on get or set.
	/// </summary>
	public	class ExtraCustomerDataType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ExtraCustomerDataType]); }
		}
		public	ExtraCustomerDataType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Every Current read produces a new ExtraCustomerDataType over the current inner
				// node.
				get { return new ExtraCustomerDataType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				// The member constant here is specific to this type; copying the accessor into
				// another class means changing it.
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ExtraCustomerDataType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ExtraCustomerDataType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// SimpleType metadata only; no Value property is declared.
	/// </summary>
	public	class ExtraCustomerDataType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ExtraCustomerDataType2]); }
		}
		public	ExtraCustomerDataType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// The only wrapper here that restricts its content to a fixed set: besides the raw string
	/// Value, it offers EnumerationValue for mapping between text and two facets, and SetXsiType
	/// for marking the node with an explicit schema type.
	/// </summary>
	public	class PackageUseTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_PackageUseTypeType]); }
		}
		public	PackageUseTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new PackageUseTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				// Raw text access, independent of the enumeration mapping below.
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Writes the string without consulting the facets, unlike EnumerationValue's
				// setter, which accepts only the two enumerated positions.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Members 0 and 1 are used as positions in the facet list of the member's data type;
		/// Invalid (-1) lies outside that list and cannot be written.
		/// </summary>
		public enum EnumValues
		{
			Invalid = -1,
			eREUSABLE = 0,
			eDISPOSABLE=1
		};
		
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// GetEnumerationIndex gets the node text plus 0 and 2, matching two valid members
				// starting at 0; its int result is cast directly, so -1 reads as Invalid and any
				// other value outside 0..1 would become an unnamed EnumValues.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Invalid and any cast integer outside 0..1 throw IndexOutOfRangeException before
				// the node is touched. For eDISPOSABLE (1) the text written is
				// facets[1].stringValue, so the enum order must match the facet order.
				if (EnumValues.eREUSABLE <= value && value <= EnumValues.eDISPOSABLE)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the XML Schema instance namespace whose value is the
			// qualified name PackageUseType in the empty namespace, which differs from this
			// class's name.
			XmlTreeOperations.SetAttribute(Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageUseType",""));
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Decimal-valued wrapper over the node's content, with the same get/set pattern as
	/// ToleranceType.
	/// </summary>
	public	class CapacityType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CapacityType]); }
		}
		public	CapacityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Wraps each inner node as a CapacityType on every read of Current.
				get { return new CapacityType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.Decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
				// Decimal parsing of the node text happens inside CastToDecimal, not in this
				// class.
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
				// The decimal is passed to SetValue as is, with the member info for CapacityType's
				// unnamed member.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// SimpleType metadata only, with no accessors of its own.
	/// </summary>
	public	class CapacityType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CapacityType2]); }
		}
		public	CapacityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Boolean-valued wrapper: Value converts the node's content to and from System.Boolean.
	/// </summary>
	public	class ActiveType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ActiveType]); }
		}
		public	ActiveType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each element becomes a fresh ActiveType; the cast requires XmlNode elements.
				get { return new ActiveType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.Boolean Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				// CastToBool decides how the node text maps to true or false; this getter adds no
				// rule of its own.
				return XmlTreeOperations.CastToBool(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				// The Boolean is handed to SetValue, which produces the text written to the node.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Metadata-only SimpleType wrapper.
	/// </summary>
	public	class ActiveType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ActiveType2]); }
		}
		public	ActiveType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// SimpleType-only wrapper; no class with a Value property for this type appears in this set.
	/// </summary>
	public	class CodeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CodeType]); }
		}
		public	CodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// String-valued wrapper; its siblings here end in 4 rather than 2, so the name suffix alone
	/// does not show which classes belong together.
	/// </summary>
	public	class CompanyNumberType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyNumberType3]); }
		}
		public	CompanyNumberType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get { return new CompanyNumberType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				// Looked up by its own member constant on every get.
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// Metadata-only wrapper whose StaticInfo is a SimpleType.
	/// </summary>
	public	class CompanyNumberType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyNumberType4]); }
		}
		public	CompanyNumberType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// String-valued wrapper following the same get/set pattern as the other string types.
	/// </summary>
	public	class CompanyPartNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyPartNumberType]); }
		}
		public	CompanyPartNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Builds a CompanyPartNumberType per read of Current; nothing is cached.
				get { return new CompanyPartNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				// Same member constant as the getter; no check is made on the string here.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	public	class CompanyPartNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyPartNumberType2]); }
		}
		public	CompanyPartNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// String-valued wrapper; Value reads and writes the node's unnamed content member.
	/// </summary>
	public	class SupplierNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_SupplierNumberType]); }
		}
		public	SupplierNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each Current read wraps the inner node, which must be an XmlNode.
				get { return new SupplierNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	public	class SupplierNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_SupplierNumberType2]); }
		}
		public	SupplierNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// String-valued wrapper with the shared accessor pattern.
	/// </summary>
	public	class SupplierPartNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_SupplierPartNumberType]); }
		}
		public	SupplierPartNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// A new SupplierPartNumberType is returned on each read of Current.
				get { return new SupplierPartNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	public	class SupplierPartNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_SupplierPartNumberType2]); }
		}
		public	SupplierPartNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
} // XmlV2Class

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// String-valued wrapper; the accessors use the binder entry for DescriptionType5's unnamed
	/// member.
	/// </summary>
	public	class DescriptionType5 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_DescriptionType5]); }
		}
		public	DescriptionType5(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		internal	class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Per-read wrapping, as in the other Enumerator classes; a non-node element throws
				// on the cast.
				get { return new DescriptionType5((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_DescriptionType5_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_DescriptionType5_altova_unnamed];
				// The string is passed to SetValue with no length or content check in this class.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}
} // XmlV2Class
