/*
 * Wraps XML nodes in typed objects so that item fields can be read and written as decimal, bool,
 * string or enumeration values instead of raw text. The classes come in pairs. The first of each
 * pair holds a node, converts its text through XmlTreeOperations using a member entry looked up in
 * Pre_Packing_List_Item_TypeInfo.binder, and offers an Enumerator that turns a sequence of nodes
 * into wrappers. The second, suffixed class only reports its schema metadata through StaticInfo.
 * The two enumeration classes also map their text to and from a numbered EnumValues member through
 * the facet list of their data type.
 */
using System;
using Altova.Xml;

namespace XmlV2Class
{
	namespace Pre_Packing_List_Item
	{
		#region CapacityType Declaration

		/// <summary>
		/// Exposes one node's text content as a decimal. The class keeps no state of its own beyond
		/// the node that the base class holds, so several wrappers over the same node see each
		/// other's writes at once.
		/// </summary>
		public class CapacityType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// The base constructor stores the node as Node before instantiateMembers runs, so any
			/// setup placed in that method can already use the node.
			/// </summary>
			public CapacityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			/// <summary>
			/// Empty here, so constructing the wrapper does nothing beyond the base call.
			/// </summary>
			private void instantiateMembers()
			{}

			/// <summary>
			/// Both accessors go back to the node on every call, so the value is never cached in
			/// the wrapper and always reflects the current XML.
			/// </summary>
			public decimal Value
			{
				get
				{
					// The member entry is fetched from the shared binder on each access rather
					// than stored. The getter and setter must use the same index constant, or a
					// read would look at a different member than a write changes.
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
					// Conversion of the node text into a decimal is left entirely to
					// CastToDecimal, together with the member entry that describes the expected
					// type.
					return XmlTreeOperations.CastToDecimal(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
					// Writes the decimal back through the same member entry that the getter reads,
					// so a value that is set can then be read back through Value.
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Adapts a plain IEnumerator over nodes so that a caller iterating a collection
			/// receives CapacityType objects rather than raw nodes.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					// Builds a new wrapper on every read of Current, so two reads of the same
					// position give distinct objects over one node. If an item is not an XmlNode,
					// the cast throws InvalidCastException; a null item passes the cast and is
					// wrapped as null.
					get { return new CapacityType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			/// <summary>
			/// Creates a new ComplexType around the binder's type entry on each call. A caller that
			/// needs the metadata repeatedly can keep the returned object instead of asking again.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_CapacityType]);
				}
			}
		} // CapacityType
		#endregion // CapacityType Declaration

		#region CapacityType2 Declaration

		/// <summary>
		/// The simple-type counterpart of CapacityType. It offers no Value and no Enumerator, so it
		/// serves only to report its schema type through StaticInfo.
		/// </summary>
		public class CapacityType2 : Altova.Xml.TypeBase
		{
			public CapacityType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// Uses its own type index and wraps the entry as a SimpleType rather than a
					// ComplexType, unlike the StaticInfo of CapacityType.
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_CapacityType2]);
				}
			}
		} // CapacityType2
		#endregion // CapacityType2 Declaration

		#region ActiveType Declaration

		/// <summary>
		/// Exposes one node's text content as a bool, using the same lookup-then-convert pattern as
		/// the decimal wrappers.
		/// </summary>
		public class ActiveType : Altova.Xml.TypeBase
		{
			public ActiveType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public bool Value
			{
				get
				{
					// Uses the entry index for ActiveType's unnamed member. Copying this pattern
					// with the index of another type would silently bind the property to the wrong
					// member.
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
					// The text is turned into a bool by CastToBool. The accepted spellings are
					// decided there, not in this class.
					return XmlTreeOperations.CastToBool(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
					// The bool is handed to SetValue unchanged; formatting it as text is done
					// inside XmlTreeOperations.
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Lets a sequence of nodes be iterated as ActiveType wrappers; the inner enumerator
			/// still controls the order and the end of the sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					// A fresh wrapper is made per read, so reference equality between two Current
					// results cannot be used to detect the same node.
					get { return new ActiveType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			/// <summary>
			/// Returns ComplexType metadata for ActiveType, created anew from the binder's type
			/// table on each call.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ActiveType]);
				}
			}
		} // ActiveType
		#endregion // ActiveType Declaration

		#region ActiveType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of ActiveType, with no accessors for the node's content.
		/// </summary>
		public class ActiveType2 : Altova.Xml.TypeBase
		{
			public ActiveType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ActiveType2]);
				}
			}
		} // ActiveType2
		#endregion // ActiveType2 Declaration

		#region CompanyNumberType Declaration

		/// <summary>
		/// Exposes one node's text content as a string, with no numeric or boolean conversion.
		/// </summary>
		public class CompanyNumberType : Altova.Xml.TypeBase
		{
			public CompanyNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
					// Even for a string member, the read still goes through CastToString with the
					// member entry, so any handling tied to that entry also applies here.
					return XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
					// The string is passed to SetValue as given; checking of its length or
					// pattern, if any, happens there or not at all.
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Wraps each node from the inner enumerator as a CompanyNumberType when Current is
			/// read.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new CompanyNumberType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					// Looks up the CompanyNumberType entry in the binder's type table by its index
					// constant.
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_CompanyNumberType]);
				}
			}
		} // CompanyNumberType
		#endregion // CompanyNumberType Declaration

		#region CompanyNumberType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of CompanyNumberType.
		/// </summary>
		public class CompanyNumberType2 : Altova.Xml.TypeBase
		{
			public CompanyNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_CompanyNumberType2]);
				}
			}
		} // CompanyNumberType2
		#endregion // CompanyNumberType2 Declaration

		#region CompanyPartNumberType Declaration

		/// <summary>
		/// Exposes one node's text content as a string, in the same way as CompanyNumberType but
		/// bound to its own member entry.
		/// </summary>
		public class CompanyPartNumberType : Altova.Xml.TypeBase
		{
			public CompanyPartNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
					// The value read depends only on the node held in Node and on the member entry
					// found by this type's index.
					return XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Yields a CompanyPartNumberType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new CompanyPartNumberType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType]);
				}
			}
		} // CompanyPartNumberType
		#endregion // CompanyPartNumberType Declaration

		#region CompanyPartNumberType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of CompanyPartNumberType; it holds a node but gives no way to
		/// read it.
		/// </summary>
		public class CompanyPartNumberType2 : Altova.Xml.TypeBase
		{
			public CompanyPartNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType2]);
				}
			}
		} // CompanyPartNumberType2
		#endregion // CompanyPartNumberType2 Declaration

		#region SupplierNumberType Declaration

		/// <summary>
		/// String wrapper bound to the unnamed member entry of SupplierNumberType.
		/// </summary>
		public class SupplierNumberType : Altova.Xml.TypeBase
		{
			public SupplierNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
					// Both the getter and the setter resolve the same entry index, which keeps a
					// written value visible to the next read.
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Yields a SupplierNumberType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new SupplierNumberType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_SupplierNumberType]);
				}
			}
		} // SupplierNumberType
		#endregion // SupplierNumberType Declaration

		#region SupplierNumberType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of SupplierNumberType.
		/// </summary>
		public class SupplierNumberType2 : Altova.Xml.TypeBase
		{
			public SupplierNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_SupplierNumberType2]);
				}
			}
		} // SupplierNumberType2
		#endregion // SupplierNumberType2 Declaration

		#region SupplierPartNumberType Declaration

		/// <summary>
		/// String wrapper bound to the unnamed member entry of SupplierPartNumberType.
		/// </summary>
		public class SupplierPartNumberType : Altova.Xml.TypeBase
		{
			public SupplierPartNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Yields a SupplierPartNumberType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new SupplierPartNumberType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_SupplierPartNumberType]);
				}
			}
		} // SupplierPartNumberType
		#endregion // SupplierPartNumberType Declaration

		#region SupplierPartNumberType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of SupplierPartNumberType.
		/// </summary>
		public class SupplierPartNumberType2 : Altova.Xml.TypeBase
		{
			public SupplierPartNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_SupplierPartNumberType2]);
				}
			}
		} // SupplierPartNumberType2
		#endregion // SupplierPartNumberType2 Declaration

		#region DescriptionType3 Declaration

		/// <summary>
		/// String wrapper whose content type pairs with DescriptionType4 below, following the same
		/// pattern as the other pairs.
		/// </summary>
		public class DescriptionType3 : Altova.Xml.TypeBase
		{
			public DescriptionType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
					// Reads the text through the DescriptionType3 member entry.
					return XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Yields a DescriptionType3 for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new DescriptionType3((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_DescriptionType3]);
				}
			}
		} // DescriptionType3
		#endregion // DescriptionType3 Declaration

		#region DescriptionType4 Declaration

		/// <summary>
		/// Metadata-only counterpart of DescriptionType3.
		/// </summary>
		public class DescriptionType4 : Altova.Xml.TypeBase
		{
			public DescriptionType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_DescriptionType4]);
				}
			}
		} // DescriptionType4
		#endregion // DescriptionType4 Declaration

		#region RelationTypeType Declaration

		/// <summary>
		/// Wraps a node whose text is limited to a fixed list of values. It can be read and written
		/// either as EnumValues through EnumerationValue or as raw text through Value.
		/// </summary>
		public class RelationTypeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// The members are numbered from 0 with no gaps, because the setter turns a member into
			/// a facet position by adding 1. Invalid lies outside that range and is rejected when
			/// set.
			/// </summary>
			public enum EnumValues
			{
				eCLIENT = 0,
				eSUPPLIER = 1,
				Invalid = -1
			}

			public RelationTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			/// <summary>
			/// Converts between the node text and an EnumValues member by position in the data
			/// type's facet list.
			/// </summary>
			public RelationTypeType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
					// Passes the current text together with 1 and 2, which match the offset and
					// the member count that the setter uses for the facet list.
					return (EnumValues)GetEnumerationIndex(info, XmlTreeOperations.CastToString(Node, info), 1, 2);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
					// Only 0 and 1 pass the check. For example, eSUPPLIER (1) writes the text of
					// facets[2], while Invalid (-1), or any integer cast to EnumValues outside the
					// range, throws IndexOutOfRangeException before the node is touched.
					if (value >= 0 && value < (EnumValues)2)
						XmlTreeOperations.SetValue(Node, info, info.DataType.facets[(int)value+1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Gives the raw text of the same member that EnumerationValue uses. The setter writes
			/// any string without the range check applied by the enum setter.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}

			/// <summary>
			/// Adds an xsi:type attribute in the XML Schema instance namespace, naming RelationType
			/// as the node's type, for readers that resolve the type from that attribute.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance",
					new System.Xml.XmlQualifiedName("RelationType", ""));
			}
			/// <summary>
			/// Yields a RelationTypeType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new RelationTypeType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			/// <summary>
			/// Metadata for RelationTypeType. This is also where the facet list used by
			/// EnumerationValue is defined, through the binder's type entry.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_RelationTypeType]);
				}
			}
		} // RelationTypeType
		#endregion // RelationTypeType Declaration

		#region MethodOfValuationType Declaration

		/// <summary>
		/// Maps the node text to one of eleven listed valuation methods, using the same
		/// facet-offset scheme as RelationTypeType.
		/// </summary>
		public class MethodOfValuationType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// The eleven members run from 0 to 10 without gaps. Adding one means raising the limit
			/// of 11 in both the getter and the setter.
			/// </summary>
			public enum EnumValues
			{
				eTRANSACTION_VALUE_SIMILAR_GOODS = 0,
				eMERCHANTABILITY = 1,
				eTRANSACTION_VALUE_OF_GOODS = 2,
				eTRANSACTION_VALUE_OF_IDENTICAL_GOODS = 3,
				eVALUE_OF_SALES_PRICE = 4,
				eREBUILT_VALUE = 5,
				eTRANSACTION_VALUE_OF_LAST_RESORT = 6,
				eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL = 7,
				eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE = 8,
				eLAST_RESORT_UNIT_PRICE_VALUE_SALE = 9,
				eREBUILT_VALUE_LAST_RESORT = 10,
				Invalid = -1
			}

			public MethodOfValuationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public MethodOfValuationType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
					// The count of 11 passed here must equal the setter's upper bound and the
					// number of non-Invalid members.
					return (EnumValues)GetEnumerationIndex(info, XmlTreeOperations.CastToString(Node, info), 1, 11);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
					// For example, eTRANSACTION_VALUE_SIMILAR_GOODS (0) writes facets[1] and
					// eREBUILT_VALUE_LAST_RESORT (10) writes facets[11]. A value of 11 or -1
					// throws IndexOutOfRangeException.
					if (value >= 0 && value < (EnumValues)11)
						XmlTreeOperations.SetValue(Node, info, info.DataType.facets[(int)value+1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Reads and writes the raw text directly. The setter accepts strings that
			/// EnumerationValue could not map back to a member.
			/// </summary>
			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}

			/// <summary>
			/// Same attribute scheme as RelationTypeType.SetXsiType, naming MethodOfValuation as
			/// the type.
			/// </summary>
			public void SetXsiType()
			{
				XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance",
					new System.Xml.XmlQualifiedName("MethodOfValuation", ""));
			}
			/// <summary>
			/// Yields a MethodOfValuationType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new MethodOfValuationType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_MethodOfValuationType]);
				}
			}
		} // MethodOfValuationType
		#endregion // MethodOfValuationType Declaration

		#region UnitPriceType Declaration

		/// <summary>
		/// Decimal wrapper for the unit price node, bound to its own member entry.
		/// </summary>
		public class UnitPriceType : Altova.Xml.TypeBase
		{
			public UnitPriceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
					// Decimal conversion is done by CastToDecimal, so rounding or scale rules come
					// from there and are not applied in this class.
					return XmlTreeOperations.CastToDecimal(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Yields a UnitPriceType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new UnitPriceType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_UnitPriceType]);
				}
			}
		} // UnitPriceType
		#endregion // UnitPriceType Declaration

		#region UnitPriceType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of UnitPriceType.
		/// </summary>
		public class UnitPriceType2 : Altova.Xml.TypeBase
		{
			public UnitPriceType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_UnitPriceType2]);
				}
			}
		} // UnitPriceType2
		#endregion // UnitPriceType2 Declaration

		#region HTSSupplierType Declaration

		/// <summary>
		/// String wrapper bound to the unnamed member entry of HTSSupplierType.
		/// </summary>
		public class HTSSupplierType : Altova.Xml.TypeBase
		{
			public HTSSupplierType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public String Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
					return XmlTreeOperations.CastToString(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Yields an HTSSupplierType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new HTSSupplierType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_HTSSupplierType]);
				}
			}
		} // HTSSupplierType
		#endregion // HTSSupplierType Declaration

		#region HTSSupplierType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of HTSSupplierType.
		/// </summary>
		public class HTSSupplierType2 : Altova.Xml.TypeBase
		{
			public HTSSupplierType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_HTSSupplierType2]);
				}
			}
		} // HTSSupplierType2
		#endregion // HTSSupplierType2 Declaration

		#region DedicatedTimeType Declaration

		/// <summary>
		/// Decimal wrapper bound to the DedicatedTimeType member entry; no unit is attached to the
		/// number here.
		/// </summary>
		public class DedicatedTimeType : Altova.Xml.TypeBase
		{
			public DedicatedTimeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Yields a DedicatedTimeType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new DedicatedTimeType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_DedicatedTimeType]);
				}
			}
		} // DedicatedTimeType
		#endregion // DedicatedTimeType Declaration

		#region DedicatedTimeType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of DedicatedTimeType.
		/// </summary>
		public class DedicatedTimeType2 : Altova.Xml.TypeBase
		{
			public DedicatedTimeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_DedicatedTimeType2]);
				}
			}
		} // DedicatedTimeType2
		#endregion // DedicatedTimeType2 Declaration

		#region TransitTimeType Declaration

		/// <summary>
		/// Decimal wrapper bound to the TransitTimeType member entry.
		/// </summary>
		public class TransitTimeType : Altova.Xml.TypeBase
		{
			public TransitTimeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Yields a TransitTimeType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new TransitTimeType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_TransitTimeType]);
				}
			}
		} // TransitTimeType
		#endregion // TransitTimeType Declaration

		#region TransitTimeType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of TransitTimeType.
		/// </summary>
		public class TransitTimeType2 : Altova.Xml.TypeBase
		{
			public TransitTimeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_TransitTimeType2]);
				}
			}
		} // TransitTimeType2
		#endregion // TransitTimeType2 Declaration

		#region HandlingTimeType Declaration

		/// <summary>
		/// Decimal wrapper bound to the HandlingTimeType member entry.
		/// </summary>
		public class HandlingTimeType : Altova.Xml.TypeBase
		{
			public HandlingTimeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Yields a HandlingTimeType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new HandlingTimeType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_HandlingTimeType]);
				}
			}
		} // HandlingTimeType
		#endregion // HandlingTimeType Declaration

		#region HandlingTimeType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of HandlingTimeType.
		/// </summary>
		public class HandlingTimeType2 : Altova.Xml.TypeBase
		{
			public HandlingTimeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_HandlingTimeType2]);
				}
			}
		} // HandlingTimeType2
		#endregion // HandlingTimeType2 Declaration

		#region ToleranceType Declaration

		/// <summary>
		/// Decimal wrapper bound to the ToleranceType member entry. Value ranges, if the schema
		/// sets any, are not checked in this class.
		/// </summary>
		public class ToleranceType : Altova.Xml.TypeBase
		{
			public ToleranceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public decimal Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
					return XmlTreeOperations.CastToDecimal(Node, info);
				}
				set
				{
					Altova.TypeInfo.MemberInfo info = Pre_Packing_List_Item_TypeInfo.binder.Members[
						Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
					XmlTreeOperations.SetValue(Node, info, value);
				}
			}
			/// <summary>
			/// Yields a ToleranceType for each node of the inner sequence.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
				public override object Current
				{
					get { return new ToleranceType((System.Xml.XmlNode)InnerCurrent); }
				}
			}
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ToleranceType]);
				}
			}
		} // ToleranceType
		#endregion // ToleranceType Declaration

		#region ToleranceType2 Declaration

		/// <summary>
		/// Metadata-only counterpart of ToleranceType.
		/// </summary>
		public class ToleranceType2 : Altova.Xml.TypeBase
		{
			public ToleranceType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

			private void instantiateMembers()
			{}

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ToleranceType2]);
				}
			}
		} // ToleranceType2
		#endregion // ToleranceType2 Declaration
	}
}
