/*
 * Wraps nodes of a packing-list XML document in typed objects. Each class passes an XmlNode to the
 * TypeBase base constructor and then builds its accessors from metadata, which it looks up in
 * Pre_Packing_List_TypeInfo.binder by index constants. MeasureUnit is the only complex type here.
 * Its three attribute accessors keep the owning wrapper and a MemberInfo, and they read and write
 * through owner.Node on every call, so they never cache a value. The simple types only declare an
 * EnumValues enum, with Invalid at -1, and a StaticInfo property.
 */
using System;
using Altova.Types;

namespace XmlV2Class.Pre_Packing_List
{
	/// <summary>
	/// Represents the XML Schema complex type "MeasureUnit".
	/// </summary>
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		/// <summary>Used by Name. </summary>
		public MemberAttribute_Name Name;
		/// <summary>
		/// Accessor for the Name attribute. It holds no value of its own, just the owner and the
		/// member metadata, so every operation goes to the owner's current node.
		/// </summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
			   this.owner = owner;
			   this.info = info;
			}

			public string Value
			{
				get
				{
					// Locates the attribute on the owner's node and converts it to a string
					// according to the data type in info. What an absent attribute yields is
					// decided by CastToString.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set // read-write attribute
				{
					// Writes directly into the owner's XML node, so any other wrapper over the
					// same node sees the change at once.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Existence is checked through owner.GetAttribute, not FindAttribute, and only a
				// null result counts as absent.
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

						
			public Altova.Xml.Meta.Attribute Info
			{
				// Builds a new metadata wrapper on each get, so two reads are never the same
				// object by reference.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		}

		/// <summary>Used by ISOCode. </summary>
		public MemberAttribute_ISOCode ISOCode;
		/// <summary>
		/// Same pattern as MemberAttribute_Name, applied to the ISOCode attribute.
		/// </summary>
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
			   this.owner = owner;
			   this.info = info;
			}

			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set // read-write attribute
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

						
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		}

		/// <summary>Used by Type. </summary>
		public MemberAttribute_Type2 Type2;
		/// <summary>
		/// Accessor for the attribute its summary calls Type. Besides the raw string Value, it maps
		/// the attribute to and from MeasureType.EnumValues.
		/// </summary>
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
			   this.owner = owner;
			   this.info = info;
			}

			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set // read-write attribute
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

						
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			public MeasureType.EnumValues EnumerationValue
			{
				get
				{
					// Matches the attribute text against the enumeration facets of info, using the
					// arguments 1 and 10, which fit the setter's facet offset of one. The
					// resulting index is cast to the enum, so facet 1 becomes value 0. What text
					// that matches no facet returns is decided by GetEnumerationIndex.
					return (MeasureType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 10);
				}
				set
				{
					// Only values 0 through 9 are written, and value i writes facets[i + 1]. For
					// example, value 3 writes facets[4].stringValue, which keeps the same offset
					// the getter uses. Negative values and values of 10 or more throw
					// IndexOutOfRangeException before the node is touched.
					if (((int)value) >= 0 && ((int)value) < 10)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}

		/// <summary>
		/// Schema metadata for MeasureUnit, looked up by index in the shared binder and wrapped
		/// again on every access.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_MeasureUnit]); }
		}

		public MeasureUnit(System.Xml.XmlNode init) : base(init)
		{
			// Fills the three public accessor fields. Without this call, Name, ISOCode and Type2
			// stay null, and any use of them throws NullReferenceException.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each accessor receives this wrapper as its owner and its own MemberInfo from the
			// binder, selected by a member index constant.
			Name = new MemberAttribute_Name(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}

		/// <summary>
		/// Adapts an enumerator over raw XML nodes so that each Current returns a new MeasureUnit
		/// wrapper. A non-XmlNode item fails the cast.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// A new wrapper is created on every read of Current, so reading it twice gives two
			/// distinct objects over the same node.
			/// </summary>
			public override object Current { get { return new MeasureUnit((System.Xml.XmlNode) InnerCurrent); } }
		}

		public void SetXsiType()
		{
			// Sets xsi:type to MeasureUnit, with an empty type namespace, in the XML Schema
			// instance namespace. A reader can then recognise the element's type even where the
			// schema would expect a different one.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
		}
	} // MeasureUnit

	/// <summary>
	/// Represents the XML Schema simple type "MethodOfValuation".
	/// </summary>
	public class MethodOfValuation : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Eleven values numbered 0 through 10 in declaration order, plus Invalid at -1, which lies
		/// outside that range.
		/// </summary>
		public enum EnumValues : int {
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
		/// <summary>
		/// Returns new SimpleType metadata for MethodOfValuation on each call, looked up in the
		/// shared binder.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_MethodOfValuation]); }
		}

		public MethodOfValuation(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Nothing to set up, because the class declares no member accessor fields. The constructor
		/// still calls this method so that every wrapper is built the same way.
		/// </summary>
		private void instantiateMembers()
		{
		}

	} // MethodOfValuation

	/// <summary>
	/// Represents the XML Schema simple type "MinimumType".
	/// </summary>
	public class MinimumType : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Two values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues : int {
			eUM = 0,
			eCOST = 1,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_MinimumType]); }
		}

		public MinimumType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // MinimumType

	/// <summary>
	/// Represents the XML Schema simple type "NotificationType".
	/// </summary>
	public class NotificationType : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Four values, 0 through 3, plus Invalid at -1.
		/// </summary>
		public enum EnumValues : int {
			eException = 0,
			eTransaction = 1,
			eInvitation = 2,
			eMessage = 3,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_NotificationType]); }
		}

		public NotificationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // NotificationType

	/// <summary>
	/// Represents the XML Schema simple type "OperationType".
	/// </summary>
	public class OperationType : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Two values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues : int {
			eI = 0,
			eE = 1,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_OperationType]); }
		}

		public OperationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // OperationType

	/// <summary>
	/// Represents the XML Schema simple type "OrderClassification".
	/// </summary>
	public class OrderClassification : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Two values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues : int {
			eM = 0,
			eS = 1,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_OrderClassification]); }
		}

		public OrderClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // OrderClassification

	/// <summary>
	/// Represents the XML Schema simple type "OrderType".
	/// </summary>
	public class OrderType : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Two values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues : int {
			eOpen = 0,
			eClosed = 1,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_OrderType]); }
		}

		public OrderType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

	} // OrderType

	/// <summary>
	/// Represents the XML Schema simple type "OwnType".
	/// </summary>
	public class OwnType : Altova.Xml.TypeBase
	{

		/// <summary>
		/// Two values, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues : int {
			eOwn = 0,
			eThird_Parties = 1,
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_OwnType]); }
		}

		public OwnType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Empty like the other simple types, since OwnType has no accessor fields to fill.
		/// </summary>
		private void instantiateMembers()
		{
		}

	} // OwnType

} // Pre_Packing_List
