/*
 * Typed wrappers over System.Xml nodes for one schema namespace. Each class takes an existing
 * XmlNode in its constructor, passes it to Altova.Xml.TypeBase, and reads or writes that node's
 * content through Altova.Xml.XmlTreeOperations. The classes with a Value property pair a
 * ComplexType StaticInfo with a nested Enumerator that turns a sequence of nodes into wrappers;
 * the others expose only a SimpleType StaticInfo and the constructor. Every type and member lookup
 * indexes the shared tables in Prepedimento_TypeInfo.binder with generated constants, so those
 * constants must stay in step with the tables. None of these classes declares fields of its own;
 * each access reads the binder and the inherited Node again.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using System.Runtime.CompilerServices;
using Altova.Types;
namespace  XmlV2Class
{
	namespace Prepedimento
	{
		/// <summary>
		/// Exposes the wrapped node's content as a string, with ComplexType metadata; StatusType2
		/// below carries the SimpleType metadata for the same base name.
		/// </summary>
		public class StatusType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType descriptor from the binder's type table on every read, so
			/// two reads give distinct objects and callers should not compare them by reference.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_StatusType] );
				}
			}
			/// <summary>
			/// The node goes to the TypeBase constructor first, and instantiateMembers runs only
			/// after that; the Value accessors below operate on the inherited Node.
			/// </summary>
			public StatusType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			/// <summary>
			/// The body is empty, so the constructor does no work beyond the base constructor.
			/// </summary>
			private void instantiateMembers()
			{
			}
			public string Value
			{
				get
				{
					// The descriptor for the type's unnamed content member is looked up on every
					// access rather than cached, which keeps the getter and setter on the same
					// table entry.
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
					// CastToString converts the node's content using that descriptor; what comes
					// back for an empty or absent value is decided inside the library, not here.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
					// Uses the same node and descriptor pair as the getter, so reading and writing
					// always target one member.
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				/// <summary>
				/// The inner enumerator is handed unchanged to EnumeratorBase, which exposes its
				/// current item as InnerCurrent; only Current is overridden here.
				/// </summary>
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Each read of Current allocates a new StatusType over the current node,
						// so two reads without advancing give distinct wrappers on the same node.
						// An item that is not an XmlNode throws InvalidCastException, and a null
						// item reaches the constructor as null.
						return new Prepedimento.StatusType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Metadata-only counterpart of StatusType: StaticInfo returns a SimpleType, and the class
		/// has no Value accessor and no Enumerator.
		/// </summary>
		public class StatusType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// A new SimpleType descriptor is created on each read, indexed by this class's
					// own type constant.
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_StatusType2] );
				}
			}
			public StatusType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Same string-content pattern as StatusType, keyed by the ExtraCustomerDataType entries in
		/// the binder's type and member tables.
		/// </summary>
		public class ExtraCustomerDataType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_ExtraCustomerDataType] );
				}
			}
			public ExtraCustomerDataType(System.Xml.XmlNode init)
				: base(init)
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
					// All member constants share one integer cast, so putting in another class's
					// constant would compile and would quietly read a different schema member from
					// this node.
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_ExtraCustomerDataType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_ExtraCustomerDataType_altova_unnamed];
					// The string is passed as is; any checks against the schema are left to
					// SetValue and the descriptor.
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Wraps the current node as ExtraCustomerDataType; the explicit cast fails
						// with InvalidCastException on any other item type.
						return new Prepedimento.ExtraCustomerDataType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Holds only SimpleType metadata for the ExtraCustomerDataType pair; its constructor just
		/// hands the node to TypeBase.
		/// </summary>
		public class ExtraCustomerDataType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_ExtraCustomerDataType2] );
				}
			}
			public ExtraCustomerDataType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Adds a typed enumeration view and an xsi:type writer on top of the string Value; all of
		/// these read or write the same unnamed member.
		/// </summary>
		public class PackageUseTypeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_PackageUseTypeType] );
				}
			}
			public PackageUseTypeType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			/// <summary>
			/// eREUSABLE is 0 and eDISPOSABLE is 1 by declaration order, and the setter uses those
			/// numbers as positions in the member's facet list, so reordering the members changes
			/// which string is written. Invalid is -1 and cannot be written.
			/// </summary>
			public enum EnumValues { eREUSABLE, eDISPOSABLE, Invalid=-1 };
			public PackageUseTypeType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					// The raw text is read first and the enumeration index is derived from it, so
					// EnumerationValue and Value always reflect the same node content.
					string s = Altova.Xml.XmlTreeOperations.CastToString(Node, info);
					// The int from GetEnumerationIndex is cast straight to EnumValues: 0 and 1 map
					// to the named members and -1 to Invalid, while any other int would produce an
					// unnamed enum value rather than an error. The arguments 0 and 2 match the two
					// positions the setter accepts.
					return (PackageUseTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex( info, s, 0, 2 );
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					// Only 0 and 1 pass. Setting eDISPOSABLE gives 1, which writes
					// facets[1].stringValue; setting Invalid gives -1 and throws
					// IndexOutOfRangeException before the node is touched, as does any enum value
					// cast from 2 or more.
					if((int)value >= 0 && (int)value < 2)
						Altova.Xml.XmlTreeOperations.SetValue(Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Unlike EnumerationValue, this setter does not restrict the text to the facet
			/// strings, so a value written here may later read back through EnumerationValue as
			/// whatever GetEnumerationIndex returns for it.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// The new modifier hides the TypeBase member instead of overriding it, so a call made
			/// through a TypeBase reference runs the base version, not this one.
			/// </summary>
			new public void SetXsiType()
			{
				// Writes an xsi:type attribute in the XML Schema instance namespace whose value is
				// the qualified name PackageUseType with an empty namespace; note that this name
				// differs from the class name.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageUseType", ""));
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// A new wrapper is created per read of Current; its EnumerationValue and
						// Value both resolve against the node at that position.
						return new Prepedimento.PackageUseTypeType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Numeric content wrapper: the member is read and written as decimal rather than string.
		/// </summary>
		public class CapacityType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_CapacityType] );
				}
			}
			public CapacityType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			/// <summary>
			/// decimal keeps base-ten values such as 0.1 exact, which a double would round in
			/// binary.
			/// </summary>
			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
					// CastToDecimal does the text-to-number conversion; how malformed text is
					// handled is up to the library.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
					// The decimal is passed unchanged, and turning it into text is left to
					// SetValue.
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Produces a CapacityType over the current node; an item of another type
						// throws InvalidCastException.
						return new Prepedimento.CapacityType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// SimpleType metadata for the capacity pair; unlike CapacityType it exposes no decimal
		/// Value.
		/// </summary>
		public class CapacityType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_CapacityType2] );
				}
			}
			public CapacityType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Boolean content wrapper over the unnamed member of the ActiveType entry.
		/// </summary>
		public class ActiveType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_ActiveType] );
				}
			}
			public ActiveType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			public bool Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
					// CastToBool decides how the text maps to true or false; XML Schema booleans
					// allow true, false, 1 and 0, and which spellings are accepted is not set
					// here.
					return Altova.Xml.XmlTreeOperations.CastToBool(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
					// The bool goes to SetValue as is, so the literal written to the node is
					// chosen by the library.
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Produces an ActiveType per read, so each wrapper's Value reads the node
						// afresh.
						return new Prepedimento.ActiveType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Metadata-only partner of ActiveType, with a SimpleType descriptor.
		/// </summary>
		public class ActiveType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_ActiveType2] );
				}
			}
			public ActiveType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Exposes only the SimpleType descriptor and the node-taking constructor; it has no Value
		/// and no Enumerator.
		/// </summary>
		public class CodeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_CodeType] );
				}
			}
			public CodeType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Like CodeType, this class gives typed metadata access for its node but offers no content
		/// accessor.
		/// </summary>
		public class CountryOfOriginType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_CountryOfOriginType] );
				}
			}
			public CountryOfOriginType(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// The numeric suffixes pair the classes: CompanyNumberType3 holds the string content with
		/// ComplexType metadata, and CompanyNumberType4 below holds the SimpleType metadata.
		/// </summary>
		public class CompanyNumberType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_CompanyNumberType3] );
				}
			}
			public CompanyNumberType3(System.Xml.XmlNode init)
				: base(init)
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
					// Keyed by the CompanyNumberType3 member constant; the getter and setter must
					// use the same constant to stay on one member.
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_CompanyNumberType3_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Each item of the inner sequence becomes a CompanyNumberType3 wrapper
						// when Current is read.
						return new Prepedimento.CompanyNumberType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// SimpleType half of the CompanyNumberType3 and CompanyNumberType4 pair.
		/// </summary>
		public class CompanyNumberType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_CompanyNumberType4] );
				}
			}
			public CompanyNumberType4(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// String content wrapper, paired with CompanyPartNumberType2 for its SimpleType metadata.
		/// </summary>
		public class CompanyPartNumberType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_CompanyPartNumberType] );
				}
			}
			public CompanyPartNumberType(System.Xml.XmlNode init)
				: base(init)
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
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
					// Writes the string through the same descriptor the getter reads.
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						return new Prepedimento.CompanyPartNumberType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Metadata-only; its constructor passes the node to the base class without further setup.
		/// </summary>
		public class CompanyPartNumberType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_CompanyPartNumberType2] );
				}
			}
			public CompanyPartNumberType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// String content wrapper keyed by the SupplierNumberType entries.
		/// </summary>
		public class SupplierNumberType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_SupplierNumberType] );
				}
			}
			public SupplierNumberType(System.Xml.XmlNode init)
				: base(init)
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
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Creates the SupplierNumberType over the current node on demand; no
						// wrapper is kept between reads.
						return new Prepedimento.SupplierNumberType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// SimpleType partner of SupplierNumberType.
		/// </summary>
		public class SupplierNumberType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_SupplierNumberType2] );
				}
			}
			public SupplierNumberType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// String content wrapper keyed by the SupplierPartNumberType entries, paired with
		/// SupplierPartNumberType2.
		/// </summary>
		public class SupplierPartNumberType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_SupplierPartNumberType] );
				}
			}
			public SupplierPartNumberType(System.Xml.XmlNode init)
				: base(init)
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
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						return new Prepedimento.SupplierPartNumberType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Metadata-only partner of SupplierPartNumberType.
		/// </summary>
		public class SupplierPartNumberType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_SupplierPartNumberType2] );
				}
			}
			public SupplierPartNumberType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// String content wrapper whose SimpleType partner is DescriptionType7, following the
		/// numeric pairing used elsewhere here.
		/// </summary>
		public class DescriptionType6 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_DescriptionType6] );
				}
			}
			public DescriptionType6(System.Xml.XmlNode init)
				: base(init)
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
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_DescriptionType6_altova_unnamed];
					// The text comes back without any length or pattern check in this class; those
					// belong to the schema descriptor.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_DescriptionType6_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						return new Prepedimento.DescriptionType6((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// SimpleType metadata for the DescriptionType6 and DescriptionType7 pair.
		/// </summary>
		public class DescriptionType7 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_DescriptionType7] );
				}
			}
			public DescriptionType7(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Decimal content wrapper, paired with UnitPriceType4.
		/// </summary>
		public class UnitPriceType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_UnitPriceType3] );
				}
			}
			public UnitPriceType3(System.Xml.XmlNode init)
				: base(init)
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
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
					// Read through CastToDecimal, so arithmetic on the result stays in base-ten
					// decimal.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_UnitPriceType3_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						return new Prepedimento.UnitPriceType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// SimpleType metadata for the unit price pair.
		/// </summary>
		public class UnitPriceType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_UnitPriceType4] );
				}
			}
			public UnitPriceType4(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// String content wrapper keyed by the HTSSupplierType entries.
		/// </summary>
		public class HTSSupplierType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_HTSSupplierType] );
				}
			}
			public HTSSupplierType(System.Xml.XmlNode init)
				: base(init)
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
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Produces an HTSSupplierType per read of Current.
						return new Prepedimento.HTSSupplierType((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Metadata-only partner of HTSSupplierType.
		/// </summary>
		public class HTSSupplierType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_HTSSupplierType2] );
				}
			}
			public HTSSupplierType2(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Decimal content wrapper paired with DedicatedTimeType4; no unit is applied here, only
		/// the schema member's number.
		/// </summary>
		public class DedicatedTimeType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_DedicatedTimeType3] );
				}
			}
			public DedicatedTimeType3(System.Xml.XmlNode init)
				: base(init)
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
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
					// The number is returned as read; no scaling or unit conversion takes place in
					// this accessor.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_DedicatedTimeType3_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						return new Prepedimento.DedicatedTimeType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// SimpleType metadata for the dedicated time pair.
		/// </summary>
		public class DedicatedTimeType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_DedicatedTimeType4] );
				}
			}
			public DedicatedTimeType4(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// Decimal content wrapper paired with TransitTimeType4, following the same pattern as
		/// DedicatedTimeType3.
		/// </summary>
		public class TransitTimeType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_TransitTimeType3] );
				}
			}
			public TransitTimeType3(System.Xml.XmlNode init)
				: base(init)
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
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_TransitTimeType3_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Prepedimento_TypeInfo.binder.Members[(int)Prepedimento_TypeInfo._altova_mi_altova_TransitTimeType3_altova_unnamed];
					// Passes the decimal straight to SetValue against the TransitTimeType3 member
					// descriptor.
					Altova.Xml.XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <exclude/>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner)
				{
				}
				public override object Current
				{
					get
					{
						// Wraps each node of the sequence as a TransitTimeType3 when Current is
						// read.
						return new Prepedimento.TransitTimeType3((System.Xml.XmlNode)InnerCurrent);
					}
				}
			}
		}
	}
	namespace Prepedimento
	{
		/// <summary>
		/// SimpleType metadata for the transit time pair; it exposes no Value.
		/// </summary>
		public class TransitTimeType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_TransitTimeType4] );
				}
			}
			public TransitTimeType4(System.Xml.XmlNode init)
				: base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
		}
	}
}
