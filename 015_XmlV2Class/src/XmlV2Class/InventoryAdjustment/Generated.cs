/*
 * Wraps nodes of a System.Xml tree in typed objects for an inventory-adjustment schema, with each
 * class built around one node and finding its schema metadata through index constants on
 * InventoryAdjustment_TypeInfo.binder. Each class whose StaticInfo returns a ComplexType has a
 * Value property. Value reads the node's text through Altova.Xml.XmlTreeOperations casts and
 * writes it back through SetValue, so the properties keep no copy of their own. Their nested
 * Enumerator turns a plain IEnumerator of nodes into wrappers, one per read. Each class whose
 * StaticInfo returns a SimpleType has only that metadata and a constructor. ItemTypeType and
 * TypeOfMaterialType add an enum view whose numbers index the schema's facet list.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using Alt = Altova.Xml;
namespace XmlV2Class
{
	namespace InventoryAdjustment
	{
		/// <summary>
		/// Typed view of one node whose content is read and written as a decimal. It holds no state
		/// beyond the node passed to TypeBase.
		/// </summary>
		public class AssignedPercentageType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Each read builds a new ComplexType around the shared binder.Types entry, so two
			/// reads are separate objects over the same metadata.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_AssignedPercentageType]);
				}
			}

			/// <summary>
			/// The node is handed to TypeBase first, so instantiateMembers runs only after Node is
			/// set.
			/// </summary>
			public AssignedPercentageType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			/// <summary>
			/// Has no body, because this type declares no child elements or attributes that need
			/// wrappers.
			/// </summary>
			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Every get and set goes to Node directly, so a change made through another wrapper of
			/// the same node shows up on the next read.
			/// </summary>
			public decimal Value
			{
				get
				{
					// The unnamed member index selects the node's own text content rather than a
					// child, and CastToDecimal converts it by that member's data type.
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
					// Writes through the same member info as the getter, so a value that is set is
					// read back by the same rule.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			/// <summary>
			/// Adapts an untyped enumerator of XmlNode items into AssignedPercentageType wrappers.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						// Builds a fresh wrapper on every read of Current. Two reads of the same
						// position give equal nodes but different wrapper objects, and an item
						// that is not an XmlNode fails at this cast.
						return new AssignedPercentageType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Carries only the SimpleType metadata behind AssignedPercentageType, with no value
		/// accessors, so content is read through the complex wrapper.
		/// </summary>
		public class AssignedPercentageType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// Like the complex StaticInfo, this returns a new wrapper on each call.
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
				}
			}

			public AssignedPercentageType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Same pattern as AssignedPercentageType, but the content is handled as a string through
		/// CastToString.
		/// </summary>
		public class LineNumberType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_LineNumberType]);
				}
			}

			public LineNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					// The member index is looked up again on each access instead of being stored,
					// so the binder tables must already be filled before Value is used.
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
					// Writes the string as it is. No check against the schema happens at this
					// point.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			/// <summary>
			/// Each Current read gives a new LineNumberType over the enumerator's present node.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						return new LineNumberType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Metadata-only partner of LineNumberType, reached through StaticInfo.
		/// </summary>
		public class LineNumberType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_LineNumberType2]);
				}
			}

			public LineNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String-valued wrapper with the same get, set and enumerate pattern. Only the type and
		/// member index constants differ.
		/// </summary>
		public class SOLMERENCodeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
				}
			}

			public SOLMERENCodeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					// CastToString reads through this type's own unnamed member, so the indexes
					// here must not be swapped with another class's.
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						// The cast requires the inner enumerator to yield XmlNode items.
						return new SOLMERENCodeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Has only SimpleType metadata, with no Value or Enumerator.
		/// </summary>
		public class SOLMERENCodeType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);
				}
			}

			public SOLMERENCodeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String wrapper over one node. Reads and writes go through Node with no local cache.
		/// </summary>
		public class RevType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_RevType]);
				}
			}

			public RevType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						// Wraps the current node without copying it, so edits through the result
						// change the tree the enumerator walks.
						return new RevType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Metadata-only counterpart of RevType.
		/// </summary>
		public class RevType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_RevType2]);
				}
			}

			public RevType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String wrapper. Unlike ItemTypeType it offers no enum view, so any text is accepted by
		/// the setter.
		/// </summary>
		public class StatusType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_StatusType]);
				}
			}

			public StatusType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
					// Passes the caller's string to SetValue with no range or facet check.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						return new StatusType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Carries only the SimpleType entry for StatusType.
		/// </summary>
		public class StatusType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_StatusType2]);
				}
			}

			public StatusType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String wrapper with the common Value and Enumerator shape.
		/// </summary>
		public class ExtraSupplierDataType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
				}
			}

			public ExtraSupplierDataType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
					// Setting writes through to Node at once.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						return new ExtraSupplierDataType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Metadata-only partner of ExtraSupplierDataType.
		/// </summary>
		public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
				}
			}

			public ExtraSupplierDataType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// Only a SimpleType wrapper appears for this name here, and no complex class with a Value
		/// accessor sits beside it.
		/// </summary>
		public class CompanyNumberType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyNumberType4]);
				}
			}

			public CompanyNumberType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String wrapper whose indexes carry the 3 suffix. It must stay paired with the
		/// CompanyPartNumberType3 constants, because type 5 has its own.
		/// </summary>
		public class CompanyPartNumberType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
				}
			}

			public CompanyPartNumberType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
					// Writes through this class's own member index.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						return new CompanyPartNumberType3((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Metadata-only partner of CompanyPartNumberType3.
		/// </summary>
		public class CompanyPartNumberType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
				}
			}

			public CompanyPartNumberType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String wrapper for SupplierNumberType3 with the usual accessors.
		/// </summary>
		public class SupplierNumberType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_SupplierNumberType3]);
				}
			}

			public SupplierNumberType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_SupplierNumberType3_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_SupplierNumberType3_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						// A new wrapper is made per Current read.
						return new SupplierNumberType3((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Metadata-only partner of SupplierNumberType3.
		/// </summary>
		public class SupplierNumberType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_SupplierNumberType4]);
				}
			}

			public SupplierNumberType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// A second string wrapper with a CompanyPartNumber name. It is kept apart from type 3 by
		/// its own type and member indexes.
		/// </summary>
		public class CompanyPartNumberType5 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyPartNumberType5]);
				}
			}

			public CompanyPartNumberType5(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyPartNumberType5_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_CompanyPartNumberType5_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						// Same enumerator shape, yielding CompanyPartNumberType5 over each node.
						return new CompanyPartNumberType5((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Metadata-only partner of CompanyPartNumberType5.
		/// </summary>
		public class CompanyPartNumberType6 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_CompanyPartNumberType6]);
				}
			}

			public CompanyPartNumberType6(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String wrapper that also maps the text to a two-member enum through the schema's facet
		/// list, and can stamp an xsi:type attribute.
		/// </summary>
		public class ItemTypeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Numbers 0 and 1 are positions in the member's facet list. Invalid is -1, the one
			/// member outside the range the setter accepts.
			/// </summary>
			public enum EnumValues
			{
				eP = 0,
				eM = 1,
				Invalid = -1,
			}

			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ItemTypeType]);
				}
			}

			public ItemTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			/// <summary>
			/// Gives the content as an enum, while Value gives the same content as raw text. Both
			/// go through the same unnamed member.
			/// </summary>
			public ItemTypeType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// Passes the node's text with the range start 0 and count 2 to
					// GetEnumerationIndex, whose result is cast straight to EnumValues.
					return (ItemTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2);;
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// Accepts only 0 or 1. For example, eM is 1, so facets[1].stringValue is
					// written. Invalid, or any cast number such as 2, throws
					// IndexOutOfRangeException instead of writing.
					if	((int) value >= 0 && (int) value < 2)
						Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Writes any string without the enum range check, so text that matches no facet can be
			/// stored this way.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			/// <summary>
			/// Marks the node with an xsi:type attribute in the XML Schema instance namespace. Its
			/// value is the qualified name ItemType with an empty namespace.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
			}

			/// <summary>
			/// Yields ItemTypeType wrappers, so callers get both the enum and the string view for
			/// each node.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						return new ItemTypeType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// String wrapper with the standard Value and Enumerator members.
		/// </summary>
		public class ISOCountryType5 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ISOCountryType5]);
				}
			}

			public ISOCountryType5(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						// A new wrapper is made on each read, so identity comparison between reads
						// does not hold.
						return new ISOCountryType5((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Metadata-only partner of ISOCountryType5.
		/// </summary>
		public class ISOCountryType6 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ISOCountryType6]);
				}
			}

			public ISOCountryType6(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String wrapper following the common pattern.
		/// </summary>
		public class HTSPlantType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_HTSPlantType]);
				}
			}

			public HTSPlantType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					// Writes through at once. Other wrappers of the same node see the new text.
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						return new HTSPlantType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}

		/// <summary>
		/// Metadata-only partner of HTSPlantType.
		/// </summary>
		public class HTSPlantType2 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_HTSPlantType2]);
				}
			}

			public HTSPlantType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}
		}

		/// <summary>
		/// String wrapper with a six-member enum view and an xsi:type stamp, built like
		/// ItemTypeType but with a wider facet range.
		/// </summary>
		public class TypeOfMaterialType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Members 0 to 5 index the facet list in declared order, so reordering them would
			/// change which facet string gets written. Invalid is -1.
			/// </summary>
			public enum EnumValues
			{
				eFERT = 0,
				eHALB = 1,
				eZERS = 2,
				eZFHM = 3,
				eZHIB = 4,
				eZROH = 5,
				Invalid = -1,
			}

			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
				}
			}

			public TypeOfMaterialType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{
			}

			public TypeOfMaterialType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// The range passed is start 0 with count 6, matching the six non-Invalid
					// members.
					return (TypeOfMaterialType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6);;
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// Accepts 0 to 5. For example, eZROH is 5 and writes facets[5].stringValue,
					// while 6 or Invalid throws IndexOutOfRangeException and leaves the node
					// unchanged.
					if	((int) value >= 0 && (int) value < 6)
						Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Raw text access that skips the enum check.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}

			/// <summary>
			/// Sets xsi:type to the unprefixed qualified name TypeOfMaterial in the XML Schema
			/// instance namespace.
			/// </summary>
			public void SetXsiType()
			{
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
			}

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }

				public override object Current
				{
					get
					{
						// Wraps each XmlNode from the inner enumerator as a TypeOfMaterialType on
						// every Current read.
						return new TypeOfMaterialType((System.Xml.XmlNode) InnerCurrent);
					}
				}
			}
		}
	}
}
