/*
 * Typed wrappers over System.Xml nodes for the Pre_Packing_List schema, built on
 * Altova.Xml.TypeBase. Each class in this file wraps one XmlNode, and the XmlNode must be supplied
 * to the constructor. The classes come in pairs. A complex type reads and writes the node's text
 * content through XmlTreeOperations, and its partner with the "2" suffix exposes only schema
 * metadata. Every accessor looks up its metadata in the shared Pre_Packing_List_TypeInfo.binder
 * tables. It uses those entries to convert between XML text and .NET values, and it never caches a
 * value. The nested Enumerator classes wrap each node produced by an inner enumerator in the
 * matching wrapper.
 */
using System;
using Altova.Xml;
namespace XmlV2Class.Pre_Packing_List
{ 
	/// <summary>
	/// Metadata-only wrapper. Apart from its constructor it exposes only StaticInfo, so any reading
	/// or writing of content has to go through the node or through the paired complex type.
	/// </summary>
	public class ProjectNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			// Each read builds a new SimpleType around the binder's type entry at this type's
			// index. Callers that compare results should compare the underlying entry rather than
			// the wrapper object.
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_ProjectNameType2]);} }
		
		/// <summary>
		/// Hands the node to the base constructor, then runs instantiateMembers, which has an empty
		/// body here. Construction therefore adds nothing beyond what TypeBase sets up.
		/// </summary>
		public ProjectNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
	/// <summary>
	/// Wraps a node whose content is a single string. Value is the only content accessor, and it
	/// reads and writes that content directly on the node.
	/// </summary>
	public class GroupNameType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a ComplexType, not a SimpleType, from the binder entry. This is the metadata
		/// counterpart to GroupNameType2.StaticInfo.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_GroupNameType]);} }
		
		public GroupNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Text content of the wrapped node. Both the getter and the setter resolve the same
		/// unnamed member entry, so a value written here is what the next read returns.
		/// </summary>
		public System.String Value {
			get {
				// The member entry is fetched from binder.Members on every access instead of being
				// held in a field. This keeps the wrapper stateless apart from its node.
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				// CastToString converts the node content using the member's metadata. The result
				// is then cast to System.String.
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
				// Writes through to the node immediately. There is no buffering, so the change is
				// visible in the XmlDocument that owns the node.
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		/// <summary>
		/// The new modifier hides the Enumerator declared on the base type, so enumerating
		/// GroupNameType items yields this class instead.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				// Every read of Current creates a fresh GroupNameType around the inner item. If
				// the inner item is not an XmlNode, the cast throws InvalidCastException.
				get { return new GroupNameType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// Paired with GroupNameType. It carries only the SimpleType metadata, with no Value accessor.
	/// </summary>
	public class GroupNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_GroupNameType2]);} }
		
		public GroupNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
	/// <summary>
	/// String content wrapper that follows the same pattern as GroupNameType, keyed to its own type
	/// and member indices in the binder.
	/// </summary>
	public class FamilyNameType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_FamilyNameType]);} }
		
		public FamilyNameType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Reads and writes the node's text through the FamilyNameType member entry. Setting the
		/// value replaces the content in place.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		/// <summary>
		/// Hides the base enumerator so that iteration yields FamilyNameType wrappers.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				// Builds a new wrapper per access, so two reads of Current return different
				// objects over the same node.
				get { return new FamilyNameType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// Metadata-only partner of FamilyNameType. StaticInfo is its only accessor.
	/// </summary>
	public class FamilyNameType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_FamilyNameType2]);} }
		
		public FamilyNameType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
	/// <summary>
	/// String content wrapper for the CriticalLevelType entries in the binder. Its content has no
	/// enumeration, so Value accepts any string.
	/// </summary>
	public class CriticalLevelType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_CriticalLevelType]);} }
		
		public CriticalLevelType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Unlike IncotermType and OrderTypeType, this Value has no EnumerationValue companion. The
		/// text is passed through as it stands.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		/// <summary>
		/// Nested enumerator that turns each inner XmlNode into a CriticalLevelType.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				get { return new CriticalLevelType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// SimpleType-only counterpart of CriticalLevelType.
	/// </summary>
	public class CriticalLevelType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_CriticalLevelType2]);} }
		
		public CriticalLevelType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
	/// <summary>
	/// Wrapper whose content is numeric. Value converts the node's text to and from System.Decimal
	/// instead of string.
	/// </summary>
	public class ToleranceType3 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_ToleranceType3]);} }
		
		public ToleranceType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Decimal view of the node content. Reading and writing both go through the ToleranceType3
		/// member entry.
		/// </summary>
		public System.Decimal Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				// CastToDecimal parses the node content under the member's data type. The result
				// is then unboxed to System.Decimal.
				return (System.Decimal)XmlTreeOperations.CastToDecimal(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				// The decimal is passed to SetValue, which produces the text form stored on the
				// node.
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			/// <summary>
			/// Each Current wraps the inner node as a new ToleranceType3.
			/// </summary>
			public override Object Current {
				get { return new ToleranceType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// Metadata-only partner of ToleranceType3, with no decimal accessor.
	/// </summary>
	public class ToleranceType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_ToleranceType4]);} }
		
		public ToleranceType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
	/// <summary>
	/// String content restricted to a fixed list. Three accessors work on it: EnumerationValue for
	/// typed access, Value for raw text, and SetXsiType to stamp the node's type.
	/// </summary>
	public class IncotermType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_IncotermType]);} }
		
		public IncotermType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Enum members 0 to 18 line up with facets 1 to 19 of the member's data type. The setter
		/// adds one to each member to reach its facet.
		/// </summary>
		public enum EnumValues
		{
			eCFR = 0,
			eCIF = 1,
			eCIP = 2,
			eCOL = 3,
			eCPT = 4,
			eDAF = 5,
			eDAP = 6,
			eDAT = 7,
			eDDP = 8,
			eDDU = 9,
			eDEQ = 10,
			eDES = 11,
			eEXW = 12,
			eFAS = 13,
			eFCA = 14,
			eFOB = 15,
			eN_A = 16,
			ePPA = 17,
			ePPD = 18,
			/// <summary>
			/// Invalid is -1, which falls outside the range the setter accepts. Assigning it throws
			/// rather than writing anything.
			/// </summary>
			Invalid = -1,
		}
		/// <summary>
		/// Maps between the node's text and an enum member through the data type's facet list.
		/// </summary>
		public EnumValues EnumerationValue { 
		get { 
			Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
			// Passes the current text with offset 1 and count 19. These mirror the setter's +1
			// shift and its bound of 19.
			return (EnumValues)GetEnumerationIndex(member, XmlTreeOperations.CastToString(Node, member), 1, 19);
		}
		set { 
			Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
			// Only 0 through 18 pass this check. For example, eCIF (1) writes
			// facets[2].stringValue and eEXW (12) writes facets[13].stringValue, while any other
			// number throws IndexOutOfRangeException.
			if ((int)value >= 0 && (int)value < 19)
				XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value + 1].stringValue);
			else
				throw new IndexOutOfRangeException();
		}}
		
		/// <summary>
		/// Raw text access to the same member that EnumerationValue uses. Text written here is not
		/// checked against the enum list.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		/// <summary>
		/// Adds an xsi:type attribute naming the unqualified type "Incoterm". This marks the
		/// element's type explicitly in the instance document.
		/// </summary>
		public void SetXsiType()
		{
			// The attribute is written in the XML Schema instance namespace. The type name's
			// namespace is the empty string.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				// Yields a new IncotermType per inner node.
				get { return new IncotermType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// Plain string content wrapper keyed to the CommentsType binder entries.
	/// </summary>
	public class CommentsType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_CommentsType]);} }
		
		public CommentsType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Reads and writes free text through the CommentsType member. Nothing restricts the
		/// content, so any string is passed on as given.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				// Each Current call wraps the inner node again.
				get { return new CommentsType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// Metadata-only partner of CommentsType.
	/// </summary>
	public class CommentsType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_CommentsType2]);} }
		
		public CommentsType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
	/// <summary>
	/// String content wrapper for the RequisitionNumberType entries. It offers no numeric or
	/// enumeration view, so the content is handled purely as text.
	/// </summary>
	public class RequisitionNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_RequisitionNumberType]);} }
		
		public RequisitionNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Text accessor that resolves the RequisitionNumberType member on each get and set.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				// Casts the inner item to XmlNode before wrapping it, so non-node items throw
				// InvalidCastException.
				get { return new RequisitionNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// SimpleType-only counterpart of RequisitionNumberType.
	/// </summary>
	public class RequisitionNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_RequisitionNumberType2]);} }
		
		public RequisitionNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
	/// <summary>
	/// String content wrapper for the AreaType binder entries.
	/// </summary>
	public class AreaType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_AreaType]);} }
		
		public AreaType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Reads and writes the node's text through the AreaType member entry.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				// Produces a new AreaType for each inner node.
				get { return new AreaType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// Metadata-only partner of AreaType.
	/// </summary>
	public class AreaType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_AreaType2]);} }
		
		public AreaType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
	/// <summary>
	/// String content wrapper for the SpotBuyCauseType entries.
	/// </summary>
	public class SpotBuyCauseType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_SpotBuyCauseType]);} }
		
		public SpotBuyCauseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Text accessor bound to the SpotBuyCauseType member. Every set writes straight to the
		/// node.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				// Wraps each inner node as a new SpotBuyCauseType.
				get { return new SpotBuyCauseType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// SimpleType-only counterpart of SpotBuyCauseType.
	/// </summary>
	public class SpotBuyCauseType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_SpotBuyCauseType2]);} }
		
		public SpotBuyCauseType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
	/// <summary>
	/// Two-value enumeration wrapper that follows IncotermType's pattern. It offers typed, raw and
	/// xsi:type access over one member.
	/// </summary>
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_OrderTypeType]);} }
		
		public OrderTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// eOpen and eClosed map to facets 1 and 2. Invalid (-1) is rejected by the setter.
		/// </summary>
		public enum EnumValues
		{
			eOpen = 0,
			eClosed = 1,
			Invalid = -1,
		}
		public EnumValues EnumerationValue { 
		get { 
			Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
			// Offset 1 and count 2 match the setter's shift and its upper bound.
			return (EnumValues)GetEnumerationIndex(member, XmlTreeOperations.CastToString(Node, member), 1, 2);
		}
		set { 
			Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
			// Only 0 and 1 are accepted. eClosed (1) writes facets[2].stringValue, while Invalid
			// or any cast integer of 2 or more throws IndexOutOfRangeException.
			if ((int)value >= 0 && (int)value < 2)
				XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value + 1].stringValue);
			else
				throw new IndexOutOfRangeException();
		}}
		
		/// <summary>
		/// Raw text of the same member. Writing here bypasses the two-value check in
		/// EnumerationValue.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		public void SetXsiType()
		{
			// Sets xsi:type to the unqualified name "OrderType", in the XML Schema instance
			// namespace.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType", ""));
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				get { return new OrderTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// Two-value enumeration wrapper whose members are eM and eS.
	/// </summary>
	public class OrderClassificationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_OrderClassificationType]);} }
		
		public OrderClassificationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// eM maps to facet 1 and eS to facet 2 of the member's data type.
		/// </summary>
		public enum EnumValues
		{
			eM = 0,
			eS = 1,
			Invalid = -1,
		}
		public EnumValues EnumerationValue { 
		get { 
			Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
			// Looks up the node's text among the two facets that start at offset 1.
			return (EnumValues)GetEnumerationIndex(member, XmlTreeOperations.CastToString(Node, member), 1, 2);
		}
		set { 
			Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
			// For example, eS (1) passes the check and writes facets[2].stringValue. A value of -1
			// fails the check and throws.
			if ((int)value >= 0 && (int)value < 2)
				XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value + 1].stringValue);
			else
				throw new IndexOutOfRangeException();
		}}
		
		/// <summary>
		/// Unchecked text access to the OrderClassificationType member.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		public void SetXsiType()
		{
			// Writes xsi:type with the unqualified name "OrderClassification".
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderClassification", ""));
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				get { return new OrderClassificationType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// String content wrapper for the CostCenterNumberType entries. The content stays text even
	/// though the name suggests a number.
	/// </summary>
	public class CostCenterNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_CostCenterNumberType]);} }
		
		public CostCenterNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Reads and writes via CastToString and SetValue, so no numeric parsing takes place.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_CostCenterNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				// Builds a CostCenterNumberType per inner node.
				get { return new CostCenterNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// Metadata-only partner of CostCenterNumberType.
	/// </summary>
	public class CostCenterNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_CostCenterNumberType2]);} }
		
		public CostCenterNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
	/// <summary>
	/// String content wrapper for the LedgerAccountNumberType entries.
	/// </summary>
	public class LedgerAccountNumberType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_LedgerAccountNumberType]);} }
		
		public LedgerAccountNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Text accessor whose getter and setter both resolve the LedgerAccountNumberType member,
		/// so reads reflect the last write.
		/// </summary>
		public System.String Value {
			get {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				return (System.String)XmlTreeOperations.CastToString(Node, member);
			} 
			set {
				Altova.TypeInfo.MemberInfo member = Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_mi_altova_LedgerAccountNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)	{}
			
			public override Object Current {
				// Each Current wraps the inner node as a new LedgerAccountNumberType.
				get { return new LedgerAccountNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
 
	/// <summary>
	/// SimpleType-only counterpart of LedgerAccountNumberType. StaticInfo is its only accessor.
	/// </summary>
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(Pre_Packing_List.Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List.Pre_Packing_List_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]);} }
		
		public LedgerAccountNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}
 
}
