/*
 * Each class here wraps one System.Xml.XmlNode handed to its constructor and gives typed access to
 * that node's own content through shared metadata in Prepedimento_TypeInfo.binder. Most names come
 * in pairs: the first class publishes a ComplexType descriptor and has Value accessors plus a
 * nested Enumerator, and its partner publishes a SimpleType descriptor and has no accessors. Every
 * accessor looks up its MemberInfo from binder.Members on each call and hands the read or write to
 * XmlTreeOperations, so the node is the only per-instance state and the binder tables are shared
 * by all instances. ItemTypeType and TypeOfMaterialType also map the content to an enum by facet
 * position and can stamp an xsi:type attribute.
 */
using Altova.Types;

namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Wraps a node whose content is read and written as a decimal; it has no child-element or
	/// attribute accessors.
	/// </summary>
	public class HandlingTimeType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The new modifier hides the inherited StaticInfo, and each read builds a fresh
		/// ComplexType around the binder.Types entry selected by this class's type index, so
		/// callers should not rely on getting the same descriptor object twice.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_HandlingTimeType3]); }
		}


		#region Constructors

		/// <summary>
		/// The node is passed straight to TypeBase, and the accessors below work on the inherited
		/// Node, so every read and write goes to the caller's node.
		/// </summary>
		public HandlingTimeType3(System.Xml.XmlNode init) : base(init)
		{
			// instantiateMembers has an empty body, so construction does nothing beyond the base
			// call.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// Both the getter and the setter fetch the same MemberInfo, so what SetValue writes is
		/// described by the same metadata that CastToDecimal uses to read it back.
		/// </summary>
		public decimal Value
		{
			get
			{
				// The member key ending in unnamed sits in the base-content region, so it
				// describes the node's own text content and not a child element or attribute.
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_HandlingTimeType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_HandlingTimeType3_altova_unnamed];
				// The value is passed on as a decimal, and how it is formatted into the node's
				// text is left to SetValue and the member's metadata.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Adapts a plain IEnumerator over XML nodes so that each item comes out as a
		/// HandlingTimeType3 wrapper.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// A new wrapper is built on every read of Current, so two reads at the same
				// position give distinct objects over one node, and an inner item that is not an
				// XmlNode makes the cast throw InvalidCastException.
				get { return new HandlingTimeType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Partner of HandlingTimeType3 that holds only a node and a SimpleType descriptor; with no
	/// Value accessor, its content can be reached only through the inherited members.
	/// </summary>
	public class HandlingTimeType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Wraps its binder.Types entry in a SimpleType instead of a ComplexType, and like the
		/// other descriptors it is rebuilt on every read.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_HandlingTimeType4]); }
		}


		#region Constructors

		/// <summary>
		/// Keeps the caller's node through the base constructor, and the call below does nothing.
		/// </summary>
		public HandlingTimeType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Wraps a node whose own content is a decimal and follows the same read and write path as
	/// HandlingTimeType3, keyed by its own type and member indexes.
	/// </summary>
	public class ToleranceType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ToleranceType3]); }
		}


		#region Constructors

		public ToleranceType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The getter converts the node's content with CastToDecimal and the setter writes through
		/// SetValue, each using the ToleranceType3 unnamed member.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Yields a new ToleranceType3 over each node of the inner enumeration, and it throws if an
		/// item is not an XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new ToleranceType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Descriptor-only partner of ToleranceType3, with no accessors of its own.
	/// </summary>
	public class ToleranceType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ToleranceType4]); }
		}


		#region Constructors

		public ToleranceType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Decimal content wrapper keyed by the AssignedPercentageType entries of the binder.
	/// </summary>
	public class AssignedPercentageType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_AssignedPercentageType]); }
		}


		#region Constructors

		public AssignedPercentageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The decimal is passed to and from the node unchanged, and nothing here checks its range
		/// or scale, so any limits come only from the member's metadata inside XmlTreeOperations.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Wraps each node from the inner enumerator as an AssignedPercentageType when Current is
		/// read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new AssignedPercentageType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// SimpleType-only partner of AssignedPercentageType.
	/// </summary>
	public class AssignedPercentageType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_AssignedPercentageType2]); }
		}


		#region Constructors

		public AssignedPercentageType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// From here on the paired complex classes hold string content and differ from one another only
	/// in their binder indexes.
	/// </summary>
	public class LineNumberType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_LineNumberType3]); }
		}


		#region Constructors

		public LineNumberType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The getter reads through CastToString and the setter writes the string through SetValue;
		/// LineNumberType3 does not parse the text as a number despite its name.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_LineNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_LineNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Produces a fresh LineNumberType3 per read of Current over the node at the inner
		/// position.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new LineNumberType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Descriptor-only partner of LineNumberType3.
	/// </summary>
	public class LineNumberType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_LineNumberType4]); }
		}


		#region Constructors

		public LineNumberType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// String content wrapper keyed by the SOLMERENCodeType3 entries of the binder.
	/// </summary>
	public class SOLMERENCodeType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SOLMERENCodeType3]); }
		}


		#region Constructors

		public SOLMERENCodeType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The getter returns the node's content as a string and the setter writes it back, and no
		/// format is checked at this level.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Wraps each enumerated node as a SOLMERENCodeType3.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new SOLMERENCodeType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// SimpleType-only partner of SOLMERENCodeType3.
	/// </summary>
	public class SOLMERENCodeType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SOLMERENCodeType4]); }
		}


		#region Constructors

		public SOLMERENCodeType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// String content wrapper keyed by the RevType3 entries of the binder.
	/// </summary>
	public class RevType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RevType3]); }
		}


		#region Constructors

		public RevType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The getter reads and the setter writes the node's own text through the RevType3 unnamed
		/// member.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RevType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RevType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Wraps each enumerated node as a RevType3 when Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new RevType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Descriptor-only partner of RevType3.
	/// </summary>
	public class RevType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RevType4]); }
		}


		#region Constructors

		public RevType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// String content wrapper keyed by the StatusType3 entries; unlike ItemTypeType, it has no enum
	/// view of its content.
	/// </summary>
	public class StatusType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_StatusType3]); }
		}


		#region Constructors

		public StatusType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The text is read and written as is through XmlTreeOperations, with no mapping to an
		/// enum.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_StatusType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_StatusType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Wraps each enumerated node as a StatusType3.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new StatusType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// SimpleType-only partner of StatusType3.
	/// </summary>
	public class StatusType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_StatusType4]); }
		}


		#region Constructors

		public StatusType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// String content wrapper keyed by the ExtraSupplierDataType entries; here the partner is named
	/// with a 2 suffix.
	/// </summary>
	public class ExtraSupplierDataType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ExtraSupplierDataType]); }
		}


		#region Constructors

		public ExtraSupplierDataType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The getter and setter both use the ExtraSupplierDataType unnamed member to convert
		/// between the node's content and a string.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Wraps each enumerated node as an ExtraSupplierDataType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new ExtraSupplierDataType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Descriptor-only partner of ExtraSupplierDataType.
	/// </summary>
	public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]); }
		}


		#region Constructors

		public ExtraSupplierDataType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// String content wrapper keyed by the CompanyPartNumberType3 entries of the binder.
	/// </summary>
	public class CompanyPartNumberType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyPartNumberType3]); }
		}


		#region Constructors

		public CompanyPartNumberType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The getter reads through CastToString and the setter writes through SetValue, with the
		/// same member metadata on both sides.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Wraps each enumerated node as a CompanyPartNumberType3.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new CompanyPartNumberType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// SimpleType-only partner of CompanyPartNumberType3.
	/// </summary>
	public class CompanyPartNumberType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyPartNumberType4]); }
		}


		#region Constructors

		public CompanyPartNumberType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Wraps a node whose text is meant to be one of two enumerated facets, and it offers both a
	/// typed enum view and a raw string view of the same content.
	/// </summary>
	public class ItemTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ItemTypeType]); }
		}


		#region Constructors

		public ItemTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods

		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// Both views resolve the same unnamed member, so a write through either one is seen by the
		/// other on the next read.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// The text is read as a string, and GetEnumerationIndex is given the bounds 0 and
				// 2, which match the two named enum values, before the result is cast to
				// EnumValues.
				return (EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Only 0 (eP) and 1 (eM) pass the check; for example, eM selects facets[1] and
				// that facet's stringValue becomes the node's text, while Invalid (-1) or any cast
				// value of 2 or more throws IndexOutOfRangeException before the node is touched.
				if (value >= 0 && value < (EnumValues)2) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Reads and writes the raw text without the facet check that EnumerationValue applies, so
		/// use EnumerationValue when the content must be one of the listed facets.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

		#region xsi:type accessor methods

		/// <summary>
		/// Sets xsi:type in the XML Schema instance namespace to the unqualified name ItemType,
		/// which tells a schema-aware reader which type to apply to the element.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
		}
#endregion

#region static enumerator
		/// <summary>
		/// Wraps each enumerated node as an ItemTypeType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new ItemTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
		/// <summary>
		/// The declaration order gives eP the value 0 and eM the value 1, and these must stay in
		/// step with the facet order in the type metadata, because the setter indexes facets by the
		/// enum value.
		/// </summary>
		public enum EnumValues
		{
			eP,
			eM,
			/// <summary>
			/// Invalid is -1, outside the facet range, so the setter always rejects it.
			/// </summary>
			Invalid = -1,
		}
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// String content wrapper keyed by the ISOCountryType6 entries of the binder.
	/// </summary>
	public class ISOCountryType6 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ISOCountryType6]); }
		}


		#region Constructors

		public ISOCountryType6(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The getter returns the country text as stored and the setter writes it unchanged, and no
		/// code list is checked here.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ISOCountryType6_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ISOCountryType6_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Wraps each enumerated node as an ISOCountryType6.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new ISOCountryType6((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Descriptor-only partner of ISOCountryType6.
	/// </summary>
	public class ISOCountryType7 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ISOCountryType7]); }
		}


		#region Constructors

		public ISOCountryType7(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// String content wrapper keyed by the HTSPlantType entries, with HTSPlantType2 as its partner.
	/// </summary>
	public class HTSPlantType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_HTSPlantType]); }
		}


		#region Constructors

		public HTSPlantType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The getter and setter move the node's text through the HTSPlantType unnamed member.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Wraps each enumerated node as an HTSPlantType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new HTSPlantType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// SimpleType-only partner of HTSPlantType.
	/// </summary>
	public class HTSPlantType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_HTSPlantType2]); }
		}


		#region Constructors

		public HTSPlantType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Enumerated string content wrapper like ItemTypeType, but with six facets.
	/// </summary>
	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_TypeOfMaterialType]); }
		}


		#region Constructors

		public TypeOfMaterialType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods

		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// The bounds passed are 0 and 6, one per named value from eFERT to eZROH.
				return (EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Values 0 through 5 are accepted; for example, eZFHM is 3, so
				// facets[3].stringValue is written, while Invalid or any cast value of 6 or more
				// throws IndexOutOfRangeException and the node is left unchanged.
				if (value >= 0 && value < (EnumValues)6) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// The raw string view does not pass through the six-value check applied by
		/// EnumerationValue.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

		#region xsi:type accessor methods

		/// <summary>
		/// Marks the node with xsi:type TypeOfMaterial in the XML Schema instance namespace.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
		}
#endregion

#region static enumerator
		/// <summary>
		/// Wraps each enumerated node as a TypeOfMaterialType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new TypeOfMaterialType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
		/// <summary>
		/// The declaration order fixes eFERT at 0 up to eZROH at 5, and these indexes are used
		/// directly into the facets list, so reordering or inserting a value changes which text is
		/// written.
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
			/// Invalid is -1 and is never a valid facet index for the setter.
			/// </summary>
			Invalid = -1,
		}
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// String content wrapper keyed by the SerialNumberType entries of the binder.
	/// </summary>
	public class SerialNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SerialNumberType]); }
		}


		#region Constructors

		public SerialNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors

		#region Element Accessor methods

		#endregion // Element Accessor methods

		#region Attribute Accessor methods


		#endregion // Attribute Accessor methods

		#region AnyAttribute Accessor methods

		#endregion // AnyAttribute Accessor methods

		#region Base Content Accessor methods
		/// <summary>
		/// The getter reads and the setter writes the serial text through the SerialNumberType
		/// unnamed member.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		#endregion // Base Content Accessor methods

#region static enumerator
		/// <summary>
		/// Wraps each enumerated node as a SerialNumberType.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get { return new SerialNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
#endregion
	}
}
namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Descriptor-only partner of SerialNumberType that keeps its node through the base
	/// constructor.
	/// </summary>
	public class SerialNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SerialNumberType2]); }
		}


		#region Constructors

		public SerialNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors
	}
}
