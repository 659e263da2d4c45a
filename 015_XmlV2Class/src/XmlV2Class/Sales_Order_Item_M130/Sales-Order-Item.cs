/*
 * Typed wrappers around single XmlNode objects, each tied to one schema entry that it looks up by
 * a constant index in Sales_Order_Item_TypeInfo.binder. The classes that have a Value property
 * read and write the node's content through Altova.Xml.XmlTreeOperations, and they fetch the
 * member descriptor from binder.Members on every access instead of caching it. The two classes
 * with a fixed value list add an EnumerationValue property, whose enum ordinals double as indexes
 * into the descriptor's facets. Each nested Enumerator adapts an IEnumerator over XmlNode items by
 * wrapping every current item in a new instance of its outer class. The classes that expose only
 * StaticInfo carry schema metadata and give no access to content.
 */
using System;
using System.Collections;
using System.Xml;
using System.ComponentModel.Design;

using Altova.Types;

namespace XmlV2Class.Sales_Order_Item
{
	/// <summary>
	/// Wraps one node and exposes its content as a decimal through Value; it declares no attributes
	/// or child elements of its own.
	/// </summary>
	public class UnitPriceType5 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each get builds a new ComplexType over the binder's Types entry, so two reads never
		/// return the same object and reference comparison between them is always false.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_UnitPriceType5]);
			}
		}
		
		/// <summary>
		/// Hands the node to TypeBase; the accessors below work only on the inherited Node and keep
		/// no state in this class.
		/// </summary>
		public UnitPriceType5(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public decimal Value {
			get {
				// The descriptor is looked up by the same constant in getter and setter, so reads
				// and writes agree on how the content is typed.
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_UnitPriceType5_altova_unnamed];
				// The decimal is derived from the node's text according to the descriptor; the
				// result for empty or non-numeric text is whatever CastToDecimal does.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_UnitPriceType5_altova_unnamed];
				// Passes the decimal together with the same descriptor to SetValue, which writes
				// it into Node.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

        /// <summary>
        /// Lets foreach over a node collection yield UnitPriceType5 wrappers instead of raw XmlNode
        /// items.
        /// </summary>
        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// Creates a new wrapper on each read of Current, so two reads at one position
					// give distinct objects over the same node; an item that is not an XmlNode
					// throws InvalidCastException at this cast.
					return new UnitPriceType5((XmlNode)InnerCurrent);
				}
			}
		}
	} // end UnitPriceType5

	/// <summary>
	/// Metadata-only simple type: unlike UnitPriceType5 it has no Value accessor and no Enumerator,
	/// so content is reached through other wrappers.
	/// </summary>
	public class UnitPriceType6 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Same binder lookup as the complex types, but wrapped as SimpleType; a new
				// descriptor object is returned on every call.
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_UnitPriceType6]);
			}
		}
		
		public UnitPriceType6(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements
	} // end UnitPriceType6

	/// <summary>
	/// Decimal-valued wrapper with the same shape as UnitPriceType5; only the binder constants for
	/// its type and member differ.
	/// </summary>
	public class PUMQuantityType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// The constant alone selects which metadata entry is returned, so each class must
				// pass its own.
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PUMQuantityType]);
			}
		}
		
		public PUMQuantityType(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public decimal Value {
			get {
				// Keep this key identical to the one in the setter, or values would be read with
				// one descriptor and written with another.
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_PUMQuantityType_altova_unnamed];
				// Writes the decimal back into Node through SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// Same wrapping as in the other enumerators: a fresh PUMQuantityType per
					// access, with a cast that requires XmlNode items.
					return new PUMQuantityType((XmlNode)InnerCurrent);
				}
			}
		}
	} // end PUMQuantityType

	/// <summary>
	/// Carries only the simple-type descriptor; no content accessors are defined here.
	/// </summary>
	public class PUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_PUMQuantityType2]);
			}
		}
		
		public PUMQuantityType2(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements
	} // end PUMQuantityType2

	/// <summary>
	/// Wrapper whose content is a decimal, reached through Value in the same way as PUMQuantityType
	/// but with its own binder constants.
	/// </summary>
	public class CUMQuantityType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a new ComplexType per get, built from this class's own Types entry.
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CUMQuantityType]);
			}
		}
		
		public CUMQuantityType(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public decimal Value {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				// CastToDecimal decides how the text becomes a number; nothing here validates or
				// rounds it.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CUMQuantityType_altova_unnamed];
				// The setter uses the same member constant as the getter, so a value written can
				// be read back with the same descriptor.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each enumerated node as CUMQuantityType, allocating a new object on
					// every Current read.
					return new CUMQuantityType((XmlNode)InnerCurrent);
				}
			}
		}
	} // end CUMQuantityType

	/// <summary>
	/// Simple-type metadata holder with a constructor and StaticInfo only.
	/// </summary>
	public class CUMQuantityType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CUMQuantityType2]);
			}
		}
		
		public CUMQuantityType2(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements
	} // end CUMQuantityType2

	/// <summary>
	/// Wraps a node whose content is treated as a string through Value.
	/// </summary>
	public class CommentsType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// The ComplexType is rebuilt from binder.Types on every access.
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CommentsType3]);
			}
		}
		
		public CommentsType3(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				// Reads the node's text through the descriptor and returns it as a string without
				// further conversion in this class.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed];
				// Any string is handed to SetValue unchanged; this class itself applies no length
				// or content check.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// Each Current yields a new CommentsType3 over the current XmlNode.
					return new CommentsType3((XmlNode)InnerCurrent);
				}
			}
		}
	} // end CommentsType3

	/// <summary>
	/// Metadata-only simple type with no Value or Enumerator.
	/// </summary>
	public class CommentsType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CommentsType4]);
			}
		}
		
		public CommentsType4(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements
	} // end CommentsType4

	/// <summary>
	/// Wraps a node whose string is drawn from a fixed list, offering raw access through Value and
	/// typed access through EnumerationValue.
	/// </summary>
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_EventTypeType]);
			}
		}
		
		public EventTypeType(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
				/// <summary>
				/// Ordinals 0 to 2 must follow the order of the descriptor's facets, because the
				/// setter uses the ordinal directly as a facet index; Invalid is -1 and falls
				/// outside that range.
				/// </summary>
				public enum EnumValues {
			eDAILY,
			eWEEKLY,
			eMONTHLY,
			Invalid = -1
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Passes the node's string with the bounds 0 and 3, the same three-entry range the
				// setter checks, and casts the returned index straight to EnumValues, so the enum
				// order must match the facet order.
				return (EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 3);
				
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Accepts only 0, 1 or 2: for eWEEKLY, (int)value is 1 and facets[1].stringValue
				// is written; Invalid (-1) or a cast integer such as 3 throws
				// IndexOutOfRangeException before anything is written.
				if (value >= 0 && value < (EnumValues)3)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Unlike EnumerationValue, this setter writes any string without checking it
				// against the list; a later EnumerationValue read then depends on how
				// GetEnumerationIndex treats a string that matches no facet.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the XML Schema instance namespace whose value is the
			// name EventType with an empty namespace, so a reader can see the concrete type on the
			// node.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("EventType",""));
		}

        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each item as EventTypeType, creating a new object on every Current
					// read.
					return new EventTypeType((XmlNode)InnerCurrent);
				}
			}
		}
	} // end EventTypeType

	/// <summary>
	/// Wraps a node restricted to a four-entry value list, with the same string and enum accessors
	/// as EventTypeType.
	/// </summary>
	public class LogMessageType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_LogMessageType]);
			}
		}
		
		public LogMessageType(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
				/// <summary>
				/// Four ordinals, 0 to 3, index facet positions 0 to 3; Invalid is -1 and never
				/// indexes a facet.
				/// </summary>
				public enum EnumValues {
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			Invalid = -1
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// The bounds 0 and 4 cover all four entries; the returned index is cast directly
				// to EnumValues.
				return (EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 4);
				
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// For eXML_NOT_VALID, the ordinal 3 passes 3 < 4 and facets[3].stringValue is
				// written; (EnumValues)4 or Invalid fails the check and throws
				// IndexOutOfRangeException.
				if (value >= 0 && value < (EnumValues)4)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new IndexOutOfRangeException();
			}
		}

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Writes the raw string without consulting the facet list.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			// Sets xsi:type to the unqualified name LogMessage in the XML Schema instance
			// namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LogMessage",""));
		}

        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// A fresh LogMessageType per Current read; items must be XmlNode.
					return new LogMessageType((XmlNode)InnerCurrent);
				}
			}
		}
	} // end LogMessageType

	/// <summary>
	/// String-valued wrapper with the same layout as CommentsType3 but separate binder constants.
	/// </summary>
	public class CommentsType5 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType each time, built from this class's Types entry.
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CommentsType5]);
			}
		}
		
		public CommentsType5(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CommentsType5_altova_unnamed];
				// Returns the node's text as a string through CastToString and this class's
				// descriptor.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CommentsType5_altova_unnamed];
				// Hands the string to SetValue with the same descriptor used for reading.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// Each Current wraps the current XmlNode as CommentsType5.
					return new CommentsType5((XmlNode)InnerCurrent);
				}
			}
		}
	} // end CommentsType5

	/// <summary>
	/// Holds only the simple-type descriptor; content is not accessible from here.
	/// </summary>
	public class CommentsType6 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CommentsType6]);
			}
		}
		
		public CommentsType6(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements
	} // end CommentsType6

	/// <summary>
	/// Wraps a node whose content is exposed as a string through Value.
	/// </summary>
	public class RequisitionNumberType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// The binder constant chooses the metadata entry; a new ComplexType is allocated
				// per get.
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_RequisitionNumberType3]);
			}
		}
		
		public RequisitionNumberType3(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_RequisitionNumberType3_altova_unnamed];
				// The member descriptor is looked up again on each read rather than cached in a
				// field.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_RequisitionNumberType3_altova_unnamed];
				// Writes the string into Node with the descriptor from this class's member
				// constant.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// New RequisitionNumberType3 over each enumerated XmlNode, allocated on every
					// access to Current.
					return new RequisitionNumberType3((XmlNode)InnerCurrent);
				}
			}
		}
	} // end RequisitionNumberType3

	/// <summary>
	/// Simple-type metadata only, with no Value accessor.
	/// </summary>
	public class RequisitionNumberType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_RequisitionNumberType4]);
			}
		}
		
		public RequisitionNumberType4(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements
	} // end RequisitionNumberType4

	/// <summary>
	/// String-valued wrapper over one node, with no attributes or child elements.
	/// </summary>
	public class AreaType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Builds a fresh ComplexType from binder.Types on each call.
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_AreaType3]);
			}
		}
		
		public AreaType3(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				// Reads through the same member constant the setter uses, so both sides share one
				// descriptor.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_AreaType3_altova_unnamed];
				// Passes the value unchanged to SetValue; any check on it belongs to that call.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each item as AreaType3; a non-XmlNode item throws
					// InvalidCastException.
					return new AreaType3((XmlNode)InnerCurrent);
				}
			}
		}
	} // end AreaType3

	/// <summary>
	/// Metadata-only simple type with a constructor and StaticInfo.
	/// </summary>
	public class AreaType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_AreaType4]);
			}
		}
		
		public AreaType4(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements
	} // end AreaType4

	/// <summary>
	/// Wraps a node whose content is handled as a string through Value.
	/// </summary>
	public class CompanyNumberType7 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a newly constructed ComplexType for this class's Types entry.
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CompanyNumberType7]);
			}
		}
		
		public CompanyNumberType7(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
				// Text is fetched through CastToString with this class's member descriptor.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
				// Writes the string back through SetValue using the same descriptor.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// Creates a CompanyNumberType7 for the current XmlNode on every read of
					// Current.
					return new CompanyNumberType7((XmlNode)InnerCurrent);
				}
			}
		}
	} // end CompanyNumberType7

	/// <summary>
	/// Simple-type descriptor holder; it exposes no content.
	/// </summary>
	public class CompanyNumberType8 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CompanyNumberType8]);
			}
		}
		
		public CompanyNumberType8(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements
	} // end CompanyNumberType8

	/// <summary>
	/// String-valued wrapper over one node, following the same pattern as the other string wrappers
	/// here.
	/// </summary>
	public class OrderNumberType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Each get builds a new ComplexType from this class's binder entry.
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_OrderNumberType3]);
			}
		}
		
		public OrderNumberType3(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements

		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
				// Returns the node's text via CastToString and the descriptor fetched just above.
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi=Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
				// Writes the string into Node through SetValue with the same member constant.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

        internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			public override object Current
			{
				get
				{
					// Wraps each enumerated node as OrderNumberType3, with a new object on every
					// access.
					return new OrderNumberType3((XmlNode)InnerCurrent);
				}
			}
		}
	} // end OrderNumberType3

	/// <summary>
	/// Last metadata-only simple type: it has StaticInfo and a constructor, and nothing reads or
	/// writes content through it.
	/// </summary>
	public class OrderNumberType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_OrderNumberType4]);
			}
		}
		
		public OrderNumberType4(XmlNode init) : base (init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region Attributes
		#endregion // Attributes
		
		#region Elements
		#endregion // Elements
	} // end OrderNumberType4

}
