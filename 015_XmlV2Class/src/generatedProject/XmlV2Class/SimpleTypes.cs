/*
 * Gives typed views over XML nodes for the Yard_Reception_InOut schema types. Each class hands its
 * node to TypeBase and looks up its schema description in the shared
 * Yard_Reception_InOut_TypeInfo.binder tables through a type or member index. OperationTypeType
 * converts the node's text to and from a two-value enumeration by position in the member's facet
 * list. Its Value property, like the one in ShipmentDataType, reads and writes the raw text
 * instead. The nested Enumerator classes wrap a node iterator and build a new wrapper each time
 * Current is read.
 */
using System;
using System.Xml;
using Altova.Xml;
using System.Collections;
using System.Collections.Generic;

namespace XmlV2Class
{
	namespace Yard_Reception_InOut
	{
		public class WayBillNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// instantiateMembers has an empty body, so construction only stores the node through
			/// the base constructor.
			/// </summary>
			public WayBillNumberType(XmlNode node) : base(node) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}
			/// <summary>
			/// Each read builds a new SimpleType from binder.Types, so two reads give two separate
			/// objects.
			/// </summary>
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_WayBillNumberType]); }
			}

		}

		public class OperationTypeType : Altova.Xml.TypeBase
		{
			public OperationTypeType(XmlNode node) : base(node) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_OperationTypeType]); }
			}

			internal class Enumerator: EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				/// <summary>
				/// InnerCurrent is cast to XmlNode, so an item that is not an XmlNode throws
				/// InvalidCastException here.
				/// </summary>
				public override object Current { get { return new OperationTypeType((XmlNode)InnerCurrent); } }
			}
			/// <summary>
			/// eI is 0 and eE is 1, the positions that EnumerationValue's setter uses. Invalid is
			/// set apart at -1.
			/// </summary>
			public enum EnumValues
			{
				eI,
				eE,
				Invalid = -1
			}
			public void SetXsiType()
			{
				// Writes an xsi:type attribute in the XMLSchema-instance namespace whose value is
				// the name OperationType with an empty namespace.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OperationType",""));
			}
			public EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
					// The index from GetEnumerationIndex is cast straight to EnumValues, so an
					// index of -1 reads as Invalid.
					return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 2);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
					// Only 0 and 1 pass this check, so assigning Invalid throws. For eE (1) the
					// text written is facets[2].stringValue.
					if ((int)value >= 0 && (int)value < 2)
						Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}
			/// <summary>
			/// Reads and writes the text through the same member as EnumerationValue, but the
			/// setter has no range check on the value.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
		}

		public class ShipmentDataType : Altova.Xml.TypeBase
		{
			public ShipmentDataType(XmlNode node) : base(node) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}
			public static new Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ShipmentDataType]); }
			}

			internal class Enumerator: EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current { get { return new ShipmentDataType((XmlNode)InnerCurrent); } }
			}
			/// <summary>
			/// Works like OperationTypeType.Value, but uses this type's own member index.
			/// </summary>
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_ShipmentDataType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
				}
			}
		}

		/// <summary>
		/// Exposes only its schema description, with no Value or enumeration accessors.
		/// </summary>
		public class ShipmentDataType2 : Altova.Xml.TypeBase
		{
			public ShipmentDataType2(XmlNode node) : base(node) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_ShipmentDataType2]); }
			}

		}

		/// <summary>
		/// Follows the same pattern as WayBillNumberType: a node wrapper whose only member is
		/// StaticInfo.
		/// </summary>
		public class EquipmentNumberType : Altova.Xml.TypeBase
		{
			public EquipmentNumberType(XmlNode node) : base(node) { instantiateMembers(); }
			private void instantiateMembers()
			{
			}
			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_EquipmentNumberType]); }
			}

		}
	} // Yard_Reception_InOut
} // XmlV2Class
