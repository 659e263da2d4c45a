/*
 * Wraps nodes of an inventory adjustment XML document in small typed classes, one per schema type,
 * each holding a System.Xml.XmlNode through the a0.TypeBase base. Accessors look up their schema
 * metadata from InventoryAdjustment_TypeInfo.binder on every call: StaticInfo uses a type entry,
 * and Value uses a member entry. Value hands that member entry and this.Node to
 * a0.XmlTreeOperations to read or write the content. Classes whose StaticInfo returns a
 * ComplexType also have a Value property and a nested Enumerator that wraps each node of an inner
 * sequence; those returning a SimpleType have only StaticInfo and a constructor. Three classes add
 * an EnumValues enum whose numbers index the member's facet list, so enum order and facet order
 * must agree.
 */
using System;

using a0 = Altova.Xml;
using a1 = Altova.TypeInfo;

namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Exposes the content of a serial-number node as a string through the member entry for its
	/// unnamed content.
	/// </summary>
	public class SerialNumberType : a0.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType on every read from the binder's type table at this class's
		/// index, so two reads return distinct objects that describe the same entry.
		/// </summary>
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_SerialNumberType]);
			}
		}
		/// <summary>
		/// Passes init to TypeBase, which exposes it as this.Node for every accessor below; the
		/// wrapper keeps no other state.
		/// </summary>
		public SerialNumberType(System.Xml.XmlNode init) : base(init)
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
				// The member entry is fetched from the binder on each get rather than cached in a
				// field.
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				// The getter and the setter pass the same member entry, so both address the same
				// content of this.Node.
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				// Writes the string through the same member entry the getter reads, so a value set
				// here is what the next get converts back.
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		/// <summary>
		/// Declared new to hide TypeBase's Enumerator; it adapts an IEnumerator over XmlNode items
		/// into SerialNumberType wrappers.
		/// </summary>
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			/// <summary>
			/// Hands the inner enumerator to EnumeratorBase, which exposes the item at the current
			/// position as InnerCurrent.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Creates a new wrapper on each read of Current, so two reads at one position
					// give distinct objects over the same node; an inner item that is not an
					// XmlNode makes the cast throw InvalidCastException.
					return new SerialNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type counterpart to SerialNumberType: it offers schema metadata through StaticInfo
	/// but no Value accessor and no Enumerator.
	/// </summary>
	public class SerialNumberType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				// Reads the type table at the SerialNumberType2 index and wraps it as a
				// SimpleType, creating a new object on each call.
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_SerialNumberType2]);
			}
		}
		public SerialNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Exposes a project-name node's content as a string; apart from its type and member indexes it
	/// matches SerialNumberType.
	/// </summary>
	public class ProjectNameType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ProjectNameType]);
			}
		}
		public ProjectNameType(System.Xml.XmlNode init) : base(init)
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
				// Uses the ProjectNameType member index; pairing this class with another type's
				// index would read a different member's content.
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				// Stores the string on this.Node under the same member entry the getter uses.
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			/// <summary>
			/// Each read wraps InnerCurrent in a new ProjectNameType; the cast fails if the inner
			/// sequence yields something other than an XmlNode.
			/// </summary>
			public override object Current
			{
				get
				{
					return new ProjectNameType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Holds only simple-type metadata for project names, with no accessor for the content.
	/// </summary>
	public class ProjectNameType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ProjectNameType2]);
			}
		}
		public ProjectNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// String wrapper for a group-name node; Value reads and writes through the GroupNameType
	/// member entry.
	/// </summary>
	public class GroupNameType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_GroupNameType]);
			}
		}
		public GroupNameType(System.Xml.XmlNode init) : base(init)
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
				// The member entry comes from the binder each time, so Value depends on the binder
				// table being initialised before first use.
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		/// <summary>
		/// Enumerator for sequences of group-name nodes; each Current read returns a fresh
		/// GroupNameType.
		/// </summary>
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new GroupNameType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type metadata holder for group names; it adds nothing beyond StaticInfo and the node
	/// passed to the constructor.
	/// </summary>
	public class GroupNameType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_GroupNameType2]);
			}
		}
		public GroupNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// String wrapper for a family-name node, built the same way as the other text wrappers in this
	/// namespace.
	/// </summary>
	public class FamilyNameType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_FamilyNameType]);
			}
		}
		public FamilyNameType(System.Xml.XmlNode init) : base(init)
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
				// Looks up the FamilyNameType member entry that both halves of Value share.
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Wraps each inner item as a FamilyNameType; the inner enumerator must yield
					// XmlNode objects.
					return new FamilyNameType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type metadata for family names only.
	/// </summary>
	public class FamilyNameType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_FamilyNameType2]);
			}
		}
		public FamilyNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Exposes a critical-level node's content as a string. Any conversion to a number is left to
	/// the caller because this getter goes through CastToString.
	/// </summary>
	public class CriticalLevelType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CriticalLevelType]);
			}
		}
		public CriticalLevelType(System.Xml.XmlNode init) : base(init)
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
				// Both the getter and the setter resolve the CriticalLevelType member entry.
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				// Writes the string as given; this class applies no range or format check before
				// SetValue.
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new CriticalLevelType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type metadata for critical levels, with no typed accessor.
	/// </summary>
	public class CriticalLevelType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CriticalLevelType2]);
			}
		}
		public CriticalLevelType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Unlike the string wrappers, this class exposes its content as a decimal.
	/// </summary>
	public class ToleranceType3 : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ToleranceType3]);
			}
		}
		public ToleranceType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// The getter converts through CastToDecimal and the setter passes a decimal to SetValue,
		/// so callers work with decimal values rather than text.
		/// </summary>
		public decimal Value
		{
			get
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				// Uses the ToleranceType3 member entry, the same one the setter uses on this.Node.
				return a0.XmlTreeOperations.CastToDecimal(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Each Current read wraps the inner node in a new ToleranceType3.
					return new ToleranceType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type metadata holder paired with ToleranceType3; it has no Value property.
	/// </summary>
	public class ToleranceType4 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ToleranceType4]);
			}
		}
		public ToleranceType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Incoterm wrapper: the content can be handled as raw text through Value or as a member of
	/// EnumValues through EnumerationValue, and both read the same member entry.
	/// </summary>
	public class IncotermType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_IncotermType]);
			}
		}
		public IncotermType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// The named values 0 to 18 must stay in the order of the member's enumeration facets,
		/// because the setter uses each number directly as a facet index; Invalid is -1 and lies
		/// outside that range.
		/// </summary>
		public enum EnumValues
		{
			eCFR = 0,
			eCIF = 1,
			eCIP = 2,
			eCOL = 3,
			eCPT = 4,
			eDAF = 5,
			eDAP = 6,
			eDAT = 7,
			eDDP = 8,
			eDDU = 9,
			eDEQ = 10,
			eDES = 11,
			eEXW = 12,
			eFAS = 13,
			eFCA = 14,
			eFOB = 15,
			eN_A = 16,
			ePPA = 17,
			ePPD = 18,
			Invalid = -1
		}
		public IncotermType.EnumValues EnumerationValue
		{
			get
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// Passes the member entry, the current text and the bounds 0 and 19 to
				// GetEnumerationIndex; 19 is the count of named values from eCFR (0) to ePPD (18).
				// The int result is cast to EnumValues with no further check.
				return (IncotermType.EnumValues) a0.TypeBase.GetEnumerationIndex(mi, a0.XmlTreeOperations.CastToString(this.Node, mi), 0, 19);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// Only values from 0 to 18 reach SetValue. Invalid, or any integer outside that
				// range cast to EnumValues, throws IndexOutOfRangeException before the node is
				// touched. Example: eDAP is 6, so facets[6].stringValue is written.
				if (value >= IncotermType.EnumValues.eCFR && value <= IncotermType.EnumValues.ePPD)
					a0.XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Text view of the same content as EnumerationValue; its setter writes any string with
		/// none of the range check in EnumerationValue's setter.
		/// </summary>
		public string Value
		{
			get
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		
		
		public void SetXsiType()
		{
			// Sets an xsi:type attribute in the XML Schema instance namespace whose value names
			// Incoterm, built from the bare local name with no namespace argument.
			a0.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm"));
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Wraps each inner node as an IncotermType, so callers can use Value or
					// EnumerationValue on every item.
					return new IncotermType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// String wrapper for a comments node, with the same read, write and enumeration pattern as the
	/// other text wrappers.
	/// </summary>
	public class CommentsType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CommentsType]);
			}
		}
		public CommentsType(System.Xml.XmlNode init) : base(init)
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
				// Resolves the CommentsType member entry, which the setter also uses, so reads and
				// writes address the same content.
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Each read of Current builds a new CommentsType over the inner node.
					return new CommentsType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type metadata for comments, with no content accessor.
	/// </summary>
	public class CommentsType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CommentsType2]);
			}
		}
		public CommentsType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// String wrapper for a requisition-number node; the text is passed through without parsing.
	/// </summary>
	public class RequisitionNumberType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_RequisitionNumberType]);
			}
		}
		public RequisitionNumberType(System.Xml.XmlNode init) : base(init)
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
				// Uses the RequisitionNumberType member index from InventoryAdjustment_TypeInfo
				// for both get and set.
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Adapts the inner item into a RequisitionNumberType; a non-XmlNode item makes
					// the cast throw.
					return new RequisitionNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type metadata for requisition numbers only.
	/// </summary>
	public class RequisitionNumberType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_RequisitionNumberType2]);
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
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// String wrapper for an area node, read and written through the AreaType member entry.
	/// </summary>
	public class AreaType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_AreaType]);
			}
		}
		public AreaType(System.Xml.XmlNode init) : base(init)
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
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				// Writes the string to this.Node under the AreaType member entry.
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new AreaType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type metadata holder for areas.
	/// </summary>
	public class AreaType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_AreaType2]);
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
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// String wrapper for a spot-buy-cause node.
	/// </summary>
	public class SpotBuyCauseType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_SpotBuyCauseType]);
			}
		}
		public SpotBuyCauseType(System.Xml.XmlNode init) : base(init)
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
				// Fetches the SpotBuyCauseType member entry on each get, as every accessor in this
				// namespace does.
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Each read returns a new SpotBuyCauseType over the current inner node.
					return new SpotBuyCauseType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type metadata for spot-buy causes, with no Value accessor.
	/// </summary>
	public class SpotBuyCauseType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_SpotBuyCauseType2]);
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
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Order-type wrapper with both an enum view and a text view over one member entry, following
	/// the same scheme as IncotermType.
	/// </summary>
	public class OrderTypeType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_OrderTypeType]);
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
		/// eOPEN (0) and eCLOSED (1) double as facet indexes for the setter, so their numbers must
		/// match the facet order.
		/// </summary>
		public enum EnumValues
		{
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1
		}
		public OrderTypeType.EnumValues EnumerationValue
		{
			get
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// The bounds 0 and 2 cover the two named values; the result of GetEnumerationIndex
				// is cast to EnumValues without a check.
				return (OrderTypeType.EnumValues) a0.TypeBase.GetEnumerationIndex(mi, a0.XmlTreeOperations.CastToString(this.Node, mi), 0, 2);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// Example: eCLOSED is 1, so facets[1].stringValue is written; Invalid (-1) throws
				// IndexOutOfRangeException.
				if (value >= OrderTypeType.EnumValues.eOPEN && value <= OrderTypeType.EnumValues.eCLOSED)
					a0.XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Writes any string unchecked, bypassing the range guard in EnumerationValue's setter.
		/// </summary>
		public string Value
		{
			get
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		
		
		public void SetXsiType()
		{
			// Sets xsi:type on the node to the bare name OrderType.
			a0.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType"));
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new OrderTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Order-classification wrapper with an enum view and a text view over the same member entry.
	/// </summary>
	public class OrderClassificationType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_OrderClassificationType]);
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
		/// eM (0) and eS (1) are also the facet indexes the setter reads, so reordering them
		/// changes which string is written.
		/// </summary>
		public enum EnumValues
		{
			eM = 0,
			eS = 1,
			Invalid = -1
		}
		public OrderClassificationType.EnumValues EnumerationValue
		{
			get
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// Passes the bounds 0 and 2, one past eS, together with the text read from
				// this.Node.
				return (OrderClassificationType.EnumValues) a0.TypeBase.GetEnumerationIndex(mi, a0.XmlTreeOperations.CastToString(this.Node, mi), 0, 2);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// Example: eS is 1, so facets[1].stringValue is stored; any value outside eM to eS
				// throws before the write.
				if (value >= OrderClassificationType.EnumValues.eM && value <= OrderClassificationType.EnumValues.eS)
					a0.XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int) value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Text view of the classification; a string set here is not checked against the two named
		/// values.
		/// </summary>
		public string Value
		{
			get
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		
		
		public void SetXsiType()
		{
			// Sets an xsi:type attribute naming OrderClassification, in the same way as the other
			// SetXsiType methods.
			a0.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderClassification"));
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Wraps each inner node as an OrderClassificationType.
					return new OrderClassificationType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// String wrapper for a cost-center-number node; the content stays text and is not parsed as a
	/// number.
	/// </summary>
	public class CostCenterNumberType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CostCenterNumberType]);
			}
		}
		public CostCenterNumberType(System.Xml.XmlNode init) : base(init)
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
				// Resolves the CostCenterNumberType member entry that both halves of Value share.
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Each read of Current builds a new CostCenterNumberType over the inner node.
					return new CostCenterNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type metadata for cost-center numbers.
	/// </summary>
	public class CostCenterNumberType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CostCenterNumberType2]);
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
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// String wrapper for a ledger-account-number node, handled the same way as the cost-center
	/// wrapper.
	/// </summary>
	public class LedgerAccountNumberType : a0.TypeBase
	{
		public static a0.Meta.ComplexType StaticInfo
		{
			get
			{
				return new a0.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_LedgerAccountNumberType]);
			}
		}
		public LedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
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
				// Looks up the LedgerAccountNumberType member entry for the string conversion of
				// this.Node.
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				return a0.XmlTreeOperations.CastToString(this.Node, mi);
			}		
			set
			{
				a1.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				// Stores the given string under the same member entry the getter uses.
				a0.XmlTreeOperations.SetValue(this.Node, mi, value);
			}
		}
		internal new class Enumerator : a0.TypeBase.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Adapts each inner node into a new LedgerAccountNumberType; the inner items
					// must be XmlNode objects.
					return new LedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Simple-type metadata for ledger account numbers, with no content accessor.
	/// </summary>
	public class LedgerAccountNumberType2 : a0.TypeBase
	{
		public static a0.Meta.SimpleType StaticInfo
		{
			get
			{
				// Wraps the type entry at the LedgerAccountNumberType2 index in a new SimpleType
				// on each read.
				return new a0.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]);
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
}
