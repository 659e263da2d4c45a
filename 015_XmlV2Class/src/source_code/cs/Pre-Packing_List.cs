/*
 * Wraps single System.Xml nodes in small typed classes, each deriving from Altova.Xml.TypeBase and
 * built from the node handed to its constructor. None of the classes declares a field of its own:
 * each Value or EnumerationValue access looks up a MemberInfo in Pre_Packing_List_TypeInfo.binder,
 * then reads or writes the node's text through XmlTreeOperations, converting to string, decimal or
 * bool on the way. The enumerated types map enum ordinals onto the data type's facet list with an
 * offset of one, and can stamp an xsi:type attribute on their node. Nested Enumerator classes turn
 * a sequence of XmlNode objects into fresh wrappers, and the classes ending in 2 expose only
 * SimpleType metadata.
 */
using Altova;

namespace XmlV2Class.Pre_Packing_List
{
	#region PackageUseTypeType Class
	/// <summary>
	/// Typed view over one node whose text is one of two enumerated strings, reachable either as
	/// the raw string through Value or as an EnumValues ordinal through EnumerationValue; both go
	/// through the same MemberInfo, so they always see the same text.
	/// </summary>
	public class PackageUseTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The new modifier hides TypeBase's StaticInfo, so only code that names this class gets
		/// this metadata. Each get builds a new ComplexType wrapper around the binder's type entry,
		/// so two reads do not return the same object.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_PackageUseTypeType]);
			}
		}
		
		/// <summary>
		/// The node is handed to TypeBase first, so Node is already set when instantiateMembers
		/// runs; nothing is validated here, and a node holding any text can be wrapped.
		/// </summary>
		public PackageUseTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Has no body in this class; the constructor calls it after base construction, so any
		/// per-member setup added here would run once per wrapper.
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		#region LexicalValue Member
		/// <summary>
		/// Translates between the node's text and an EnumValues ordinal; the getter and setter look
		/// up the member with the same MemberInfo key that Value uses.
		/// </summary>
		public PackageUseTypeType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// The text is read as a string first and then matched through GetEnumerationIndex;
				// the arguments 1 and 2 are the same facet offset and ordinal count the setter
				// below uses, and the int result is cast straight to EnumValues.
				return (PackageUseTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Only ordinals 0 and 1 pass; Invalid (-1) and any cast integer of 2 or more throw
				// IndexOutOfRangeException before the node is touched. Facet index is ordinal plus
				// one, so eRESUABLE (0) writes facets[1] and eDISPOSABLE (1) writes facets[2].
				if ((int)value >= 0 && (int)value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Raw text access; the setter stores whatever string it gets, with no check against the
		/// facet list, so text written here may later be read back through EnumerationValue as an
		/// ordinal outside the two named values.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		#region xsi:type Handling
		/// <summary>
		/// Marks the node with an xsi:type attribute naming PackageUseType in the empty namespace,
		/// declaring the XML Schema instance namespace for the prefix; it changes only that
		/// attribute, not the node's text.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageUseType", "")); 
		}
		#endregion
		
		/// <summary>
		/// Adapts any non-generic IEnumerator whose items are XmlNode objects into one that yields
		/// PackageUseTypeType wrappers; movement and reset come from EnumeratorBase.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					// A new wrapper is built on every read of Current, so two reads at the same
					// position give distinct objects over the same node; an item that is not an
					// XmlNode makes the explicit cast throw InvalidCastException.
					return new PackageUseTypeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Ordinals 0 and 1 line up with facets 1 and 2 of the member's data type, so reordering
		/// these members changes which string the setter writes.
		/// </summary>
		public enum EnumValues
		{
			eRESUABLE,
			eDISPOSABLE,
			/// <summary>
			/// Set to -1 so it falls outside the 0..1 range the EnumerationValue setter accepts;
			/// assigning it throws rather than writing text.
			/// </summary>
			Invalid = -1
		}
	}
	#endregion
	#region CapacityType Class
	/// <summary>
	/// Typed view over a node whose text is read and written as a decimal; it carries no
	/// enumeration and no xsi:type helper.
	/// </summary>
	public class CapacityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CapacityType]);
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
		
		#region LexicalValue Member
		/// <summary>
		/// Same pattern as the string wrappers, but the conversion runs through the decimal
		/// overloads of XmlTreeOperations, so the node's text is parsed on every get rather than
		/// cached.
		/// </summary>
		public decimal Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
				// Passes the decimal itself to SetValue, which chooses the decimal overload; the
				// text form written to the node is decided there, not in this class.
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		/// <summary>
		/// Same adapter shape as the one in PackageUseTypeType, producing CapacityType wrappers
		/// from XmlNode items.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new CapacityType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region CapacityType2 Class
	/// <summary>
	/// Carries only metadata and a constructor; it has no Value property, so the node's text can be
	/// reached only through members inherited from TypeBase.
	/// </summary>
	public class CapacityType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Unlike CapacityType, this wraps the binder's type entry in a SimpleType rather than a
		/// ComplexType, again as a new object on each get.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CapacityType2]);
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
	#endregion
	#region ActiveType Class
	/// <summary>
	/// Typed view over a node whose text is converted to and from bool through CastToBool and the
	/// bool overload of SetValue.
	/// </summary>
	public class ActiveType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ActiveType]);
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
		
		#region LexicalValue Member
		/// <summary>
		/// Every get re-reads and re-converts the node's current text, so a change made to the node
		/// through another wrapper or the raw XmlNode shows up on the next read.
		/// </summary>
		public bool Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToBool(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new ActiveType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region ActiveType2 Class
	/// <summary>
	/// Metadata-only counterpart of ActiveType; construction just stores the node through the base
	/// class.
	/// </summary>
	public class ActiveType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ActiveType2]);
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
	#endregion
	#region CompanyNumberType Class
	/// <summary>
	/// String-valued wrapper; both accessors resolve the same MemberInfo key, so reading back right
	/// after a set returns what SetValue stored.
	/// </summary>
	public class CompanyNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyNumberType]);
			}
		}
		
		public CompanyNumberType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region LexicalValue Member
		/// <summary>
		/// No trimming, length or pattern check happens in this class; any string, including an
		/// empty one, is handed to SetValue unchanged.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new CompanyNumberType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region CompanyNumberType2 Class
	/// <summary>
	/// Metadata-only counterpart of CompanyNumberType, exposing SimpleType info and no value
	/// accessor.
	/// </summary>
	public class CompanyNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyNumberType2]);
			}
		}
		public CompanyNumberType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
	#endregion
	#region CompanyPartNumberType Class
	/// <summary>
	/// String-valued wrapper with the same read-convert-write path as CompanyNumberType but its own
	/// MemberInfo key.
	/// </summary>
	public class CompanyPartNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyPartNumberType]);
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
		
		#region LexicalValue Member
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new CompanyPartNumberType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region CompanyPartNumberType2 Class
	/// <summary>
	/// Metadata-only counterpart of CompanyPartNumberType.
	/// </summary>
	public class CompanyPartNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_CompanyPartNumberType2]);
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
	#endregion
	#region SupplierNumberType Class
	/// <summary>
	/// String-valued wrapper; its nested Enumerator yields SupplierNumberType objects built over
	/// each XmlNode in the inner sequence.
	/// </summary>
	public class SupplierNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_SupplierNumberType]);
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
		
		#region LexicalValue Member
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new SupplierNumberType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region SupplierNumberType2 Class
	/// <summary>
	/// Metadata-only counterpart of SupplierNumberType.
	/// </summary>
	public class SupplierNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_SupplierNumberType2]);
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
	#endregion
	#region SupplierPartNumberType Class
	/// <summary>
	/// String-valued wrapper following the CompanyPartNumberType pattern with its own type and
	/// member keys.
	/// </summary>
	public class SupplierPartNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_SupplierPartNumberType]);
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
		
		#region LexicalValue Member
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new SupplierPartNumberType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region SupplierPartNumberType2 Class
	/// <summary>
	/// Metadata-only counterpart of SupplierPartNumberType.
	/// </summary>
	public class SupplierPartNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_SupplierPartNumberType2]);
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
	#endregion
	#region DescriptionType3 Class
	/// <summary>
	/// String-valued wrapper; Value reads the node's text through CastToString each time rather
	/// than keeping a copy.
	/// </summary>
	public class DescriptionType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_DescriptionType3]);
			}
		}
		
		public DescriptionType3(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region LexicalValue Member
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new DescriptionType3((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region DescriptionType4 Class
	/// <summary>
	/// Metadata-only counterpart of DescriptionType3, with SimpleType static info.
	/// </summary>
	public class DescriptionType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_DescriptionType4]);
			}
		}
		public DescriptionType4(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
	#endregion
	#region RelationTypeType Class
	/// <summary>
	/// Two-valued enumerated wrapper built exactly like PackageUseTypeType, differing only in its
	/// type and member keys and in the xsi:type name it writes.
	/// </summary>
	public class RelationTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_RelationTypeType]);
			}
		}
		
		public RelationTypeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region LexicalValue Member
		public RelationTypeType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// The facet offset 1 and count 2 match the setter's arithmetic, so ordinal 0
				// corresponds to facets[1] and ordinal 1 to facets[2].
				return (RelationTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// eCLIENT (0) writes facets[1], eSUPPLIER (1) writes facets[2]; Invalid or any
				// integer outside 0..1 throws IndexOutOfRangeException and leaves the node
				// unchanged.
				if ((int)value >= 0 && (int)value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		#region xsi:type Handling
		public void SetXsiType()
		{
			// Writes RelationType as the xsi:type name, which is not the same string as this
			// class's name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RelationType", "")); 
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new RelationTypeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Order here must stay in step with the facet list, since the setter indexes facets by
		/// ordinal plus one.
		/// </summary>
		public enum EnumValues
		{
			eCLIENT,
			eSUPPLIER,
			Invalid = -1
		}
	}
	#endregion
	#region MethodOfValuationType Class
	/// <summary>
	/// Enumerated wrapper with eleven named values, using the same ordinal-to-facet mapping as the
	/// two-valued types.
	/// </summary>
	public class MethodOfValuationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_MethodOfValuationType]);
			}
		}
		
		public MethodOfValuationType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region LexicalValue Member
		public MethodOfValuationType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Passes offset 1 and count 11, the same numbers the setter uses, so the eleven
				// ordinals cover facets 1 through 11.
				return (MethodOfValuationType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 11);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Accepts ordinals 0 through 10: eTRANSACTION_VALUE_SIMILAR_GOODS (0) writes
				// facets[1], eREBUILT_VALUE_LAST_RESORT (10) writes facets[11], while 11 or
				// Invalid (-1) throws IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 11)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		#region xsi:type Handling
		public void SetXsiType()
		{
			// Stamps MethodOfValuation as the xsi:type name in the empty namespace, leaving the
			// node's text as it was.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MethodOfValuation", "")); 
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new MethodOfValuationType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Eleven ordinals, 0 through 10; adding or moving a member shifts which facet string every
		/// later member writes.
		/// </summary>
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
			Invalid = -1
		}
	}
	#endregion
	#region UnitPriceType Class
	/// <summary>
	/// Decimal-valued wrapper; its accessors follow CapacityType's path with this type's own member
	/// key.
	/// </summary>
	public class UnitPriceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_UnitPriceType]);
			}
		}
		
		public UnitPriceType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region LexicalValue Member
		public decimal Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new UnitPriceType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region UnitPriceType2 Class
	/// <summary>
	/// Metadata-only counterpart of UnitPriceType.
	/// </summary>
	public class UnitPriceType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_UnitPriceType2]);
			}
		}
		public UnitPriceType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
	#endregion
	#region HTSSupplierType Class
	/// <summary>
	/// String-valued wrapper whose text passes through CastToString and SetValue unchanged by this
	/// class.
	/// </summary>
	public class HTSSupplierType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_HTSSupplierType]);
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
		
		#region LexicalValue Member
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new HTSSupplierType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region HTSSupplierType2 Class
	/// <summary>
	/// Metadata-only counterpart of HTSSupplierType.
	/// </summary>
	public class HTSSupplierType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_HTSSupplierType2]);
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
	#endregion
	#region DedicatedTimeType Class
	/// <summary>
	/// Decimal-valued wrapper; the value is parsed from the node's text on each get and written
	/// back through the decimal SetValue overload on each set.
	/// </summary>
	public class DedicatedTimeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_DedicatedTimeType]);
			}
		}
		
		public DedicatedTimeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region LexicalValue Member
		public decimal Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new DedicatedTimeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region DedicatedTimeType2 Class
	/// <summary>
	/// Metadata-only counterpart of DedicatedTimeType.
	/// </summary>
	public class DedicatedTimeType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_DedicatedTimeType2]);
			}
		}
		public DedicatedTimeType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
	#endregion
	#region TransitTimeType Class
	/// <summary>
	/// Decimal-valued wrapper with the same read and write path as DedicatedTimeType.
	/// </summary>
	public class TransitTimeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_TransitTimeType]);
			}
		}
		
		public TransitTimeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region LexicalValue Member
		public decimal Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					return new TransitTimeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region TransitTimeType2 Class
	/// <summary>
	/// Metadata-only counterpart of TransitTimeType.
	/// </summary>
	public class TransitTimeType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_TransitTimeType2]);
			}
		}
		public TransitTimeType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
	#endregion
	#region HandlingTimeType Class
	/// <summary>
	/// Decimal-valued wrapper; like the other decimal types it keeps no cached value, so every get
	/// reflects the node's current text.
	/// </summary>
	public class HandlingTimeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_HandlingTimeType]);
			}
		}
		
		public HandlingTimeType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		#region LexicalValue Member
		public decimal Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current {
				get {
					// As in the other enumerators, each read of Current casts the inner item to
					// XmlNode and wraps it anew, so wrapper identity is not kept between reads.
					return new HandlingTimeType((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
	}
	#endregion
	#region HandlingTimeType2 Class
	/// <summary>
	/// Metadata-only counterpart of HandlingTimeType, exposing SimpleType info and a constructor
	/// only.
	/// </summary>
	public class HandlingTimeType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_HandlingTimeType2]);
			}
		}
		public HandlingTimeType2(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
	#endregion
}
