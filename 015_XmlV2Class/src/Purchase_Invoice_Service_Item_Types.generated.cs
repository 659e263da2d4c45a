/*
 * Wraps nodes of an XML DOM as typed objects for the Purchase_Invoice_Service_Item schema. Each
 * class takes one XmlNode in its constructor and keeps no value of its own. Each accessor reads or
 * writes that node through a member descriptor looked up by index in the shared
 * Purchase_Invoice_Service_Item_TypeInfo.binder tables. Classes with a Value property pair a
 * content accessor with a nested Enumerator that turns a sequence of nodes into wrappers. The
 * classes with a numeric suffix expose only their SimpleType metadata. TypeOfMaterialType also
 * maps its text to a fixed enumeration through the schema facets.
 */
using System;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Exposes one node's text content as a string through Value.
	/// </summary>
	public class HTSPlantType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Every read allocates a new ComplexType around the binder's Types entry, so two reads
		/// never return the same object reference.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_HTSPlantType]); } }
		
		/// <summary>
		/// The node passed in becomes the Node that every accessor below reads and writes;
		/// instantiateMembers runs after the base constructor has stored it and adds nothing here.
		/// </summary>
		public HTSPlantType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				// The descriptor is fetched from the binder on each access rather than cached, so
				// the getter and setter use the same table entry.
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				// CastToString converts the node content according to the descriptor, so the
				// result reflects the document at the moment of the call.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				// SetValue writes into Node in place, so the change lands in the owning document
				// and is seen by any other wrapper over the same node.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		/// <summary>
		/// Adapts a plain IEnumerator whose items must be XmlNode; any other item type fails the
		/// cast when Current is read.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Each read of Current builds a new wrapper, so two reads at one position give
			/// distinct objects over one node.
			/// </summary>
			public override object Current { get { return new HTSPlantType((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Has no content accessor; apart from the constructor it only describes its type through
	/// StaticInfo.
	/// </summary>
	public class HTSPlantType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Wraps the binder entry as SimpleType metadata rather than ComplexType, again allocating
		/// a new object per read.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_HTSPlantType2]); } }
		
		public HTSPlantType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Offers two views of one text value: the raw string through Value and a fixed set of codes
	/// through EnumerationValue.
	/// </summary>
	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TypeOfMaterialType]); } }
		
		public TypeOfMaterialType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Members after Invalid take declaration order, eFERT = 0 up to eZROH = 5; that position
		/// plus one is the facet index the setter writes.
		/// </summary>
		public enum EnumValues
		{ 
			/// <summary>
			/// The only member with an explicit value; at -1 it lies below eFERT, so the setter's
			/// range check rejects it.
			/// </summary>
			Invalid = -1,
			eFERT, // FERT
			eHALB, // HALB
			eZERS, // ZERS
			eZFHM, // ZFHM
			eZHIB, // ZHIB
			eZROH, // ZROH
		}
		
		/// <summary>
		/// Shares one descriptor and one node with Value, so setting either property changes what
		/// the other returns.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// The bounds 1 and 6 match the facet indices the setter uses for eFERT (0 + 1) and
				// eZROH (5 + 1); the returned index is cast straight to EnumValues.
				return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 6);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Rejects Invalid and any integer cast to the enum, such as (EnumValues)7, before
				// the node is touched; for eZHIB (4) it writes facets[5].stringValue. A new code
				// has to extend this check, the getter's upper bound 6 and the facet list
				// together.
				if (value >= EnumValues.eFERT && value <= EnumValues.eZROH)
				    Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value+1].stringValue);
				else
				    throw new IndexOutOfRangeException();
			}
		}
		
		/// <summary>
		/// Bypasses the enumeration: any string, including one outside the listed codes, is passed
		/// to SetValue unchanged.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		/// <summary>
		/// Lets callers iterate matching child nodes as TypeOfMaterialType objects instead of raw
		/// XmlNode items.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new TypeOfMaterialType((System.Xml.XmlNode)InnerCurrent); } }
		}
		
		/// <summary>
		/// Adds an xsi:type attribute in the XML Schema instance namespace naming TypeOfMaterial
		/// with no namespace, marking the element's type explicitly in the output.
		/// </summary>
		public void SetXsiType()
		{
		    Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
		}
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Holds a string content value and follows the same read-through and write-through pattern on
	/// Node.
	/// </summary>
	public class SerialNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_SerialNumberType]); } }
		
		public SerialNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				// Uses the SerialNumberType member entry; pointing it at another type's entry
				// would read that type's conversion rules.
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				// Passing null here is handled by SetValue, not by this class, which does no
				// checking of its own.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Wraps each enumerated node without validating that it holds a serial number.
			/// </summary>
			public override object Current { get { return new SerialNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Metadata-only companion: exposes StaticInfo as a SimpleType and nothing else.
	/// </summary>
	public class SerialNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_SerialNumberType2]); } }
		
		public SerialNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Exposes a string content value through the same binder-backed Value pattern.
	/// </summary>
	public class ProjectNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ProjectNameType]); } }
		
		public ProjectNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				// The index constant selects this class's member entry in the shared binder table.
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				// Writes straight into the wrapped node; no length or format check happens in this
				// class.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Creates a fresh ProjectNameType per Current read over the inner node.
			/// </summary>
			public override object Current { get { return new ProjectNameType((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Provides only SimpleType metadata through StaticInfo.
	/// </summary>
	public class ProjectNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ProjectNameType2]); } }
		
		public ProjectNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Exposes a string content value backed entirely by the wrapped node.
	/// </summary>
	public class GroupNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_GroupNameType]); } }
		
		public GroupNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				// Reads the current node content on each call.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Casts each inner item to XmlNode before wrapping it.
			/// </summary>
			public override object Current { get { return new GroupNameType((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Provides only SimpleType metadata through StaticInfo.
	/// </summary>
	public class GroupNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_GroupNameType2]); } }
		
		public GroupNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Exposes a string content value backed entirely by the wrapped node.
	/// </summary>
	public class FamilyNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_FamilyNameType]); } }
		
		public FamilyNameType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				// The write is immediately visible through every wrapper sharing this node.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new FamilyNameType((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Provides only SimpleType metadata through StaticInfo.
	/// </summary>
	public class FamilyNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_FamilyNameType2]); } }
		
		public FamilyNameType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Keeps its content as a string, so no numeric or range conversion happens on read or write.
	/// </summary>
	public class CriticalLevelType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_CriticalLevelType]); } }
		
		public CriticalLevelType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				// Returns the text as converted by CastToString; the class itself parses nothing.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new CriticalLevelType((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Provides only SimpleType metadata through StaticInfo.
	/// </summary>
	public class CriticalLevelType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_CriticalLevelType2]); } }
		
		public CriticalLevelType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// The one class here whose content is numeric: Value reads and writes a decimal instead of a
	/// string.
	/// </summary>
	public class ToleranceType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ToleranceType3]); } }
		
		public ToleranceType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				// CastToDecimal converts the node content to decimal using the descriptor, so text
				// that cannot be read as a number surfaces from that call, not from this class.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				// Uses the decimal overload of SetValue, which turns the number into node text.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Produces ToleranceType3 wrappers so callers get decimal access for each node.
			/// </summary>
			public override object Current { get { return new ToleranceType3((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Provides only SimpleType metadata through StaticInfo.
	/// </summary>
	public class ToleranceType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ToleranceType4]); } }
		
		public ToleranceType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Exposes free-form string content through the binder-backed Value pattern.
	/// </summary>
	public class CommentsType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_CommentsType]); } }
		
		public CommentsType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				// Writes the string as given; this class applies no trimming or length limit.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new CommentsType((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Provides only SimpleType metadata through StaticInfo.
	/// </summary>
	public class CommentsType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_CommentsType2]); } }
		
		public CommentsType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Exposes a string content value through the shared binder tables.
	/// </summary>
	public class RequisitionNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_RequisitionNumberType]); } }
		
		public RequisitionNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				// Writes straight into the wrapped node with no format check here.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new RequisitionNumberType((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Provides only SimpleType metadata through StaticInfo.
	/// </summary>
	public class RequisitionNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_RequisitionNumberType2]); } }
		
		public RequisitionNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
	}
}

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	
	/// <summary>
	/// Exposes a string content value; reads and writes go through the same descriptor and node.
	/// </summary>
	public class AreaType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_AreaType]); } }
		
		public AreaType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				// Reads the live node content on each call.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);

			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				// The write replaces the node content in place.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);

			}
		}
		
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Builds a new AreaType over each node the inner enumerator yields.
			/// </summary>
			public override object Current { get { return new AreaType((System.Xml.XmlNode)InnerCurrent); } }
		}
	
	}
}
