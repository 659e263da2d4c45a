/*
 * Wraps XML nodes in typed classes whose schema metadata comes from
 * Transport_Document_Container_TypeInfo.binder, looked up by generated index constants.
 * MeasureUnit is the one complex type here. Its constructor passes the node to TypeBase and then
 * builds three attribute accessors. Each accessor keeps the owning wrapper and a member
 * descriptor, so reads, writes, presence checks and removals act on the owner's node at call time.
 * The remaining classes are simple types with no members that only declare an EnumValues enum,
 * each with Invalid = -1 below its defined range.
 */
namespace XmlV2Class.Transport_Document_Container {
	using global::System;
	using System.Xml;
	using System.Collections;
	using Altova.Xml;

	public class MeasureUnit : Altova.Xml.TypeBase {
		/// <summary>
		/// The accessors are built after the base constructor has attached init. They store this
		/// wrapper rather than the node, so later reads follow whatever Node holds.
		/// </summary>
		public MeasureUnit(XmlNode init) : base(init) { instantiateMembers(); }

		/// <summary>
		/// A fresh ComplexType wrapper is built on every access; the new modifier hides the
		/// StaticInfo inherited from TypeBase.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_MeasureUnit]); } }
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Type2 Type2;
		/// <summary>
		/// Each accessor is bound to its descriptor by index into binder.Members, so every index
		/// constant must belong to the attribute its field names.
		/// </summary>
		private void instantiateMembers() { Name = new MemberAttribute_Name(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]); ISOCode = new MemberAttribute_ISOCode(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]); Type2 = new MemberAttribute_Type2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]); }
		/// <summary>
		/// Writes xsi:type in the XMLSchema-instance namespace, with the qualified name MeasureUnit
		/// in the empty namespace as its value.
		/// </summary>
		public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", "")); }
		new internal class Enumerator : Altova.Xml.EnumeratorBase {
			public Enumerator(IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Casts each inner item to XmlNode, so an item of another type throws
			/// InvalidCastException, and wraps it in a new MeasureUnit on every read of Current.
			/// </summary>
			public override object Current { get { return new MeasureUnit((XmlNode)InnerCurrent); } }
		}

		/// <summary>
		/// Accessor for one attribute of the owner; it holds no value of its own, only the owner
		/// and the descriptor.
		/// </summary>
		public class MemberAttribute_Name
		{
			TypeBase owner; Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(TypeBase owner, Altova.TypeInfo.MemberInfo info) { 
				this.owner = owner; this.info = info; }
			public string Value { 
				// Locates the attribute on the owner's node and converts it to text using the
				// descriptor's type information.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
			/// <summary>
			/// Pure presence test: true whenever the owner's GetAttribute gives a non-null result,
			/// whatever the attribute's text.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Returns a new metadata wrapper around the same descriptor on each call.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Same pattern as MemberAttribute_Name, bound to the ISOCode descriptor.
		/// </summary>
		public class MemberAttribute_ISOCode
		{
			TypeBase owner; Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode(TypeBase owner, Altova.TypeInfo.MemberInfo info) { 
				this.owner = owner; this.info = info; }
			public string Value { 
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Same pattern again, plus a typed enumeration view of the attribute.
		/// </summary>
		public class MemberAttribute_Type2
		{
			TypeBase owner; Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Type2(TypeBase owner, Altova.TypeInfo.MemberInfo info) { 
				this.owner = owner; this.info = info; }
			public string Value { 
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }


			public MeasureType.EnumValues EnumerationValue { 
				// Reads the attribute as text and passes it to GetEnumerationIndex with the facet
				// bounds 1 and 10 of the member's data type, then casts the result to
				// MeasureType.EnumValues.
				get { return (MeasureType.EnumValues)GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 10); }
				// Accepts 0 to 9 only. The facet list is offset by one, so 0 writes
				// facets[1].stringValue and 9 writes facets[10]. A negative value, or 10 and
				// above, throws IndexOutOfRangeException before the node is touched.
				set { if (value >= 0 && (int)value < 10) XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue); else throw new IndexOutOfRangeException(); }
			}
		}
		
		
		
	}

	public class MethodOfValuation : Altova.Xml.TypeBase {
		public MethodOfValuation(XmlNode init) : base(init) { instantiateMembers(); }

		/// <summary>
		/// Simple types expose SimpleType metadata rather than ComplexType, rebuilt on every
		/// access.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_MethodOfValuation]); } }
		/// <summary>
		/// Simple types carry no attributes or child elements here, so there is nothing to bind.
		/// </summary>
		private void instantiateMembers() {  }
		/// <summary>
		/// Named entries run from 0 to 10, eleven in all, with Invalid as -1.
		/// </summary>
		public enum EnumValues : int { eTRANSACTION_VALUE_SIMILAR_GOODS = 0, eMERCHANTABILITY = 1, eTRANSACTION_VALUE_OF_GOODS = 2, eTRANSACTION_VALUE_OF_IDENTICAL_GOODS = 3, eVALUE_OF_SALES_PRICE = 4, eREBUILT_VALUE = 5, eTRANSACTION_VALUE_OF_LAST_RESORT = 6, eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL = 7, eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE = 8, eLAST_RESORT_UNIT_PRICE_VALUE_SALE = 9, eREBUILT_VALUE_LAST_RESORT = 10, Invalid = -1 }
	}

	public class MinimumType : Altova.Xml.TypeBase {
		public MinimumType(XmlNode init) : base(init) { instantiateMembers(); }

		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_MinimumType]); } }
		private void instantiateMembers() {  }
		/// <summary>
		/// Two named entries, 0 and 1.
		/// </summary>
		public enum EnumValues : int { eUM = 0, eCOST = 1, Invalid = -1 }
	}

	public class NotificationType : Altova.Xml.TypeBase {
		public NotificationType(XmlNode init) : base(init) { instantiateMembers(); }

		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_NotificationType]); } }
		private void instantiateMembers() {  }
		/// <summary>
		/// Four named entries, 0 through 3.
		/// </summary>
		public enum EnumValues : int { eException = 0, eTransaction = 1, eInvitation = 2, eMessage = 3, Invalid = -1 }
	}

	public class OperationType : Altova.Xml.TypeBase {
		public OperationType(XmlNode init) : base(init) { instantiateMembers(); }

		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_OperationType]); } }
		private void instantiateMembers() {  }
		/// <summary>
		/// The enum holds only constants; no code in this class converts between them and node
		/// text.
		/// </summary>
		public enum EnumValues : int { eI = 0, eE = 1, Invalid = -1 }
	}

	public class OrderClassification : Altova.Xml.TypeBase {
		public OrderClassification(XmlNode init) : base(init) { instantiateMembers(); }

		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_OrderClassification]); } }
		private void instantiateMembers() {  }
		/// <summary>
		/// Two named entries, 0 and 1.
		/// </summary>
		public enum EnumValues : int { eM = 0, eS = 1, Invalid = -1 }
	}

	public class OrderType : Altova.Xml.TypeBase {
		public OrderType(XmlNode init) : base(init) { instantiateMembers(); }

		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_OrderType]); } }
		private void instantiateMembers() {  }
		/// <summary>
		/// Two named entries, 0 and 1.
		/// </summary>
		public enum EnumValues : int { eOpen = 0, eClosed = 1, Invalid = -1 }
	}

	public class OwnType : Altova.Xml.TypeBase {
		public OwnType(XmlNode init) : base(init) { instantiateMembers(); }

		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_OwnType]); } }
		private void instantiateMembers() {  }
		/// <summary>
		/// Two named entries, 0 and 1, with Invalid as -1 like the other simple types.
		/// </summary>
		public enum EnumValues : int { eOwn = 0, eThird_Parties = 1, Invalid = -1 }
	}

}
