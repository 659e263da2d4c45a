/*
 * Typed wrappers over single nodes of a pre-packing-list XML tree, one class per schema type. Each
 * class holds the node given to its constructor. Its accessors fetch a MemberInfo from the shared
 * Pre_Packing_List_TypeInfo.binder tables by a fixed index, then let XmlTreeOperations convert
 * between that node's text and a decimal, string or enum value. Classes whose StaticInfo returns a
 * ComplexType carry a Value property and a nested Enumerator that turns each item of another
 * enumerator into a fresh wrapper. Classes whose StaticInfo returns a SimpleType have only a
 * constructor and StaticInfo. Two classes add an enum view mapped onto schema facets, plus
 * SetXsiType.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;
using Altova.Xml;
namespace XmlV2Class.Pre_Packing_List
{
	/// <summary>
	/// Wraps an element whose text is a decimal; this class keeps no copy of the value, so every
	/// read and write goes through the wrapped node.
	/// </summary>
	public class ToleranceType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType descriptor on every get from the binder's type table, so two
		/// reads return distinct objects; cache it when reading it in a loop, and don't compare
		/// results by reference.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ToleranceType]); }
		}

		/// <summary>
		/// base(init) stores the node that the accessors later reach through Node;
		/// instantiateMembers runs only after the base constructor has finished.
		/// </summary>
		public ToleranceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		/// <summary>
		/// Left empty because this class exposes only text content, read and written through Value.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Decimal view of the element's text; both accessors pass the same member index, which is
		/// what lets a written value come back on the next read.
		/// </summary>
		public decimal Value
		{
			// The MemberInfo is looked up on each access rather than stored in a field, and it is
			// passed to CastToDecimal together with the node.
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed]; return XmlTreeOperations.CastToDecimal(Node, membInfo); }
			// Uses the same unnamed-member index as the getter; if the two indexes ever differ, a
			// written value would not be read back.
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		/// <summary>
		/// new hides the base class's Enumerator, so enumerating through this type yields
		/// ToleranceType wrappers rather than bare items.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// The inner enumerator supplies the raw items; MoveNext and Reset are not overridden
			/// here, so EnumeratorBase handles them.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read of Current allocates a fresh wrapper, so two reads at the same position
			/// give different objects over the same node; the cast throws InvalidCastException if
			/// the inner enumerator yields something that is not an XmlNode.
			/// </summary>
			public override object Current { get { return new ToleranceType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // ToleranceType

	/// <summary>
	/// Simple-type partner of ToleranceType; it has no Value or Enumerator, so the text of a node
	/// wrapped by it cannot be read through this class.
	/// </summary>
	public class ToleranceType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Same per-call construction as the complex types, but wraps the binder entry in a
			// SimpleType descriptor.
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ToleranceType2]); }
		}

		/// <summary>
		/// Construction still goes through TypeBase with the node, so Node is set even though no
		/// accessor here uses it.
		/// </summary>
		public ToleranceType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // ToleranceType2

	/// <summary>
	/// Same shape as ToleranceType: the element's text is read and written as a decimal through the
	/// wrapped node.
	/// </summary>
	public class AssignedPercentageType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// A fresh ComplexType is created on each get from the binder entry for this type.
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_AssignedPercentageType]); }
		}

		public AssignedPercentageType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Decimal view of the text; getter and setter share one member index, so a value written
		/// here is what the next read converts back.
		/// </summary>
		public decimal Value
		{
			// The MemberInfo lookup is repeated per call; the getter and setter pass the same
			// index.
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed]; return XmlTreeOperations.CastToDecimal(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		/// <summary>
		/// Hides the inherited Enumerator so items come back as AssignedPercentageType wrappers.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// A new wrapper is built for each read of Current; a non-XmlNode item makes the cast
			/// throw.
			/// </summary>
			public override object Current { get { return new AssignedPercentageType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // AssignedPercentageType

	/// <summary>
	/// Only a SimpleType descriptor and constructor; code needing the value must use
	/// AssignedPercentageType instead.
	/// </summary>
	public class AssignedPercentageType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_AssignedPercentageType2]); }
		}

		public AssignedPercentageType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // AssignedPercentageType2

	/// <summary>
	/// Wraps an element whose text is handled as a string, not a number, so no numeric conversion
	/// happens in this class.
	/// </summary>
	public class LineNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_LineNumberType]); }
		}

		public LineNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// String view of the text; any string passed to the setter goes to SetValue with no check
		/// in this class.
		/// </summary>
		public string Value
		{
			// CastToString receives the same MemberInfo that the setter uses, so what is written
			// is what is read back.
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		/// <summary>
		/// Gives enumeration over line-number nodes a typed Current.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Allocates a new LineNumberType per read of Current; keep the object if it is needed
			/// more than once.
			/// </summary>
			public override object Current { get { return new LineNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // LineNumberType

	/// <summary>
	/// Simple-type partner with no accessors beyond StaticInfo.
	/// </summary>
	public class LineNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_LineNumberType2]); }
		}

		public LineNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // LineNumberType2

	/// <summary>
	/// String wrapper following the same pattern: one text member looked up by index on each
	/// access.
	/// </summary>
	public class SOLMERENCodeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_SOLMERENCodeType]); }
		}

		public SOLMERENCodeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Reads and writes the element's text as a string through the member index shared by both
		/// accessors.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		/// <summary>
		/// Typed enumerator that wraps each inner item as this class.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new SOLMERENCodeType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // SOLMERENCodeType

	public class SOLMERENCodeType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_SOLMERENCodeType2]); }
		}

		public SOLMERENCodeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // SOLMERENCodeType2

	/// <summary>
	/// String wrapper over the element's text; it has no child elements or attributes here.
	/// </summary>
	public class RevType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_RevType]); }
		}

		public RevType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Both accessors go through the same binder member, so a setter call is visible to the
		/// next getter call on any wrapper over this node.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_RevType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_RevType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new RevType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // RevType

	/// <summary>
	/// Simple-type partner exposing only a SimpleType descriptor.
	/// </summary>
	public class RevType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_RevType2]); }
		}

		public RevType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // RevType2

	/// <summary>
	/// String wrapper with the same single-text-member layout as the classes above.
	/// </summary>
	public class StatusType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_StatusType]); }
		}

		public StatusType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Plain string view; this class does not restrict which values may be written.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_StatusType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_StatusType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		/// <summary>
		/// Wraps each inner item in a new StatusType on every read of Current.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new StatusType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // StatusType

	public class StatusType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_StatusType2]); }
		}

		public StatusType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // StatusType2

	/// <summary>
	/// String wrapper whose text is read and written through one binder member.
	/// </summary>
	public class ExtraSupplierDataType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ExtraSupplierDataType]); }
		}

		public ExtraSupplierDataType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Getter and setter share one member index; changing one without the other would break
		/// round-tripping of the value.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ExtraSupplierDataType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // ExtraSupplierDataType

	public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]); }
		}

		public ExtraSupplierDataType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // ExtraSupplierDataType2

	/// <summary>
	/// String wrapper; its simple-type partner is CompanyPartNumberType4 rather than a name ending
	/// in 2.
	/// </summary>
	public class CompanyPartNumberType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyPartNumberType3]); }
		}

		public CompanyPartNumberType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Text is converted with CastToString and written with SetValue, both keyed by the same
		/// MemberInfo.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new CompanyPartNumberType3((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // CompanyPartNumberType3

	/// <summary>
	/// SimpleType partner of CompanyPartNumberType3, holding no accessors of its own.
	/// </summary>
	public class CompanyPartNumberType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyPartNumberType4]); }
		}

		public CompanyPartNumberType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // CompanyPartNumberType4

	/// <summary>
	/// Wraps an element whose text is restricted to a fixed list of values, offering both a typed
	/// enum view and a raw string view of the same text.
	/// </summary>
	public class ItemTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ItemTypeType]); }
		}

		#region Enumeration Type
		/// <summary>
		/// Member order follows the facet list from index 1 upward, as the setter shows: eP (0)
		/// writes facets[1] and eM (1) writes facets[2].
		/// </summary>
		public enum EnumValues
		{
			eP,
			eM,
			/// <summary>
			/// Invalid is -1, so it fails the setter's range check; assigning it throws instead of
			/// writing anything.
			/// </summary>
			Invalid = -1
		};

		#endregion Enumeration Type
		public ItemTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Enum view of the text; it and Value read and write the same member, so either can be
		/// used to change the element.
		/// </summary>
		public ItemTypeType.EnumValues EnumerationValue
		{
			// Reads the text as a string, then calls GetEnumerationIndex with 1 and 2, matching
			// the setter's +1 facet offset and its bound of 2, and casts the resulting int to
			// EnumValues.
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed]; return (ItemTypeType.EnumValues)GetEnumerationIndex(membInfo, XmlTreeOperations.CastToString(Node, membInfo), 1, 2); }
			// Example: eM is 1, which passes 0 <= 1 < 2, so facets[2].stringValue is written;
			// Invalid or a cast int such as 2 throws IndexOutOfRangeException and leaves the node
			// unchanged.
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed]; if ((int)value >= 0 && (int)value < 2) XmlTreeOperations.SetValue(Node, membInfo, membInfo.DataType.facets[(int)value + 1].stringValue); else throw new IndexOutOfRangeException(); }
		}
		/// <summary>
		/// Raw text of the same member; setting it skips the enum range check, so any string can be
		/// stored and EnumerationValue then reports whatever GetEnumerationIndex makes of it.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		/// <summary>
		/// Adds an xsi:type attribute naming ItemType, so the element states its type in the
		/// instance document.
		/// </summary>
		public void SetXsiType()
		{
			// The prefix, the XML Schema instance namespace URI and the type name go to
			// SetAttribute; the type name is given with an empty namespace URI.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType",""));
		}
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		/// <summary>
		/// Typed enumerator yielding a new ItemTypeType for each item.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ItemTypeType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // ItemTypeType

	/// <summary>
	/// String wrapper; its simple-type partner is ISOCountryType6.
	/// </summary>
	public class ISOCountryType5 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOCountryType5]); }
		}

		public ISOCountryType5(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// This class does not check the length or letters of the string; what SetValue accepts is
		/// decided there.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ISOCountryType5((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // ISOCountryType5

	/// <summary>
	/// SimpleType counterpart of ISOCountryType5 with no value accessors.
	/// </summary>
	public class ISOCountryType6 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ISOCountryType6]); }
		}

		public ISOCountryType6(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // ISOCountryType6

	/// <summary>
	/// String wrapper over one text member, following the same accessor pattern.
	/// </summary>
	public class HTSPlantType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_HTSPlantType]); }
		}

		public HTSPlantType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Both accessors look up the same member by index on each call.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new HTSPlantType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // HTSPlantType

	/// <summary>
	/// Simple-type partner, exposing only StaticInfo and a constructor.
	/// </summary>
	public class HTSPlantType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_HTSPlantType2]); }
		}

		public HTSPlantType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // HTSPlantType2

	/// <summary>
	/// Enumerated-text wrapper like ItemTypeType, with six allowed values instead of two.
	/// </summary>
	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_TypeOfMaterialType]); }
		}

		#region Enumeration Type
		/// <summary>
		/// Order matches facets 1 to 6 as used by the setter: eFERT (0) writes facets[1] and eZROH
		/// (5) writes facets[6].
		/// </summary>
		public enum EnumValues
		{
			eFERT,
			eHALB,
			eZERS,
			eZFHM,
			eZHIB,
			eZROH,
			/// <summary>
			/// -1 lies outside 0..5, so assigning Invalid throws.
			/// </summary>
			Invalid = -1
		};

		#endregion Enumeration Type
		public TypeOfMaterialType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		public TypeOfMaterialType.EnumValues EnumerationValue
		{
			// Passes 1 and 6 to GetEnumerationIndex, the same facet offset and count the setter
			// uses; if the enum members and those numbers drift apart, the mapping breaks.
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed]; return (TypeOfMaterialType.EnumValues)GetEnumerationIndex(membInfo, XmlTreeOperations.CastToString(Node, membInfo), 1, 6); }
			// Example: eZHIB is 4, which passes 0 <= 4 < 6 and writes facets[5]; a cast value of 6
			// or -1 throws IndexOutOfRangeException before anything is written.
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed]; if ((int)value >= 0 && (int)value < 6) XmlTreeOperations.SetValue(Node, membInfo, membInfo.DataType.facets[(int)value + 1].stringValue); else throw new IndexOutOfRangeException(); }
		}
		/// <summary>
		/// Unchecked string access to the same text; it can store values outside the six facets.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		/// <summary>
		/// Adds an xsi:type attribute whose value is the unqualified name TypeOfMaterial.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial",""));
		}
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		/// <summary>
		/// Wraps each inner item in a new TypeOfMaterialType.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new TypeOfMaterialType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // TypeOfMaterialType

	/// <summary>
	/// String wrapper; the text is handled as a string, not a number.
	/// </summary>
	public class SerialNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_SerialNumberType]); }
		}

		public SerialNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Getter and setter share one member index and pass the wrapped node to XmlTreeOperations.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new SerialNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // SerialNumberType

	/// <summary>
	/// SimpleType partner with only StaticInfo and a constructor.
	/// </summary>
	public class SerialNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_SerialNumberType2]); }
		}

		public SerialNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

	} // SerialNumberType2

	/// <summary>
	/// String wrapper over the element's text, built like the other complex-type classes.
	/// </summary>
	public class ProjectNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ProjectNameType]); }
		}

		public ProjectNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#region Element accessor methods
		private void instantiateMembers()
		{
		}
		#endregion Element accessor methods

		#region Inner text accessor methods
		/// <summary>
		/// Reads and writes the text through the binder member for this type, looked up afresh on
		/// each call.
		/// </summary>
		public string Value
		{
			get { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed]; return XmlTreeOperations.CastToString(Node, membInfo); }
			set { Altova.TypeInfo.MemberInfo membInfo = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed]; XmlTreeOperations.SetValue(Node, membInfo, value); }
		}

		#endregion Inner text accessor methods

		#region Attribute accessor methods
		#endregion Attribute accessor methods

		#region Apply template methods
		#endregion Apply template methods

		#region Enumerator type
		/// <summary>
		/// Typed enumerator; each read of Current yields a separate ProjectNameType over the
		/// current node.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new ProjectNameType((System.Xml.XmlNode) InnerCurrent); } }
		}
		#endregion Enumerator type
	} // ProjectNameType

} // XmlV2Class.Pre_Packing_List
