/*
 * Wraps nodes of an XML tree in typed classes so values can be read and written as strings and
 * enumerations instead of raw DOM calls. Each class passes its XmlNode to the TypeBase base
 * constructor and then fills its member objects, which keep a reference back to that owner and
 * read or write its Node on every access. Schema metadata comes from the binder's Types and
 * Members tables, looked up by fixed index constants. MeasureUnit's Type2 attribute is the only
 * place shown that converts between a MeasureType.EnumValues value and the attribute text.
 */
using System;
using System.Xml;
using System.Collections;
using System.Reflection;
using System.Collections.Generic;
using Altova.Xml;
using Altova.Types;
using Meta = Altova.Xml.Meta;
using TypeInfo = Altova.TypeInfo;

using Altova;

namespace XmlV2Class
{
namespace WMS_Reception_Item
{
#region MeasureType simple type class
	/// <summary>
	/// Holds the enumeration for measure kinds; the class itself has no members, and its values are
	/// used through MeasureUnit.Type2.EnumerationValue.
	/// </summary>
	public class MeasureType : TypeBase
	{
		/// <summary>
		/// The position of each name is its number, and Type2 turns that number into a facet index
		/// by adding one, so reordering or inserting names changes which string is written.
		/// </summary>
		public enum EnumValues
		{
			eDISTANCE,
			eWEIGHT,
			eVOLUME,
			eOTHERS,
			eLENGTH,
			eTIME,
			eCAPACITY,
			eSURFACE,
			eFULL_EQUIPMENT,
			eCHARTER,

			/// <summary>
			/// Any number outside 0 to 9 is not a listed value; -1 is the marker for a value that
			/// matched no name.
			/// </summary>
			Invalid = -1
		}

		/// <summary>
		/// A new Meta.SimpleType wrapper is built from the binder's table on every read, so two
		/// reads give two different objects.
		/// </summary>
		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_MeasureType]); }
		}
		public MeasureType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } 
		private void instantiateMembers() { }
	}
#endregion // MeasureType simple type class
#region MeasureUnit complex type class
	public class MeasureUnit : TypeBase
	{
		/// <summary>
		/// Gives typed access to one attribute of the owner's node; nothing is cached, so each read
		/// or write goes to the live XML.
		/// </summary>
		public class MemberAttribute_Name
		{
			private TypeBase owner;
			private TypeInfo.MemberInfo info;

			public MemberAttribute_Name(TypeBase owner, TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// Finds the attribute by its member info and converts it to text; the absent case
				// is left to CastToString.
				get	{ return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set	{ XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Reports presence only, so it can be true while Value is an empty string.
			/// </summary>
			public bool Exists()	{ return owner.GetAttribute(info) != null; }
			public void Remove()	{ owner.RemoveAttribute(info); }
			public Meta.Attribute Info
			{
				get { return new Meta.Attribute(info); }
			}
		} // MemberAttribute_Name

		public class MemberAttribute_ISOCode
		{
			private TypeBase owner;
			private TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode(TypeBase owner, TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get	{ return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set	{ XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()	{ return owner.GetAttribute(info) != null; }
			public void Remove()	{ owner.RemoveAttribute(info); }
			public Meta.Attribute Info
			{
				get { return new Meta.Attribute(info); }
			}
		} // MemberAttribute_ISOCode

		/// <summary>
		/// Same access pattern as Name and ISOCode, plus a view of the attribute as a MeasureType
		/// value.
		/// </summary>
		public class MemberAttribute_Type2
		{
			private TypeBase owner;
			private TypeInfo.MemberInfo info;

			public MemberAttribute_Type2(TypeBase owner, TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get	{ return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set	{ XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()	{ return owner.GetAttribute(info) != null; }
			public void Remove()	{ owner.RemoveAttribute(info); }
			public Meta.Attribute Info
			{
				get { return new Meta.Attribute(info); }
			}

			public MeasureType.EnumValues EnumerationValue
			{
				// The text is matched against the facets from offset 1 over 10 entries, and the
				// returned index is cast straight to the enum, so a result of -1 reads as Invalid.
				get { return (MeasureType.EnumValues)GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 10); } 
				// Only 0 to 9 are written; Invalid and any larger number throw
				// IndexOutOfRangeException and leave the node unchanged. For example, eWEIGHT is
				// 1, so the string in facets[2] is stored.
				set { if (value >= 0 && value < (MeasureType.EnumValues)10) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue); else throw new IndexOutOfRangeException(); } 
			}
		} // MemberAttribute_Type2

		/// <summary>
		/// Turns each raw XmlNode from an inner enumerator into a MeasureUnit, so callers can
		/// enumerate wrappers instead of DOM nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// A fresh MeasureUnit is created on every read of Current, so holding one and
				// reading Current again gives two separate wrappers over the same node.
				get { return new MeasureUnit((XmlNode)InnerCurrent); }
			}
		} // Enumerator

		/// <summary>
		/// Public fields are set once in the constructor; replacing one detaches it from this
		/// node's member info.
		/// </summary>
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Type2 Type2;

		public static Meta.ComplexType StaticInfo
		{
			get { return new Meta.ComplexType(XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_MeasureUnit]); }
		}
		public MeasureUnit(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } 
		/// <summary>
		/// Runs from the constructor after the base has stored the node, so each member can use
		/// this as its owner from the start.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}
		public void SetXsiType()
		{
			// Writes the xsi:type attribute in the XML Schema instance namespace with the
			// unqualified name MeasureUnit, marking the node's type in the XML itself.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
		}
	}
#endregion // MeasureUnit complex type class
#region MethodOfValuation simple type class
	/// <summary>
	/// Carries the valuation method enumeration; no accessor in this code maps these names to
	/// attribute text.
	/// </summary>
	public class MethodOfValuation : TypeBase
	{
		public enum EnumValues
		{
			eTRANSACTION_VALUE_SIMILAR_GOODS,
			eMERCHANTABILITY,
			eTRANSACTION_VALUE_OF_GOODS,
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS,
			eVALUE_OF_SALES_PRICE,
			eREBUILT_VALUE,
			eTRANSACTION_VALUE_OF_LAST_RESORT,
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL,
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE,
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE,
			eREBUILT_VALUE_LAST_RESORT,

			/// <summary>
			/// Same -1 marker for no match as in the other enumerations.
			/// </summary>
			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_MethodOfValuation]); }
		}
		public MethodOfValuation(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } 
		private void instantiateMembers() { }
	}
#endregion // MethodOfValuation simple type class
#region MinimumType simple type class
	/// <summary>
	/// Two-value enumeration with the same layout: listed names count from 0 and Invalid is -1.
	/// </summary>
	public class MinimumType : TypeBase
	{
		public enum EnumValues
		{
			eUM,
			eCOST,

			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_MinimumType]); }
		}
		public MinimumType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } 
		private void instantiateMembers() { }
	}
#endregion // MinimumType simple type class
#region NotificationType simple type class
	/// <summary>
	/// Four named values, numbered 0 to 3 by position, with Invalid as -1.
	/// </summary>
	public class NotificationType : TypeBase
	{
		public enum EnumValues
		{
			eException,
			eTransaction,
			eInvitation,
			eMessage,

			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_NotificationType]); }
		}
		public NotificationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } 
		private void instantiateMembers() { }
	}
#endregion // NotificationType simple type class
#region OperationType simple type class
	/// <summary>
	/// Two-value enumeration; the single-letter names are used as they stand.
	/// </summary>
	public class OperationType : TypeBase
	{
		public enum EnumValues
		{
			eI,
			eE,

			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_OperationType]); }
		}
		public OperationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } 
		private void instantiateMembers() { }
	}
#endregion // OperationType simple type class
#region OrderClassification simple type class
	/// <summary>
	/// Same two-value layout as OperationType, with its own type index for StaticInfo.
	/// </summary>
	public class OrderClassification : TypeBase
	{
		public enum EnumValues
		{
			eM,
			eS,

			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_OrderClassification]); }
		}
		public OrderClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } 
		private void instantiateMembers() { }
	}
#endregion // OrderClassification simple type class
#region OrderType simple type class
	/// <summary>
	/// Open and closed states, numbered 0 and 1, plus Invalid.
	/// </summary>
	public class OrderType : TypeBase
	{
		public enum EnumValues
		{
			eOpen,
			eClosed,

			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_OrderType]); }
		}
		public OrderType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } 
		private void instantiateMembers() { }
	}
#endregion // OrderType simple type class
#region OwnType simple type class
	/// <summary>
	/// Two-value ownership enumeration, numbered 0 and 1, plus Invalid.
	/// </summary>
	public class OwnType : TypeBase
	{
		public enum EnumValues
		{
			eOwn,
			eThird_Parties,

			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo
		{
			get { return new Meta.SimpleType(XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_OwnType]); }
		}
		public OwnType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } 
		/// <summary>
		/// Empty because this simple type has no attribute or element members to bind.
		/// </summary>
		private void instantiateMembers() { }
	}
#endregion // OwnType simple type class
} // WMS_Reception_Item namespace
} // XmlV2Class
