/*
 * Wraps XmlNode instances in typed accessor classes, so callers read and write element content as
 * strings, booleans, decimals or enumeration members instead of raw text. Each property looks up a
 * MemberInfo in Model_by_Customer_TypeInfo.binder.Members by an index constant and passes it, with
 * the node, to XmlTreeOperations, which does the conversion. StaticInfo works the same way over an
 * entry of binder.Types. No class declares fields of its own, so several wrappers over one node
 * see each other's writes at once. Every class whose StaticInfo is a ComplexType has a Value
 * property and a nested Enumerator that turns an enumeration of XmlNode items into wrappers of
 * that class.
 */
namespace XmlV2Class.Model_by_Customer {
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Xml;
	using Altova.Xml.Meta;
	using XmlV2Class;
	/// <summary>
	/// Exposes a node whose text is one of nine codes, either as raw text through Value or as an
	/// EnumValues member through EnumerationValue. Both use the same MemberInfo index, so a string
	/// written through Value is the text EnumerationValue later tries to match.
	/// </summary>
	public class LocationTypeType : Altova.Xml.TypeBase {
		
		/// <summary>
		/// Builds a new ComplexType wrapper on every read, around the binder's type entry at this
		/// class's index. Two reads give two distinct objects, so comparing them by reference
		/// fails.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_LocationTypeType]);
			}
		}
		
		/// <summary>
		/// Construction does no work beyond the base constructor, because instantiateMembers has an
		/// empty body. All reading and writing of the node happens later, inside the properties.
		/// </summary>
		public LocationTypeType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		/// <summary>
		/// Maps the node's text to an enum member on read, and writes an enum member back as its
		/// facet string. The facets list is offset by one for this type: member n corresponds to
		/// facets[n + 1]. For example, eFOR (0) writes facets[1] and eCUS (8) writes facets[9].
		/// </summary>
		public LocationTypeType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				// The 1 and 9 passed here match the setter's offset and bound, so a string the
				// setter wrote maps back to the same member. A result of -1 becomes Invalid
				// through the cast.
				return (LocationTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 9);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				// Rejects Invalid (-1) and any out-of-range int cast to EnumValues before facets
				// is indexed. For example, (EnumValues)9 would otherwise index facets[10]. The
				// exception is thrown before SetValue runs, so the node keeps its old text.
				if ((int)value >= 0 && (int)value < 9)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		
		
		/// <summary>
		/// Reads and writes the raw text with no check against the nine codes, so a string outside
		/// them can be stored here.
		/// </summary>
		public String Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		public void SetXsiType() {
			// Marks the node with an xsi:type attribute in the XML Schema instance namespace that
			// names LocationType with an empty namespace. Schema-aware readers then treat the
			// element as that type.
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationType","") );
		}
		/// <summary>
		/// Member order matters. Each member's integer value chooses the facet the setter writes,
		/// so inserting or reordering members changes which string is stored and how existing text
		/// is read back.
		/// </summary>
		public enum EnumValues {
			eFOR,			// FOR
			eCOM,			// COM
			eWDC,			// WDC
			eCBW,			// CBW
			eMIX,			// MIX
			eTCL,			// TCL
			eCLI,			// CLI
			eSUP,			// SUP
			eCUS,			// CUS
			Invalid = -1	// invalid enum value
		}
		
		/// <summary>
		/// Adapts a plain IEnumerator over XmlNode items into one that yields LocationTypeType
		/// wrappers. Only Current is overridden here.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Creates a fresh wrapper on each read of Current, so two reads at the same
					// position return distinct objects over the same node. An item that is not an
					// XmlNode makes the cast throw InvalidCastException.
					return new LocationTypeType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Wraps a node whose content is read and written as a bool. Unlike the enumeration wrappers,
	/// it has no EnumerationValue and no SetXsiType.
	/// </summary>
	public class DefaultType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_DefaultType]);
			}
		}
		
		public DefaultType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		public bool Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				// The MemberInfo is looked up again on each access rather than kept in a field, so
				// the wrapper carries no state besides the node held by the base.
				return XmlTreeOperations.CastToBool(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
				// The bool is handed to SetValue unchanged, and the conversion to text happens
				// there.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		/// <summary>
		/// Yields a new DefaultType over the current XmlNode each time Current is read.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new DefaultType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Carries only type metadata. StaticInfo returns a SimpleType rather than a ComplexType, and
	/// the class offers no property for reading the node.
	/// </summary>
	public class DefaultType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_DefaultType2]);
			}
		}
		
		public DefaultType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Wraps a node whose content is plain text. Value does no validation when reading or writing.
	/// </summary>
	public class LogTextType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_LogTextType]);
			}
		}
		
		public LogTextType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		/// <summary>
		/// Getter and setter share one MemberInfo index, so they always address the same part of
		/// the node.
		/// </summary>
		public String Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					// Returns a LogTextType over the current item, which must be an XmlNode for
					// the cast to succeed.
					return new LogTextType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Metadata-only counterpart of LogTextType: StaticInfo is a SimpleType and there are no
	/// accessors.
	/// </summary>
	public class LogTextType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}
		
		public LogTextType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Same text-wrapper shape as LogTextType, but over its own type and member indices. Changing
	/// one class's index constants does not affect the others.
	/// </summary>
	public class CompanyNumberType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_CompanyNumberType]);
			}
		}
		
		public CompanyNumberType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		/// <summary>
		/// Reads and writes the node text as an unvalidated string through the CompanyNumberType
		/// member entry.
		/// </summary>
		public String Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new CompanyNumberType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Metadata-only class: its StaticInfo wraps the binder entry at the CompanyNumberType2 index
	/// as a SimpleType.
	/// </summary>
	public class CompanyNumberType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_CompanyNumberType2]);
			}
		}
		
		public CompanyNumberType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Text wrapper whose Value uses the CompanyModelNumberType member entry. Its structure matches
	/// CompanyNumberType, including the Enumerator.
	/// </summary>
	public class CompanyModelNumberType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_CompanyModelNumberType]);
			}
		}
		
		public CompanyModelNumberType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		public String Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_CompanyModelNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_CompanyModelNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new CompanyModelNumberType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Exposes only StaticInfo, a SimpleType over the CompanyModelNumberType2 entry. Its
	/// constructor does nothing beyond the base.
	/// </summary>
	public class CompanyModelNumberType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_CompanyModelNumberType2]);
			}
		}
		
		public CompanyModelNumberType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Text wrapper over the CustomerNumberType member entry. Value passes strings through without
	/// checking their content.
	/// </summary>
	public class CustomerNumberType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_CustomerNumberType]);
			}
		}
		
		public CustomerNumberType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		public String Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_CustomerNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_CustomerNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new CustomerNumberType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Metadata-only SimpleType class, with no properties for the node's content.
	/// </summary>
	public class CustomerNumberType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_CustomerNumberType2]);
			}
		}
		
		public CustomerNumberType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Text wrapper over the CustomerModelNumberType member entry, with an Enumerator that yields
	/// CustomerModelNumberType objects.
	/// </summary>
	public class CustomerModelNumberType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_CustomerModelNumberType]);
			}
		}
		
		public CustomerModelNumberType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		public String Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_CustomerModelNumberType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_CustomerModelNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new CustomerModelNumberType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Holds only SimpleType metadata for CustomerModelNumberType2.
	/// </summary>
	public class CustomerModelNumberType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_CustomerModelNumberType2]);
			}
		}
		
		public CustomerModelNumberType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Text wrapper whose metadata-only partner below is DescriptionType4 rather than a name ending
	/// in 2. Apart from the numbering, it has the same shape as the other text wrappers.
	/// </summary>
	public class DescriptionType3 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_DescriptionType3]);
			}
		}
		
		public DescriptionType3(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		public String Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new DescriptionType3((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Metadata-only SimpleType class for DescriptionType4, with no accessors.
	/// </summary>
	public class DescriptionType4 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_DescriptionType4]);
			}
		}
		
		public DescriptionType4(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Two-code enumeration wrapper. Unlike LocationTypeType, its facets are not offset, so member
	/// n maps directly to facets[n].
	/// </summary>
	public class RelationTypeType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_RelationTypeType]);
			}
		}
		
		public RelationTypeType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		public RelationTypeType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// 0 and 2 mirror the setter: there is no offset and there are two members. So
				// eCLIENT corresponds to facets[0] and eSUPPLIER to facets[1].
				return (RelationTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Bounds the integer to 0 or 1. Invalid, or any other cast value, throws
				// IndexOutOfRangeException before the node is changed.
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		
		
		public String Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		public void SetXsiType() {
			// Writes RelationType, not the class name RelationTypeType, as the unqualified
			// xsi:type value.
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RelationType","") );
		}
		/// <summary>
		/// Order fixes the facet positions, with eCLIENT at 0 and eSUPPLIER at 1. Reordering the
		/// members swaps the strings written.
		/// </summary>
		public enum EnumValues {
			eCLIENT,			// CLIENT
			eSUPPLIER,			// SUPPLIER
			Invalid = -1	// invalid enum value
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new RelationTypeType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Seven-code enumeration wrapper with no facet offset, like RelationTypeType.
	/// </summary>
	public class MethodOfValuationType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_MethodOfValuationType]);
			}
		}
		
		public MethodOfValuationType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		public MethodOfValuationType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// 0 and 7 match the setter's zero offset and seven-member bound. For example, eTVI
				// (3) corresponds to facets[3] in both directions.
				return (MethodOfValuationType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 7);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Values 0 through 6 pass. (EnumValues)7 or Invalid throws
				// IndexOutOfRangeException and leaves the node unchanged.
				if ((int)value >= 0 && (int)value < 7)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		
		
		public String Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		public void SetXsiType() {
			// Names MethodOfValuation, with an empty namespace, as the xsi:type of the node.
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MethodOfValuation","") );
		}
		/// <summary>
		/// Each member's integer value is its facet index, so adding a member anywhere but before
		/// Invalid shifts the strings of the members after it.
		/// </summary>
		public enum EnumValues {
			eTVS,			// TVS
			eCV,			// CV
			eTV,			// TV
			eTVI,			// TVI
			eUPVS,			// UPVS
			eRV,			// RV
			eLR,			// LR
			Invalid = -1	// invalid enum value
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new MethodOfValuationType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Wraps a node whose content is handled as a C# decimal. Digits are then kept exactly rather
	/// than rounded as binary floating point would be.
	/// </summary>
	public class UnitPriceType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_UnitPriceType]);
			}
		}
		
		public UnitPriceType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		/// <summary>
		/// The getter parses the text through CastToDecimal, and the setter hands the decimal to
		/// SetValue for formatting.
		/// </summary>
		public decimal Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new UnitPriceType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Metadata-only SimpleType class for UnitPriceType2, with no Value property.
	/// </summary>
	public class UnitPriceType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_UnitPriceType2]);
			}
		}
		
		public UnitPriceType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Text wrapper over the HTSCustomerType member entry. Value reads and writes unvalidated
	/// strings.
	/// </summary>
	public class HTSCustomerType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_HTSCustomerType]);
			}
		}
		
		public HTSCustomerType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		public String Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_HTSCustomerType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_HTSCustomerType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new HTSCustomerType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Exposes only StaticInfo, built from the HTSCustomerType2 type entry.
	/// </summary>
	public class HTSCustomerType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_HTSCustomerType2]);
			}
		}
		
		public HTSCustomerType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Decimal wrapper with the same structure as UnitPriceType, over the DedicatedTimeType member
	/// entry.
	/// </summary>
	public class DedicatedTimeType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_DedicatedTimeType]);
			}
		}
		
		public DedicatedTimeType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		/// <summary>
		/// Each access looks up the MemberInfo anew, so the getter and setter stay consistent even
		/// if several wrappers share the node.
		/// </summary>
		public decimal Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new DedicatedTimeType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Metadata-only SimpleType class for DedicatedTimeType2.
	/// </summary>
	public class DedicatedTimeType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_DedicatedTimeType2]);
			}
		}
		
		public DedicatedTimeType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Decimal wrapper over the TransitTimeType member entry, with an Enumerator that yields
	/// TransitTimeType objects.
	/// </summary>
	public class TransitTimeType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_TransitTimeType]);
			}
		}
		
		public TransitTimeType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		/// <summary>
		/// Reads the text as a decimal and writes a decimal back through the same MemberInfo index.
		/// </summary>
		public decimal Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new TransitTimeType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Holds only SimpleType metadata, built fresh on each StaticInfo read.
	/// </summary>
	public class TransitTimeType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_TransitTimeType2]);
			}
		}
		
		public TransitTimeType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

	/// <summary>
	/// Decimal wrapper over the HandlingTimeType member entry, built like DedicatedTimeType and
	/// TransitTimeType.
	/// </summary>
	public class HandlingTimeType : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_HandlingTimeType]);
			}
		}
		
		public HandlingTimeType(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
		
		/// <summary>
		/// CastToDecimal converts the node's text on read, and SetValue converts the decimal back
		/// to text on write.
		/// </summary>
		public decimal Value
		{
			get { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set { 
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new HandlingTimeType((XmlNode)InnerCurrent);
				}
			}
		}
		
	}

	/// <summary>
	/// Metadata-only SimpleType class for HandlingTimeType2. Its constructor does nothing beyond
	/// the base.
	/// </summary>
	public class HandlingTimeType2 : Altova.Xml.TypeBase {
		
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_HandlingTimeType2]);
			}
		}
		
		public HandlingTimeType2(XmlNode init) : base (init) {
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}

}
