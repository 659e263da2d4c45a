/*
 * Wraps nodes of a System.Xml DOM tree in typed accessor classes built on Altova.Xml.TypeBase, for
 * the schema types of the Yard_Reception_InOut document. Many types come in pairs. The first class
 * in a pair is a complex-type wrapper that exposes the node's content as Value (decimal or string)
 * and has a nested Enumerator. The second, named with a "2" or the next number, carries only
 * simple-type metadata. Every accessor looks up its metadata in the shared
 * Yard_Reception_InOut_TypeInfo.binder tables by a constant index, then hands the node and that
 * metadata to Altova.Xml.XmlTreeOperations to read or write. None of these classes stores a value
 * in a field of its own, so every read and write goes to the wrapped XmlNode.
 */
using System;
using System.Collections;
using System.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	/// <summary>
	/// Simple-type wrapper with no value accessor of its own. Apart from the node it hands to
	/// TypeBase, it only exposes StaticInfo, a SimpleType description built from the shared binder.
	/// </summary>
	public class TransitTimeType2 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Builds a new SimpleType on every read from the binder's Types table, indexed by this
			// type's constant. Two reads therefore return distinct objects over the same table
			// entry, and comparing them by reference yields false.
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_TransitTimeType2]);
			}
		}

		/// Constructor to be used by derived classes
		public TransitTimeType2(XmlNode init) : base(init)
		{
			// instantiateMembers is empty, so construction amounts to passing the node to
			// TypeBase. Any member setup added there runs for every instance, because the only
			// constructor calls it.
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Complex-type wrapper whose whole content is one unnamed simple member, read and written as a
	/// decimal through Value. The nested Enumerator turns a sequence of matching nodes into
	/// instances of this class.
	/// </summary>
	public class HandlingTimeType : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Unlike the metadata-only companion classes, this metadata is wrapped as a
				// ComplexType. It still comes from the same binder Types table through a constant
				// index.
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_HandlingTimeType]);
			}
		}

		/// Constructor to be used by derived classes
		public HandlingTimeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public decimal Value
		{
			get
			{
				// The member info for the unnamed content is fetched again on every get and set
				// rather than kept in a field. It tells XmlTreeOperations which member of the node
				// holds the value and carries that member's schema data type.
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				// Converts the node's content to decimal according to that member info. How
				// missing or non-numeric content is handled is decided inside CastToDecimal, not
				// in this class.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				// Writes the decimal into the node through the same member info the getter reads,
				// so the getter and setter always address the same content.
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		/// <summary>
		/// Adapts an IEnumerator of XmlNode items for EnumeratorBase, so code iterating a set of
		/// nodes receives HandlingTimeType wrappers instead of raw nodes.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					// Creates a new wrapper on every read of Current, so two reads at the same
					// position give different objects over the same node. An item that is not an
					// XmlNode fails the cast with InvalidCastException.
					return new HandlingTimeType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of HandlingTimeType. It has no Value, so the content has to be read
	/// through the complex-type wrapper.
	/// </summary>
	public class HandlingTimeType2 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_HandlingTimeType2]);
			}
		}

		/// Constructor to be used by derived classes
		public HandlingTimeType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Same shape as HandlingTimeType. One unnamed decimal member is exposed as Value and read and
	/// written directly on the wrapped node.
	/// </summary>
	public class ToleranceType : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ToleranceType]);
			}
		}

		/// Constructor to be used by derived classes
		public ToleranceType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public decimal Value
		{
			get
			{
				// Indexed by the ToleranceType member constant. If this were paired with another
				// type's constant, the accessor would read and write the wrong schema member.
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
				// Passes any decimal straight to SetValue, and this class applies no bounds check
				// before writing.
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new ToleranceType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of ToleranceType.
	/// </summary>
	public class ToleranceType2 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ToleranceType2]);
			}
		}

		/// Constructor to be used by derived classes
		public ToleranceType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Decimal-valued wrapper built like ToleranceType. Value returns whatever decimal the node's
	/// content converts to, with no range check in this class.
	/// </summary>
	public class AssignedPercentageType : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_AssignedPercentageType]);
			}
		}

		/// Constructor to be used by derived classes
		public AssignedPercentageType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				// The setter adds no bounds either, so a value such as 150 reaches SetValue
				// unchanged from this class.
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new AssignedPercentageType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of AssignedPercentageType.
	/// </summary>
	public class AssignedPercentageType2 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
			}
		}

		/// Constructor to be used by derived classes
		public AssignedPercentageType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String-valued wrapper. Value reads the content as text through CastToString and writes it
	/// back through SetValue, with no parsing or trimming in this class.
	/// </summary>
	public class LineNumberType : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_LineNumberType]);
			}
		}

		/// Constructor to be used by derived classes
		public LineNumberType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
				// Returns the content as text. Leading zeros or padding in the content are not
				// altered by any code in this class.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					// Wraps each enumerated node as a LineNumberType. A new object is built on
					// each read of Current.
					return new LineNumberType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of LineNumberType.
	/// </summary>
	public class LineNumberType2 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_LineNumberType2]);
			}
		}

		/// Constructor to be used by derived classes
		public LineNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String-valued wrapper with the same accessors as LineNumberType, bound to its own member
	/// constant.
	/// </summary>
	public class SOLMERENCodeType : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
			}
		}

		/// Constructor to be used by derived classes
		public SOLMERENCodeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				// Any string is handed to SetValue as is. No facet or length check is made in this
				// class.
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new SOLMERENCodeType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of SOLMERENCodeType.
	/// </summary>
	public class SOLMERENCodeType2 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);
			}
		}

		/// Constructor to be used by derived classes
		public SOLMERENCodeType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String-valued wrapper built like LineNumberType, with its own type and member constants.
	/// </summary>
	public class RevType : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_RevType]);
			}
		}

		/// Constructor to be used by derived classes
		public RevType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new RevType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of RevType.
	/// </summary>
	public class RevType2 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_RevType2]);
			}
		}

		/// Constructor to be used by derived classes
		public RevType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Value is a plain string here. Unlike ItemTypeType, there is no EnumValues mapping, so this
	/// class accepts any text.
	/// </summary>
	public class StatusType : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_StatusType]);
			}
		}

		/// Constructor to be used by derived classes
		public StatusType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new StatusType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of StatusType.
	/// </summary>
	public class StatusType2 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_StatusType2]);
			}
		}

		/// Constructor to be used by derived classes
		public StatusType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String-valued wrapper with the same accessor pattern as the other text types.
	/// </summary>
	public class ExtraSupplierDataType : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
			}
		}

		/// Constructor to be used by derived classes
		public ExtraSupplierDataType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new ExtraSupplierDataType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of ExtraSupplierDataType.
	/// </summary>
	public class ExtraSupplierDataType2 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
			}
		}

		/// Constructor to be used by derived classes
		public ExtraSupplierDataType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Numbered 3 and 4 rather than plain and 2, but the pairing of a complex wrapper with a
	/// metadata-only simple type is the same as for the other pairs.
	/// </summary>
	public class CompanyPartNumberType3 : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
			}
		}

		/// Constructor to be used by derived classes
		public CompanyPartNumberType3(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new CompanyPartNumberType3 ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of CompanyPartNumberType3.
	/// </summary>
	public class CompanyPartNumberType4 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
			}
		}

		/// Constructor to be used by derived classes
		public CompanyPartNumberType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Complex-type wrapper for content restricted to a list of enumeration facets.
	/// EnumerationValue maps the text to EnumValues, and Value gives the raw string. Both use the
	/// same unnamed member, so setting either one changes what the other reads.
	/// </summary>
	public class ItemTypeType : Altova.Xml.TypeBase
	{
		/// Enumeration values
		public enum EnumValues
		{
			/// <summary>
			/// Member numbers are facet positions shifted down by one, because the setter writes
			/// facets[value + 1]. So eP selects facets[1] and eM selects facets[2].
			/// </summary>
			eP = 0,
			eM = 1,
			/// <summary>
			/// Invalid is -1, which the setter rejects with IndexOutOfRangeException. The getter
			/// casts its integer result straight to this enum, so a -1 from it appears as Invalid.
			/// </summary>
			Invalid = -1
		}

		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ItemTypeType]);
			}
		}

		/// Constructor to be used by derived classes
		public ItemTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Reads the content as text, then GetEnumerationIndex looks it up against the
				// member's metadata. The arguments 1 and 2 equal the facet offset and the member
				// count the setter uses. The integer result is cast to EnumValues without further
				// checks.
				return (EnumValues)
					GetEnumerationIndex(altova_mi, Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi), 1, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Only 0 and 1 pass this test. Invalid, or any other integer cast to EnumValues,
				// throws before the node is touched. For eM (1), the text written is
				// facets[2].stringValue.
				if ((int) value >= 0 && (int) value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, altova_mi.DataType.facets[(int) value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// Value
		public string Value
		{
			// Raw access to the same member as EnumerationValue. This setter writes any string
			// without checking it against the facets.
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		/// Sets the xsi:type here if the TypeBase instance was created as anonymous type
		public void SetXsiType()
		{
			// Writes xsi:type in the XMLSchema-instance namespace. The qualified name has an empty
			// namespace URI, so the type name ItemType is written without a namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node,
				"xsi:type", "http://www.w3.org/2001/XMLSchema-instance",
				new System.Xml.XmlQualifiedName("ItemType", ""));
		}

		/// <summary>
		/// Wraps each enumerated node as an ItemTypeType, building a new object on each read of
		/// Current.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new ItemTypeType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// String-valued wrapper, numbered 5 and 6 with its companion. Value reads and writes the
	/// content as text.
	/// </summary>
	public class ISOCountryType5 : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ISOCountryType5]);
			}
		}

		/// Constructor to be used by derived classes
		public ISOCountryType5(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new ISOCountryType5 ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of ISOCountryType5.
	/// </summary>
	public class ISOCountryType6 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ISOCountryType6]);
			}
		}

		/// Constructor to be used by derived classes
		public ISOCountryType6(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Enumeration wrapper built like ItemTypeType, with six members instead of two.
	/// </summary>
	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{
		/// Enumeration values
		public enum EnumValues
		{
			/// <summary>
			/// The six members, numbered 0 to 5, map to facets[1] through facets[6]. For example,
			/// eZHIB (4) writes facets[5].stringValue.
			/// </summary>
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1
		}

		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
			}
		}

		/// Constructor to be used by derived classes
		public TypeOfMaterialType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Same lookup as in ItemTypeType, with the member count raised to 6 and the offset
				// kept at 1.
				return (EnumValues)
					GetEnumerationIndex(altova_mi, Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi), 1, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Accepts 0 through 5. eZROH (5) is the last valid member and writes facets[6],
				// while Invalid (-1) or 6 throws IndexOutOfRangeException. Adding a facet means
				// changing the enum, this bound and the getter's count together.
				if ((int) value >= 0 && (int) value < 6)
					Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, altova_mi.DataType.facets[(int) value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		/// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		/// Sets the xsi:type here if the TypeBase instance was created as anonymous type
		public void SetXsiType()
		{
			// Uses TypeOfMaterial as the xsi:type name, which differs from the class name. The
			// namespace URI is empty, as in ItemTypeType.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node,
				"xsi:type", "http://www.w3.org/2001/XMLSchema-instance",
				new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
		}

		/// <summary>
		/// Wraps each enumerated node as a TypeOfMaterialType. Items that are not XmlNode fail the
		/// cast.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new TypeOfMaterialType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// String-valued wrapper with the same Value accessor pattern as the other text types.
	/// </summary>
	public class HTSPlantType : Altova.Xml.TypeBase
	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_HTSPlantType]);
			}
		}

		/// Constructor to be used by derived classes
		public HTSPlantType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}

		/// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				// Returns the content as text through CastToString, with no conversion in this
				// class.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, altova_mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo altova_mi = Yard_Reception_InOut_TypeInfo.binder
					.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, altova_mi, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current

			{
				get
				{
					return new HTSPlantType ((XmlNode) InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Metadata-only companion of HTSPlantType.
	/// </summary>
	public class HTSPlantType2 : Altova.Xml.TypeBase

	{
		/// Type information (Altova format)
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(
					Yard_Reception_InOut_TypeInfo.binder
					.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_HTSPlantType2]);
			}
		}

		/// Constructor to be used by derived classes
		public HTSPlantType2(XmlNode init) : base(init)
		{
			// As in every class here, construction only passes the node to TypeBase, because
			// instantiateMembers adds nothing.
			instantiateMembers();
		}

		/// instantiates member variables
		void instantiateMembers()
		{
		}
	}
}
