/*
 * Wraps XML nodes of a transport-document schema as typed objects whose reads and writes go
 * straight to the underlying XmlNode. Each class passes its node to the base constructor, finds
 * its metadata and member descriptions in Transport_Document_TypeInfo.binder through fixed index
 * constants, and leaves text conversion to XmlTreeOperations. Complex-type wrappers add a Value
 * property over the element's unnamed text content, typed as string, decimal or bool. Three of
 * them also expose that content as an enum whose ordinals index the member's facet list.
 * Simple-type wrappers expose only StaticInfo. No class here declares fields, so several wrappers
 * over one node share the same data.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Transport_Document
{
	#region LogTextType Class
	/// <summary>
	/// Represents the &lt;LogTextType&gt; element.
	/// </summary>
	public class LogTextType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Declared static and with new, so it hides the inherited StaticInfo instead of overriding
		/// it. LogTextType.StaticInfo yields this type's description, while code that names the
		/// base class gets the base member.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Every read builds a new ComplexType object around the binder's type entry at the
			// _altova_ti_altova_LogTextType index. Two reads are therefore distinct objects
			// describing the same entry, so compare what they describe, not the references.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_LogTextType]); }
		}
		
		#region Constructors
		/// <summary>
		/// The node goes to the base constructor unchanged. Every accessor below works on the base
		/// class's Node, so this wrapper is only a view and keeps no copy of the content.
		/// </summary>
		public LogTextType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public string Value
		{
			// The member description is looked up in the binder on each access, not cached. Getter
			// and setter both use _altova_mi_altova_LogTextType_altova_unnamed, and they must keep
			// using the same constant or reads and writes would touch different members.
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				// Turning the node content into a string is left to CastToString with that member
				// description. This property adds no trimming, defaulting or checking of its own.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
				// Writes through the same member entry the getter reads, so the string set here is
				// what the getter's CastToString call later sees, apart from any formatting
				// SetValue applies.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		/// <summary>
		/// The new modifier hides the Enumerator type inherited from the base. Code naming
		/// LogTextType.Enumerator gets this version, whose items are LogTextType wrappers rather
		/// than base-type ones.
		/// </summary>
		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			/// <summary>
			/// Hands the inner enumerator to EnumeratorBase. Only Current is overridden here; the
			/// rest of the iteration comes from the base class.
			/// </summary>
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Each read of Current wraps the inner item in a new LogTextType, so reading
				// Current twice at one position gives two distinct objects over the same node. An
				// inner item that is not an XmlNode makes the cast throw InvalidCastException.
				get { return new LogTextType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // LogTextType Class

	#region LogTextType2 Class
	/// <summary>
	/// Represents the &lt;LogTextType2Type&gt; element.
	/// </summary>
	public class LogTextType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns a SimpleType rather than a ComplexType description. Matching that, the class
		/// declares no Value property and carries only the metadata and the wrapped node.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// A new SimpleType object is built on each read from the binder entry at
			// _altova_ti_altova_LogTextType2.
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_LogTextType2]); }
		}
		
		#region Constructors
		/// <summary>
		/// Passes the node to the base class and declares no accessors of its own. Anything done
		/// with this wrapper beyond reading StaticInfo goes through members inherited from
		/// TypeBase.
		/// </summary>
		public LogTextType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // LogTextType2 Class

	#region PackageUseTypeType Class
	/// <summary>
	/// Represents the &lt;PackageUseTypeType&gt; element.
	/// </summary>
	public class PackageUseTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base StaticInfo like the other wrappers. The ComplexType returned describes
		/// the type whose text content the enumeration view below maps onto EnumValues.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// A fresh ComplexType per read, built from the binder entry at
			// _altova_ti_altova_PackageUseTypeType.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_PackageUseTypeType]); }
		}
		
		#region Constructors
		/// <summary>
		/// Wraps the node without checking its text. Whether that text matches an enumerated value
		/// is only looked at when EnumerationValue is read.
		/// </summary>
		public PackageUseTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region XsiType method
		/// <summary>
		/// Set the xsi:type attribute to this class type.
		/// </summary>
		public void SetXsiType()
		{
			// Sets xsi:type, in the XML Schema instance namespace, to the name PackageUseType with
			// an empty namespace URI. The written name is therefore unqualified, and it is
			// PackageUseType, not the class name PackageUseTypeType. Schema-aware readers use this
			// attribute to pick the element's type.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageUseType", ""));
		}
		#endregion // XsiType method

		#region Enumeration property and values
		/// <summary>
		/// Represents the unnamed Value member as an enumeration
		/// Use the Value property to access its lexical representation.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get {
				// Uses the same unnamed member as Value, so EnumerationValue and Value are two
				// views of one text content.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Hands the current text to GetEnumerationIndex along with 0, the ordinal of
				// eREUSABLE, and 2, the number of valid members, then casts the integer returned
				// to EnumValues. An int-to-enum cast never throws, so the result is only
				// meaningful while the returned index lines up with the ordinals below.
				return (EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), (int)EnumValues.eREUSABLE, 2);
			}
			set {
				// Fetches the member whose data type's facet list supplies the lexical strings
				// this setter writes.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Only ordinals 0 and 1 pass, and the value is then used as an index into the
				// facets, so eDISPOSABLE (1) writes the string of facets[1]. Invalid (-1), or an
				// integer such as 5 cast to EnumValues, throws IndexOutOfRangeException before the
				// node is touched.
				if ((int)value >= (int)EnumValues.eREUSABLE && (int)value <= (int)EnumValues.eDISPOSABLE)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// The ordinals double as indexes into the member's facet list. Reordering or renumbering
		/// these members changes which string the setter writes and breaks the round trip through
		/// the getter.
		/// </summary>
		public enum EnumValues
		{
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			/// <summary>
			/// Lies outside the 0 to 1 range the setter accepts, so assigning Invalid to
			/// EnumerationValue throws rather than clearing or writing anything.
			/// </summary>
			Invalid = -1
		}
		#endregion // Enumeration property and values
		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Returns the raw lexical text, including text that matches none of the enumerated
				// values.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
				// Unlike the EnumerationValue setter, this writes any string without checking it
				// against the facets, so it can store text the enum view has no member for.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get { return new PackageUseTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // PackageUseTypeType Class

	#region CapacityType Class
	/// <summary>
	/// Represents the &lt;CapacityType&gt; element.
	/// </summary>
	public class CapacityType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Static and hidden with new like the other wrappers. It describes the complex type whose
		/// unnamed content Value reads as a decimal.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Built anew on each read from the binder entry at _altova_ti_altova_CapacityType.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CapacityType]); }
		}
		
		#region Constructors
		/// <summary>
		/// Stores the node through the base class. The numeric text is not parsed until Value is
		/// read, so a malformed number is not noticed at construction.
		/// </summary>
		public CapacityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public decimal Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
				// Parsing the text into a decimal is left to CastToDecimal. How empty or
				// non-numeric content is handled is decided there, not by this property.
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed];
				// The decimal goes to SetValue unchanged. SetValue, with the member description,
				// decides the text written into the node.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		/// <summary>
		/// Hides the inherited Enumerator so that CapacityType.Enumerator yields CapacityType
		/// items.
		/// </summary>
		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Builds a new CapacityType around each inner item on every read of Current. The
				// item must be an XmlNode, or the cast throws.
				get { return new CapacityType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // CapacityType Class

	#region CapacityType2 Class
	/// <summary>
	/// Represents the &lt;CapacityType2Type&gt; element.
	/// </summary>
	public class CapacityType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Simple-type counterpart of CapacityType, with only a SimpleType description and no Value
		/// accessor.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CapacityType2]); }
		}
		
		#region Constructors
		/// <summary>
		/// Wraps the node for this simple type. No conversion or validation happens here.
		/// </summary>
		public CapacityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // CapacityType2 Class

	#region ActiveType Class
	/// <summary>
	/// Represents the &lt;ActiveType&gt; element.
	/// </summary>
	public class ActiveType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Describes the complex type whose unnamed content Value exposes as a bool.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ActiveType]); }
		}
		
		#region Constructors
		/// <summary>
		/// Keeps only the node, so the boolean is read fresh from the text on every access to
		/// Value.
		/// </summary>
		public ActiveType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public bool Value
		{
			get {
				// Getter and setter share the _altova_mi_altova_ActiveType_altova_unnamed member,
				// so the bool written is the one read back.
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				// Which lexical forms count as true or false is decided by CastToBool. The
				// property adds no default of its own for missing content.
				return XmlTreeOperations.CastToBool(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed];
				// SetValue chooses the text form of the bool that goes into the node.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Each read yields a new ActiveType around the current XmlNode.
				get { return new ActiveType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // ActiveType Class

	#region ActiveType2 Class
	/// <summary>
	/// Represents the &lt;ActiveType2Type&gt; element.
	/// </summary>
	public class ActiveType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Simple-type wrapper for the ActiveType2 entry. Like the other simple types it
			// reaches content only through base-class members.
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ActiveType2]); }
		}
		
		#region Constructors
		public ActiveType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // ActiveType2 Class

	#region CodeType Class
	/// <summary>
	/// Represents the &lt;CodeTypeType&gt; element.
	/// </summary>
	public class CodeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Although its name lacks the 2 suffix, this class is built like the simple-type wrappers:
		/// SimpleType metadata and no Value property.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CodeType]); }
		}
		
		#region Constructors
		/// <summary>
		/// Only passes the node on, so a CodeType over an element exposes nothing of its text
		/// beyond what TypeBase offers.
		/// </summary>
		public CodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // CodeType Class

	#region CompanyNumberType Class
	/// <summary>
	/// Represents the &lt;CompanyNumberType&gt; element.
	/// </summary>
	public class CompanyNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ComplexType description for the wrapper whose Value is a plain string.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyNumberType]); }
		}
		
		#region Constructors
		public CompanyNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				// The unnamed member's text comes back as a string, with conversion rules taken
				// from the member description.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];
				// Any string is written as given; nothing here checks its length or format.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// A fresh CompanyNumberType per read of Current, wrapping the node the inner
				// enumerator is on.
				get { return new CompanyNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // CompanyNumberType Class

	#region CompanyNumberType2 Class
	/// <summary>
	/// Represents the &lt;CompanyNumberType2Type&gt; element.
	/// </summary>
	public class CompanyNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Simple-type entry with no accessor, kept apart from CompanyNumberType by its own binder
		/// index.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyNumberType2]); }
		}
		
		#region Constructors
		public CompanyNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // CompanyNumberType2 Class

	#region CompanyPartNumberType Class
	/// <summary>
	/// Represents the &lt;CompanyPartNumberType&gt; element.
	/// </summary>
	public class CompanyPartNumberType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Built from the binder entry at _altova_ti_altova_CompanyPartNumberType, anew on each
			// read.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyPartNumberType]); }
		}
		
		#region Constructors
		public CompanyPartNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				// String view of the unnamed content. It reads and writes the same member as the
				// setter below.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Wraps each item as a CompanyPartNumberType; items that are not XmlNode objects
				// make the cast throw.
				get { return new CompanyPartNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // CompanyPartNumberType Class

	#region CompanyPartNumberType2 Class
	/// <summary>
	/// Represents the &lt;CompanyPartNumberType2Type&gt; element.
	/// </summary>
	public class CompanyPartNumberType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// A SimpleType description only, with no accessor over the node's text.
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyPartNumberType2]); }
		}
		
		#region Constructors
		public CompanyPartNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // CompanyPartNumberType2 Class

	#region SupplierNumberType Class
	/// <summary>
	/// Represents the &lt;SupplierNumberType&gt; element.
	/// </summary>
	public class SupplierNumberType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// ComplexType description whose unnamed member Value maps to a string.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_SupplierNumberType]); }
		}
		
		#region Constructors
		public SupplierNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
				// Reads through CastToString using the
				// _altova_mi_altova_SupplierNumberType_altova_unnamed member, the same one the
				// setter writes.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Returns a new SupplierNumberType wrapper on each read.
				get { return new SupplierNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // SupplierNumberType Class

	#region SupplierNumberType2 Class
	/// <summary>
	/// Represents the &lt;SupplierNumberType2Type&gt; element.
	/// </summary>
	public class SupplierNumberType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Simple-type wrapper at _altova_ti_altova_SupplierNumberType2, without a Value
			// accessor.
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_SupplierNumberType2]); }
		}
		
		#region Constructors
		public SupplierNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // SupplierNumberType2 Class

	#region SupplierPartNumberType Class
	/// <summary>
	/// Represents the &lt;SupplierPartNumberType&gt; element.
	/// </summary>
	public class SupplierPartNumberType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Describes the complex type whose unnamed content is exposed as a string.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_SupplierPartNumberType]); }
		}
		
		#region Constructors
		public SupplierPartNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
				// No caching: every read goes back to the node, so changes made through another
				// wrapper over it show up here.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Each read of Current makes a new SupplierPartNumberType over the inner item.
				get { return new SupplierPartNumberType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // SupplierPartNumberType Class

	#region SupplierPartNumberType2 Class
	/// <summary>
	/// Represents the &lt;SupplierPartNumberType2Type&gt; element.
	/// </summary>
	public class SupplierPartNumberType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// A SimpleType description only; the class offers no typed access to its content.
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_SupplierPartNumberType2]); }
		}
		
		#region Constructors
		public SupplierPartNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // SupplierPartNumberType2 Class

	#region DescriptionType3 Class
	/// <summary>
	/// Represents the &lt;DescriptionType3Type&gt; element.
	/// </summary>
	public class DescriptionType3 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// ComplexType description for the string-valued DescriptionType3 wrapper.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_DescriptionType3]); }
		}
		
		#region Constructors
		public DescriptionType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
				// Returns the node's unnamed content as converted by CastToString with the member
				// description.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed];
				// The setter stores the string through SetValue on the same member the getter
				// reads.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// A fresh DescriptionType3 per read of Current.
				get { return new DescriptionType3((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // DescriptionType3 Class

	#region DescriptionType4 Class
	/// <summary>
	/// Represents the &lt;DescriptionType4Type&gt; element.
	/// </summary>
	public class DescriptionType4 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Simple-type wrapper with no Value accessor, whose metadata entry is
			// _altova_ti_altova_DescriptionType4.
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_DescriptionType4]); }
		}
		
		#region Constructors
		public DescriptionType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // DescriptionType4 Class

	#region RelationTypeType Class
	/// <summary>
	/// Represents the &lt;RelationTypeType&gt; element.
	/// </summary>
	public class RelationTypeType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Describes the complex type whose content the enumeration view maps to eCLIENT or
			// eSUPPLIER.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_RelationTypeType]); }
		}
		
		#region Constructors
		public RelationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region XsiType method
		/// <summary>
		/// Set the xsi:type attribute to this class type.
		/// </summary>
		public void SetXsiType()
		{
			// Writes xsi:type with the unqualified name RelationType, which differs from the class
			// name RelationTypeType. The attribute lives in the XML Schema instance namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RelationType", ""));
		}
		#endregion // XsiType method

		#region Enumeration property and values
		/// <summary>
		/// Represents the unnamed Value member as an enumeration
		/// Use the Value property to access its lexical representation.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Passes 0 (eCLIENT) and 2, the count of valid members. The second facet lines up
				// with eSUPPLIER (1), because the setter writes facets[1] for that value.
				return (EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), (int)EnumValues.eCLIENT, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Accepts 0 and 1 only. eSUPPLIER writes facets[1].stringValue, while Invalid or
				// any other integer throws IndexOutOfRangeException and leaves the node unchanged.
				if ((int)value >= (int)EnumValues.eCLIENT && (int)value <= (int)EnumValues.eSUPPLIER)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// The ordinals must follow the facet order of the member's data type, or EnumerationValue
		/// reads and writes stop agreeing.
		/// </summary>
		public enum EnumValues
		{
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1
		}
		#endregion // Enumeration property and values
		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Returns the lexical text even when it matches neither enumerated value.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Bypasses the enum range check, so any string can be stored here.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Wraps each inner node in a new RelationTypeType.
				get { return new RelationTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // RelationTypeType Class

	#region MethodOfValuationType Class
	/// <summary>
	/// Represents the &lt;MethodOfValuationType&gt; element.
	/// </summary>
	public class MethodOfValuationType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Describes the complex type behind the seven-value enumeration below.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_MethodOfValuationType]); }
		}
		
		#region Constructors
		public MethodOfValuationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region XsiType method
		/// <summary>
		/// Set the xsi:type attribute to this class type.
		/// </summary>
		public void SetXsiType()
		{
			// Sets xsi:type to the unqualified name MethodOfValuation, in the XML Schema instance
			// namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MethodOfValuation", ""));
		}
		#endregion // XsiType method

		#region Enumeration property and values
		/// <summary>
		/// Represents the unnamed Value member as an enumeration
		/// Use the Value property to access its lexical representation.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Passes 0 (eTVS) and 7, the count of eTVS through eLR. That 7 and the setter's
				// upper bound eLR have to change together with the enum.
				return (EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), (int)EnumValues.eTVS, 7);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Accepts 0 through 6. For example, eRV (5) passes both checks and writes
				// facets[5].stringValue, while 7 or Invalid (-1) throws IndexOutOfRangeException.
				if ((int)value >= (int)EnumValues.eTVS && (int)value <= (int)EnumValues.eLR)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Seven valid ordinals, 0 to 6, each an index into the member's facet list. eLR must stay
		/// last because the setter's range check ends at it.
		/// </summary>
		public enum EnumValues
		{
			eTVS = 0,
			eCV = 1,
			eTV = 2,
			eTVI = 3,
			eUPVS = 4,
			eRV = 5,
			eLR = 6,
			/// <summary>
			/// Rejected by the setter, since -1 is below eTVS.
			/// </summary>
			Invalid = -1
		}
		#endregion // Enumeration property and values
		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Raw text of the same member the enumeration view decodes.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Writes any string without checking it against the seven facets.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Each read returns a new MethodOfValuationType over the current inner node.
				get { return new MethodOfValuationType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // MethodOfValuationType Class

	#region UnitPriceType Class
	/// <summary>
	/// Represents the &lt;UnitPriceType&gt; element.
	/// </summary>
	public class UnitPriceType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// ComplexType description for the wrapper whose Value is a decimal.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_UnitPriceType]); }
		}
		
		#region Constructors
		public UnitPriceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public decimal Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
				// Decimal parsing, and its handling of empty or malformed text, is left to
				// CastToDecimal.
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];
				// SetValue decides how the decimal is written as text into the node.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// A new UnitPriceType per read of Current.
				get { return new UnitPriceType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // UnitPriceType Class

	#region UnitPriceType2 Class
	/// <summary>
	/// Represents the &lt;UnitPriceType2Type&gt; element.
	/// </summary>
	public class UnitPriceType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Simple-type wrapper at _altova_ti_altova_UnitPriceType2, with no Value accessor.
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_UnitPriceType2]); }
		}
		
		#region Constructors
		public UnitPriceType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // UnitPriceType2 Class

	#region HTSSupplierType Class
	/// <summary>
	/// Represents the &lt;HTSSupplierType&gt; element.
	/// </summary>
	public class HTSSupplierType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Describes the complex type whose unnamed content Value reads as a string.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_HTSSupplierType]); }
		}
		
		#region Constructors
		public HTSSupplierType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
				// Reads the text through the member entry also used by the setter, so the two stay
				// in step.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Wraps each inner item as an HTSSupplierType; a non-XmlNode item makes the cast
				// throw.
				get { return new HTSSupplierType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // HTSSupplierType Class

	#region HTSSupplierType2 Class
	/// <summary>
	/// Represents the &lt;HTSSupplierType2Type&gt; element.
	/// </summary>
	public class HTSSupplierType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Simple-type counterpart that exposes only StaticInfo.
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_HTSSupplierType2]); }
		}
		
		#region Constructors
		public HTSSupplierType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // HTSSupplierType2 Class

	#region DedicatedTimeType Class
	/// <summary>
	/// Represents the &lt;DedicatedTimeType&gt; element.
	/// </summary>
	public class DedicatedTimeType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// ComplexType description for the decimal-valued DedicatedTimeType wrapper.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_DedicatedTimeType]); }
		}
		
		#region Constructors
		public DedicatedTimeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public decimal Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
				// The decimal is parsed from the node on each read, with no cached copy.
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Returns a new DedicatedTimeType wrapper each time Current is read.
				get { return new DedicatedTimeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // DedicatedTimeType Class

	#region DedicatedTimeType2 Class
	/// <summary>
	/// Represents the &lt;DedicatedTimeType2Type&gt; element.
	/// </summary>
	public class DedicatedTimeType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Simple-type wrapper, without accessors, at the DedicatedTimeType2 binder entry.
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_DedicatedTimeType2]); }
		}
		
		#region Constructors
		public DedicatedTimeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // DedicatedTimeType2 Class

	#region TransitTimeType Class
	/// <summary>
	/// Represents the &lt;TransitTimeType&gt; element.
	/// </summary>
	public class TransitTimeType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Describes the complex type whose unnamed content Value exposes as a decimal.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_TransitTimeType]); }
		}
		
		#region Constructors
		public TransitTimeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public decimal Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
				// CastToDecimal converts the node text using the TransitTimeType member
				// description.
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// A fresh TransitTimeType over the current inner node.
				get { return new TransitTimeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // TransitTimeType Class

	#region TransitTimeType2 Class
	/// <summary>
	/// Represents the &lt;TransitTimeType2Type&gt; element.
	/// </summary>
	public class TransitTimeType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// SimpleType description only; no typed access to the node's text.
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_TransitTimeType2]); }
		}
		
		#region Constructors
		public TransitTimeType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation


		#region Enumeration class
		#endregion // Enumeration class

	}
	#endregion // TransitTimeType2 Class

	#region HandlingTimeType Class
	/// <summary>
	/// Represents the &lt;HandlingTimeType&gt; element.
	/// </summary>
	public class HandlingTimeType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// ComplexType description for the decimal-valued HandlingTimeType wrapper.
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_HandlingTimeType]); }
		}
		
		#region Constructors
		public HandlingTimeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		#endregion // Constructors

		#region Member instantiation
		/// <summary>
		/// Instantiate the members of this class.
		/// </summary>
		private void instantiateMembers()
		{
		}
		#endregion // Member instantiation

		#region Value accessor properties

		/// <summary>
		/// Represents the unnamed Value member.
		/// </summary>
		public decimal Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				// Parses the unnamed member's text as a decimal on every read.
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
				// Writes through the same member entry the getter reads, so the value set is the
				// value later parsed.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion // Value accessor properties
		#region Enumeration class

		new internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Each read of Current wraps the inner node in a new HandlingTimeType; items that
				// are not XmlNode objects make the cast throw.
				get { return new HandlingTimeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		#endregion // Enumeration class

	}
	#endregion // HandlingTimeType Class

}
