/*
 * Wraps nodes of a System.Xml DOM in typed objects for the goods transfer proof schema types. No
 * class here keeps values in fields: every read and write goes straight through to the wrapped
 * node. Each class looks up its schema metadata in the shared GoodsTransferProof_TypeInfo.binder
 * by a fixed type index for StaticInfo. Classes with a Value property also use a member index,
 * which XmlTreeOperations needs to turn the node's content into a decimal or string and to write
 * it back. Classes described by a ComplexType carry Value and a nested Enumerator that turns a
 * sequence of XmlNode items into wrappers. Those described by a SimpleType only expose metadata
 * and the node.
 */
using Altova.Xml;

namespace XmlV2Class.GoodsTransferProof
{

	#region DescriptionType6 Class

	/// <summary>
	/// Exposes only a SimpleType descriptor and the node passed to its constructor; it has no typed
	/// Value accessor, so reading its content goes through other code.
	/// </summary>
	public class DescriptionType6 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The new modifier hides the base class's static StaticInfo, so the property that runs
		/// depends on the type named in the call. Each get builds a fresh SimpleType around the
		/// binder entry, so two reads return two distinct descriptor objects.
		/// </summary>
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_DescriptionType6]);
			}
		}

		/// <summary>
		/// The base constructor runs first and receives the node, so Node is already set by the
		/// time instantiateMembers is called.
		/// </summary>
		public DescriptionType6( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Has no statements, so construction adds nothing beyond what the base constructor does.
		/// </summary>
		void instantiateMembers()
		{
		}
		
	}
	#endregion //DescriptionType6 Class
	
	#region UnitPriceType3 Class

	/// <summary>
	/// Wraps an element whose content is read and written as a decimal through Value;
	/// UnitPriceType4 below is the matching SimpleType-only wrapper.
	/// </summary>
	public class UnitPriceType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType on every get from the binder's type table; the index constant
		/// selects which schema type is described, so changing it changes the metadata for every
		/// caller.
		/// </summary>
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_UnitPriceType3]);
			}
		}

		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Getter and setter fetch the MemberInfo from binder.Members with the same index constant,
		/// so both always address the same member of the node. Nothing is cached here, so the
		/// result reflects the node as it is at the moment of the call.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				// The content is converted on every read and returned as a decimal, so a price
				// such as 19.99 keeps its exact decimal digits instead of passing through a binary
				// double.
				return XmlTreeOperations.CastToDecimal(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
				// The decimal is handed unchanged to SetValue together with the node and member;
				// this object keeps no copy, so the DOM is the only place the new value lives.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		/// <summary>
		/// Adapts a plain IEnumerator over XmlNode items so that iteration yields UnitPriceType3
		/// wrappers; being internal, only code in the same assembly can create one.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// The inner enumerator is stored through EnumeratorBase; this class adds nothing but
			/// the typed Current.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// The explicit cast throws InvalidCastException when the inner item is not an
					// XmlNode, while a null item passes the cast and reaches the constructor. A
					// new wrapper is built on each read, so reading Current twice at one position
					// gives two distinct objects over the same node.
					return new UnitPriceType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// The wrapper does not clone init; it works on the caller's node, so Value writes land in
		/// that document.
		/// </summary>
		public UnitPriceType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //UnitPriceType3 Class
	
	#region UnitPriceType4 Class

	/// <summary>
	/// Carries only SimpleType metadata for the unit price; reading the decimal content goes
	/// through UnitPriceType3.Value.
	/// </summary>
	public class UnitPriceType4 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_UnitPriceType4]);
			}
		}

		public UnitPriceType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //UnitPriceType4 Class
	
	#region HTSSupplierType Class

	/// <summary>
	/// Wraps an element whose content Value reads and writes as a string, so no numeric parsing
	/// happens in this class.
	/// </summary>
	public class HTSSupplierType : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// As with the other ComplexType wrappers, every read allocates a new descriptor
				// rather than returning a shared one.
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_HTSSupplierType]);
			}
		}

		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// The same member index is looked up again in both accessors, so a change to the constant
		/// affects reading and writing together.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
				// CastToString is used instead of a numeric cast, so the value comes back as text
				// exactly as XmlTreeOperations extracts it from the node.
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
				// Writes the string into the wrapped node; a later get on any wrapper of the same
				// node reads what was written here.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Builds a fresh HTSSupplierType for each access of Current; an inner item
					// that is not an XmlNode makes the cast throw.
					return new HTSSupplierType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public HTSSupplierType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //HTSSupplierType Class
	
	#region HTSSupplierType2 Class

	/// <summary>
	/// Metadata-only counterpart of HTSSupplierType; it has no Value property, so only StaticInfo
	/// and the node are available.
	/// </summary>
	public class HTSSupplierType2 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_HTSSupplierType2]);
			}
		}

		public HTSSupplierType2( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //HTSSupplierType2 Class
	
	#region DedicatedTimeType3 Class

	/// <summary>
	/// Wraps an element with decimal content; DedicatedTimeType4 is the SimpleType-only
	/// counterpart.
	/// </summary>
	public class DedicatedTimeType3 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_DedicatedTimeType3]);
			}
		}

		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Reads and writes go through the binder member for DedicatedTimeType3. A decimal keeps
		/// fractional amounts exactly, so 1.5 stays 1.5 when written back.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
				// Conversion runs on each get; a value that XmlTreeOperations cannot convert to
				// decimal surfaces here at read time, not when the wrapper is built.
				return XmlTreeOperations.CastToDecimal(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Each Current read wraps the current node anew; the wrapper shares the node,
					// not a copy of it.
					return new DedicatedTimeType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public DedicatedTimeType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //DedicatedTimeType3 Class
	
	#region DedicatedTimeType4 Class

	/// <summary>
	/// Exposes only a SimpleType descriptor; the decimal content of this schema type is read
	/// through DedicatedTimeType3.
	/// </summary>
	public class DedicatedTimeType4 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_DedicatedTimeType4]);
			}
		}

		public DedicatedTimeType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //DedicatedTimeType4 Class
	
	#region TransitTimeType3 Class

	/// <summary>
	/// Wraps an element with decimal content, following the same Value and Enumerator arrangement
	/// as DedicatedTimeType3.
	/// </summary>
	public class TransitTimeType3 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_TransitTimeType3]);
			}
		}

		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Getter and setter each fetch the TransitTimeType3 member info, so the pair cannot drift
		/// apart on which member they use.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_TransitTimeType3_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_TransitTimeType3_altova_unnamed];
				// The setter writes straight into Node; there is no validation in this class
				// before the value reaches SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each enumerated node in a new TransitTimeType3; a null inner item
					// yields a wrapper around null.
					return new TransitTimeType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public TransitTimeType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //TransitTimeType3 Class
	
	#region TransitTimeType4 Class

	/// <summary>
	/// Metadata-only wrapper; StaticInfo describes the simple type and no value accessor is
	/// defined.
	/// </summary>
	public class TransitTimeType4 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_TransitTimeType4]);
			}
		}

		public TransitTimeType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //TransitTimeType4 Class
	
	#region HandlingTimeType3 Class

	/// <summary>
	/// Wraps an element with decimal content through Value and offers an Enumerator for sequences
	/// of such nodes.
	/// </summary>
	public class HandlingTimeType3 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_HandlingTimeType3]);
			}
		}

		void instantiateMembers()
		{
		}
		
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_HandlingTimeType3_altova_unnamed];
				// Converts the node's content to decimal on every read; callers that read often
				// pay for the lookup and conversion each time.
				return XmlTreeOperations.CastToDecimal(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_HandlingTimeType3_altova_unnamed];
				// Writes through XmlTreeOperations using the same member info as the getter, so a
				// value set here reads back through Value.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new HandlingTimeType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public HandlingTimeType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //HandlingTimeType3 Class
	
	#region HandlingTimeType4 Class

	/// <summary>
	/// SimpleType-only counterpart of HandlingTimeType3; only the descriptor and the node are
	/// exposed.
	/// </summary>
	public class HandlingTimeType4 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_HandlingTimeType4]);
			}
		}

		public HandlingTimeType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //HandlingTimeType4 Class
	
	#region ToleranceType3 Class

	/// <summary>
	/// Wraps an element with decimal content; ToleranceType4 is the matching SimpleType-only
	/// wrapper.
	/// </summary>
	public class ToleranceType3 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ToleranceType3]);
			}
		}

		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Stored as decimal, so a tolerance such as 0.05 keeps its exact value between a write and
		/// a later read.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// The cast to XmlNode fails with InvalidCastException for any other item type.
					return new ToleranceType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public ToleranceType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //ToleranceType3 Class
	
	#region ToleranceType4 Class

	/// <summary>
	/// Exposes only SimpleType metadata for the tolerance type.
	/// </summary>
	public class ToleranceType4 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ToleranceType4]);
			}
		}

		public ToleranceType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //ToleranceType4 Class
	
	#region AssignedPercentageType Class

	/// <summary>
	/// Wraps an element with decimal content; the Value property reads and writes it against the
	/// AssignedPercentageType member of the binder.
	/// </summary>
	public class AssignedPercentageType : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_AssignedPercentageType]);
			}
		}

		void instantiateMembers()
		{
		}
		
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				// The decimal is returned as read from the node; no scaling is applied here, so
				// whether 12.5 means twelve and a half percent depends on the document content.
				return XmlTreeOperations.CastToDecimal(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				// Whatever decimal is passed, including negatives or values above 100, goes to
				// SetValue unchanged; this class sets no range.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new AssignedPercentageType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public AssignedPercentageType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //AssignedPercentageType Class
	
	#region AssignedPercentageType2 Class

	/// <summary>
	/// Metadata-only counterpart of AssignedPercentageType.
	/// </summary>
	public class AssignedPercentageType2 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
			}
		}

		public AssignedPercentageType2( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //AssignedPercentageType2 Class
	
	#region LineNumberType3 Class

	/// <summary>
	/// Wraps an element whose content is handled as a string, so a line number such as 010 keeps
	/// its leading zero rather than being parsed as 10 here.
	/// </summary>
	public class LineNumberType3 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_LineNumberType3]);
			}
		}

		void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_LineNumberType3_altova_unnamed];
				// Reads the content as text via CastToString on every access.
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_LineNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// A new LineNumberType3 is built for each read of Current, over the node the
					// inner enumerator currently points at.
					return new LineNumberType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public LineNumberType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //LineNumberType3 Class
	
	#region LineNumberType4 Class

	/// <summary>
	/// SimpleType-only wrapper for the line number type; it provides no Value accessor.
	/// </summary>
	public class LineNumberType4 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_LineNumberType4]);
			}
		}

		public LineNumberType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //LineNumberType4 Class
	
	#region SOLMERENCodeType3 Class

	/// <summary>
	/// Wraps an element with string content through Value and offers an Enumerator for sequences of
	/// such nodes.
	/// </summary>
	public class SOLMERENCodeType3 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_SOLMERENCodeType3]);
			}
		}

		void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
				// The content is returned as a string, so any code format is kept exactly as
				// extracted from the node.
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_SOLMERENCodeType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new SOLMERENCodeType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public SOLMERENCodeType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //SOLMERENCodeType3 Class
	
	#region SOLMERENCodeType4 Class

	/// <summary>
	/// Exposes only SimpleType metadata and the node.
	/// </summary>
	public class SOLMERENCodeType4 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_SOLMERENCodeType4]);
			}
		}

		public SOLMERENCodeType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //SOLMERENCodeType4 Class
	
	#region RevType3 Class

	/// <summary>
	/// Wraps an element with string content; RevType4 is the SimpleType-only counterpart.
	/// </summary>
	public class RevType3 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_RevType3]);
			}
		}

		void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_RevType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_RevType3_altova_unnamed];
				// The string goes unchanged into the wrapped node through SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new RevType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public RevType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //RevType3 Class
	
	#region RevType4 Class

	/// <summary>
	/// Metadata-only wrapper for the RevType4 schema type.
	/// </summary>
	public class RevType4 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_RevType4]);
			}
		}

		public RevType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //RevType4 Class
	
	#region StatusType3 Class

	/// <summary>
	/// Wraps an element with string content. Value reads and writes the text, and Enumerator yields
	/// StatusType3 wrappers over a node sequence.
	/// </summary>
	public class StatusType3 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_StatusType3]);
			}
		}

		void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_StatusType3_altova_unnamed];
				// No set of allowed status values is checked in this class; the text is returned
				// as CastToString produces it.
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_StatusType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new StatusType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public StatusType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //StatusType3 Class
	
	#region StatusType4 Class

	/// <summary>
	/// Carries only SimpleType metadata for StatusType4.
	/// </summary>
	public class StatusType4 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_StatusType4]);
			}
		}

		public StatusType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //StatusType4 Class
	
	#region ExtraSupplierDataType Class

	/// <summary>
	/// Wraps an element with string content, using the same Value and Enumerator arrangement as the
	/// other ComplexType wrappers here.
	/// </summary>
	public class ExtraSupplierDataType : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
			}
		}

		void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				// Writes the text into the node each time it is set; nothing is buffered in this
				// object.
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new ExtraSupplierDataType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public ExtraSupplierDataType( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //ExtraSupplierDataType Class
	
	#region ExtraSupplierDataType2 Class

	/// <summary>
	/// SimpleType-only counterpart of ExtraSupplierDataType.
	/// </summary>
	public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
			}
		}

		public ExtraSupplierDataType2( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //ExtraSupplierDataType2 Class
	
	#region CompanyPartNumberType3 Class

	/// <summary>
	/// Wraps an element with string content; CompanyPartNumberType4 is the SimpleType-only
	/// counterpart.
	/// </summary>
	public class CompanyPartNumberType3 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
			}
		}

		void instantiateMembers()
		{
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				// Part numbers are read as text, so characters such as letters, dashes or leading
				// zeros are not lost to numeric parsing here.
				return XmlTreeOperations.CastToString(Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memberInfo, value);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Builds a new CompanyPartNumberType3 for each read of Current; the wrapper
					// shares the node with the enumerated sequence.
					return new CompanyPartNumberType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public CompanyPartNumberType3( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

	}
	#endregion //CompanyPartNumberType3 Class
	
	#region CompanyPartNumberType4 Class

	/// <summary>
	/// Exposes only SimpleType metadata for the company part number type; its content is read
	/// through CompanyPartNumberType3.
	/// </summary>
	public class CompanyPartNumberType4 : Altova.Xml.TypeBase
	{
		static public new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
			}
		}

		public CompanyPartNumberType4( System.Xml.XmlNode init ) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}
		
	}
	#endregion //CompanyPartNumberType4 Class

}
