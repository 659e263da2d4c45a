/*
 * Wraps XML nodes in typed objects, one class per schema type. Each class reads its schema
 * description from Prepedimento_TypeInfo.binder, by index into Types for the type and into Members
 * for a value member. The ComplexType classes expose a Value property of type string or decimal.
 * Value reads and writes go through Altova.Xml.XmlTreeOperations, using the Node kept by the
 * TypeBase base class. These classes also nest an Enumerator that wraps each XmlNode from an inner
 * enumeration in a new instance. The SimpleType classes only wrap a node and describe their type,
 * with no accessors and no enumerator.
 */
using System.Collections.Generic;
using System.Xml;
using System.Collections;

namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Wraps a node of a simple type. The class has no typed accessors, so only StaticInfo and the
	/// members inherited from TypeBase describe or reach its content.
	/// </summary>
	public class FlexField1Type : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Each read builds a new SimpleType object around the binder's Types entry, so two
			// reads never return the same reference. The 'new' modifier hides the base StaticInfo,
			// so the result depends on the static type the caller names.
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_FlexField1Type]); }
		}
		#endregion

		#region Extended Property Accessors

		#endregion

	#region Constructors & Init
		/// <summary>
		/// The node is handed to the TypeBase constructor, and the base's Node is what any accessor
		/// works on afterwards.
		/// </summary>
		public FlexField1Type(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

	} // FlexField1Type
	
	/// <summary>
	/// Complex-type wrapper whose content is a single unnamed string member, read and written
	/// through Value.
	/// </summary>
	public class CommentsType5 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// The index names this class's own entry in binder.Types. Pointing it at another
			// type's index would make StaticInfo describe the wrong schema type.
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CommentsType5]); }
		}
		#endregion

		#region Extended Property Accessors

		/// <summary>
		/// Gets or sets the text of the unnamed member of the wrapped node.
		/// </summary>
		public string Value
		{
			get
			{
				// The member info is looked up on every get, not cached. A change to the binder's
				// Members table therefore takes effect on the next access.
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CommentsType5_altova_unnamed];
				// Passes both the node and the member description to CastToString, which turns the
				// node's content into a string.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _member );
			}
			set
			{
				// The setter uses the same Members index as the getter, so a value written here is
				// the one the getter reads back.
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CommentsType5_altova_unnamed];
				// The string overload of SetValue writes the value into Node at the place the
				// member info describes.
				Altova.Xml.XmlTreeOperations.SetValue(Node, _member, value);
			}
		}
		#endregion

	#region Constructors & Init
		public CommentsType5(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

		#region Node Enumerator
		/// <summary>
		/// Lets an enumeration of raw XML nodes yield CommentsType5 wrappers. EnumeratorBase holds
		/// the inner enumerator and exposes its current item as InnerCurrent.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// Each read of Current wraps the item in a new object, so two reads of the same
			/// position give distinct wrappers over one node. An item that is not an XmlNode makes
			/// the cast throw InvalidCastException. A null item is passed on to the constructor as
			/// null.
			/// </summary>
			public override object Current { get { return new CommentsType5((XmlNode)InnerCurrent); } }
		}
		#endregion

	} // CommentsType5
	
	/// <summary>
	/// Simple-type counterpart of CommentsType5. It carries only type information, and its
	/// StaticInfo returns a SimpleType.
	/// </summary>
	public class CommentsType6 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CommentsType6]); }
		}
		#endregion

		#region Extended Property Accessors

		#endregion

	#region Constructors & Init
		public CommentsType6(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

	} // CommentsType6
	
	/// <summary>
	/// Wraps a node whose content is one unnamed string member. Value reaches that member through
	/// its own Members index.
	/// </summary>
	public class RequisitionNumberType3 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RequisitionNumberType3]); }
		}
		#endregion

		#region Extended Property Accessors

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RequisitionNumberType3_altova_unnamed];
				// For example, if the wrapped node holds the text 123, the getter returns the
				// string "123" and does not parse it as a number.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _member );
			}
			set
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RequisitionNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _member, value);
			}
		}
		#endregion

	#region Constructors & Init
		public RequisitionNumberType3(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

		#region Node Enumerator
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// Same behaviour as the other nested enumerators: a new RequisitionNumberType3 per
			/// read of Current, built over the current XmlNode.
			/// </summary>
			public override object Current { get { return new RequisitionNumberType3((XmlNode)InnerCurrent); } }
		}
		#endregion

	} // RequisitionNumberType3
	
	/// <summary>
	/// Simple-type wrapper with no accessors. Only its StaticInfo entry in binder.Types sets it
	/// apart from the other simple-type classes.
	/// </summary>
	public class RequisitionNumberType4 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RequisitionNumberType4]); }
		}
		#endregion

		#region Extended Property Accessors

		#endregion

	#region Constructors & Init
		public RequisitionNumberType4(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

	} // RequisitionNumberType4
	
	/// <summary>
	/// Complex-type wrapper holding one unnamed string member, exposed as Value.
	/// </summary>
	public class AreaType3 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_AreaType3]); }
		}
		#endregion

		#region Extended Property Accessors

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _member );
			}
			set
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				// Writing Value changes the wrapped XML in place. Every other wrapper over the
				// same node sees the new text at once.
				Altova.Xml.XmlTreeOperations.SetValue(Node, _member, value);
			}
		}
		#endregion

	#region Constructors & Init
		public AreaType3(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

		#region Node Enumerator
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// Turns each XmlNode from the inner enumerator into an AreaType3. A non-XmlNode item
			/// makes the cast throw.
			/// </summary>
			public override object Current { get { return new AreaType3((XmlNode)InnerCurrent); } }
		}
		#endregion

	} // AreaType3
	
	/// <summary>
	/// Simple-type wrapper. Its StaticInfo getter builds a SimpleType from the AreaType4 entry.
	/// </summary>
	public class AreaType4 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_AreaType4]); }
		}
		#endregion

		#region Extended Property Accessors

		#endregion

	#region Constructors & Init
		public AreaType4(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

	} // AreaType4
	
	/// <summary>
	/// Complex-type wrapper with one unnamed string member. Value exposes it as text, so any
	/// leading zeros in the node's text are kept.
	/// </summary>
	public class CompanyNumberType7 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyNumberType7]); }
		}
		#endregion

		#region Extended Property Accessors

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _member );
			}
			set
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _member, value);
			}
		}
		#endregion

	#region Constructors & Init
		public CompanyNumberType7(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

		#region Node Enumerator
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// Creates a new CompanyNumberType7 on every read of Current, over the inner
			/// enumerator's current node.
			/// </summary>
			public override object Current { get { return new CompanyNumberType7((XmlNode)InnerCurrent); } }
		}
		#endregion

	} // CompanyNumberType7
	
	/// <summary>
	/// Simple-type wrapper with no Value. Reading its content needs the base class members.
	/// </summary>
	public class CompanyNumberType8 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyNumberType8]); }
		}
		#endregion

		#region Extended Property Accessors

		#endregion

	#region Constructors & Init
		public CompanyNumberType8(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

	} // CompanyNumberType8
	
	/// <summary>
	/// Complex-type wrapper with one unnamed member, exposed as a string by Value.
	/// </summary>
	public class OrderNumberType3 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OrderNumberType3]); }
		}
		#endregion

		#region Extended Property Accessors

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _member );
			}
			set
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _member, value);
			}
		}
		#endregion

	#region Constructors & Init
		public OrderNumberType3(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

		#region Node Enumerator
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// Wraps the current XmlNode as an OrderNumberType3. The cast fails for an item of any
			/// other type.
			/// </summary>
			public override object Current { get { return new OrderNumberType3((XmlNode)InnerCurrent); } }
		}
		#endregion

	} // OrderNumberType3
	
	/// <summary>
	/// Simple-type wrapper whose StaticInfo is looked up through the OrderNumberType4 index.
	/// </summary>
	public class OrderNumberType4 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_OrderNumberType4]); }
		}
		#endregion

		#region Extended Property Accessors

		#endregion

	#region Constructors & Init
		public OrderNumberType4(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

	} // OrderNumberType4
	
	/// <summary>
	/// Complex-type wrapper whose unnamed member is numeric. Value converts it to and from
	/// System.Decimal instead of string.
	/// </summary>
	public class UnitPriceType7 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_UnitPriceType7]); }
		}
		#endregion

		#region Extended Property Accessors

		/// <summary>
		/// Decimal keeps base-10 digits exactly. A price such as 12.35 therefore reads back as
		/// 12.35, with no binary rounding as with double.
		/// </summary>
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
				// CastToDecimal turns the node's content into a decimal. How it handles text that
				// is not a number is left to XmlTreeOperations.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, _member );
			}
			set
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
				// Calls the decimal overload of SetValue, so the conversion to XML text happens
				// inside XmlTreeOperations and not in this class.
				Altova.Xml.XmlTreeOperations.SetValue(Node, _member, value);
			}
		}
		#endregion

	#region Constructors & Init
		public UnitPriceType7(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

		#region Node Enumerator
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// Yields a new UnitPriceType7 for each XmlNode the inner enumerator is positioned on.
			/// </summary>
			public override object Current { get { return new UnitPriceType7((XmlNode)InnerCurrent); } }
		}
		#endregion

	} // UnitPriceType7
	
	/// <summary>
	/// Simple-type wrapper with no accessors, paired by name with UnitPriceType7.
	/// </summary>
	public class UnitPriceType8 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_UnitPriceType8]); }
		}
		#endregion

		#region Extended Property Accessors

		#endregion

	#region Constructors & Init
		public UnitPriceType8(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

	} // UnitPriceType8
	
	/// <summary>
	/// Complex-type wrapper whose unnamed member is read and written as a decimal through Value.
	/// </summary>
	public class PUMQuantityType3 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PUMQuantityType3]); }
		}
		#endregion

		#region Extended Property Accessors

		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PUMQuantityType3_altova_unnamed];
				// Reads through the PUMQuantityType3 member index. Using another class's index
				// here would read a different member definition.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, _member );
			}
			set
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_PUMQuantityType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _member, value);
			}
		}
		#endregion

	#region Constructors & Init
		public PUMQuantityType3(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

		#region Node Enumerator
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// Wraps each current XmlNode as a PUMQuantityType3.
			/// </summary>
			public override object Current { get { return new PUMQuantityType3((XmlNode)InnerCurrent); } }
		}
		#endregion

	} // PUMQuantityType3
	
	/// <summary>
	/// Simple-type wrapper that only supplies StaticInfo beyond what TypeBase gives.
	/// </summary>
	public class PUMQuantityType4 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_PUMQuantityType4]); }
		}
		#endregion

		#region Extended Property Accessors

		#endregion

	#region Constructors & Init
		public PUMQuantityType4(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

	} // PUMQuantityType4
	
	/// <summary>
	/// Complex-type wrapper with a decimal Value over its unnamed member, built like
	/// PUMQuantityType3 but with its own type and member indexes.
	/// </summary>
	public class CUMQuantityType3 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CUMQuantityType3]); }
		}
		#endregion

		#region Extended Property Accessors

		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CUMQuantityType3_altova_unnamed];
				// A node holding 2.50, for example, reads back as the decimal 2.50, with its scale
				// of two places kept by System.Decimal.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, _member );
			}
			set
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CUMQuantityType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _member, value);
			}
		}
		#endregion

	#region Constructors & Init
		public CUMQuantityType3(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

		#region Node Enumerator
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// Builds a new CUMQuantityType3 per read of Current over the current node.
			/// </summary>
			public override object Current { get { return new CUMQuantityType3((XmlNode)InnerCurrent); } }
		}
		#endregion

	} // CUMQuantityType3
	
	/// <summary>
	/// Simple-type wrapper with no accessors.
	/// </summary>
	public class CUMQuantityType4 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CUMQuantityType4]); }
		}
		#endregion

		#region Extended Property Accessors

		#endregion

	#region Constructors & Init
		public CUMQuantityType4(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

	} // CUMQuantityType4
	
	/// <summary>
	/// Complex-type wrapper exposing its unnamed member as a string, with the same shape as
	/// CommentsType5 but its own indexes.
	/// </summary>
	public class CommentsType7 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CommentsType7]); }
		}
		#endregion

		#region Extended Property Accessors

		public string Value
		{
			get
			{
				// Takes member info from the CommentsType7 entry, so a setter call and a later
				// getter call touch the same member.
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CommentsType7_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _member );
			}
			set
			{
				Altova.TypeInfo.MemberInfo _member = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CommentsType7_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _member, value);
			}
		}
		#endregion

	#region Constructors & Init
		public CommentsType7(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

		#region Node Enumerator
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// Wraps each current XmlNode as a CommentsType7. A null item yields a wrapper built
			/// over null.
			/// </summary>
			public override object Current { get { return new CommentsType7((XmlNode)InnerCurrent); } }
		}
		#endregion

	} // CommentsType7
	
	/// <summary>
	/// Simple-type wrapper, the last of the Comments variants, with no typed accessors.
	/// </summary>
	public class CommentsType8 : Altova.Xml.TypeBase
	{
		#region Base info
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CommentsType8]); }
		}
		#endregion

		#region Extended Property Accessors

		#endregion

	#region Constructors & Init
		/// <summary>
		/// Passes the node to TypeBase, which is all that construction does for this class.
		/// </summary>
		public CommentsType8(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		// Instantiate members
		private void instantiateMembers()
		{
		}
	#endregion // Constructors & Init

	} // CommentsType8
	
} // namespace XmlV2Class.Prepedimento
