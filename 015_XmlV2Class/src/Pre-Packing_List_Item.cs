/*
 * Wraps nodes of a System.Xml DOM in typed classes, one for each schema type of a pre-packing list
 * item. Each class keeps the XmlNode passed to its constructor, which TypeBase exposes as Node,
 * and reads or writes that node's text through XmlTreeOperations. The type and member metadata
 * come from Pre_Packing_List_Item_TypeInfo.binder, looked up by index constants. Each element
 * class pairs with a simple-type class that has only StaticInfo and a constructor, and has a
 * nested Enumerator that turns each node into a new wrapper. ItemTypeType and TypeOfMaterialType
 * also map their text to an enum through facet strings and can set xsi:type. No value is cached,
 * so every property access goes back to the node.
 */
using System;
using System.Collections;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Pre_Packing_List_Item
{

	///<summary>
	/// Representation of AssignedPercentageType element
	///</summary>
	public class AssignedPercentageType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides TypeBase.StaticInfo with new, so which metadata a caller gets depends on whether
		/// it uses this static type or the base type.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Each call builds a fresh ComplexType around the same binder entry rather than
			// returning a stored instance.
			get
			{
				// The _altova_ti constant must be this type's position in binder.Types; another
				// index would silently describe a different schema type.
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_AssignedPercentageType]);
			}
		}

		/// <summary>
		/// Adapts an untyped IEnumerator over XmlNodes so that a foreach yields
		/// AssignedPercentageType wrappers instead of raw nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// All iteration state lives in the inner enumerator held by EnumeratorBase; this class
			/// adds only the conversion in Current.
			/// </summary>
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Overrides Current so every element the inner enumerator returns is wrapped at the
			/// moment it is read.
			/// </summary>
			override public Object Current
			{
				// The cast throws InvalidCastException if the inner sequence holds anything that
				// is not an XmlNode, and each read of Current creates a new wrapper object for the
				// same node.
				get { return new AssignedPercentageType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public AssignedPercentageType(System.Xml.XmlNode init) : base(init) 
		{
			// instantiateMembers has an empty body here, so building the object does nothing
			// beyond storing the node through the base constructor.
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Exposes the node's text content as a decimal, converting in both directions on every
		/// access.
		/// </summary>
		public decimal Value
		{
			// Looks up this member's metadata and converts the current node text each time, so
			// changes made to the DOM elsewhere show up at once.
			get
			{
				// The _altova_mi constant picks the unnamed member, meaning the element's own text
				// rather than an attribute or a child element.
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				// CastToDecimal receives the member metadata together with the node, so the
				// conversion follows the schema's description of this member.
				return XmlTreeOperations.CastToDecimal(Node, mi);
			}
			// Writes through the same member entry that the getter reads, so reading a value just
			// set goes back through the same conversion path.
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
				// The decimal goes to SetValue unchanged; turning it into text is left to
				// XmlTreeOperations.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of AssignedPercentageType simple type
	///</summary>
	public class AssignedPercentageType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The simple-type counterpart returns a SimpleType rather than a ComplexType, because it
		/// describes the value type only, with no element structure.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Uses its own _altova_ti index, separate from the element class's index, so the
				// two classes describe different binder entries.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_AssignedPercentageType2]);			}
		}

		// Constructor

		public AssignedPercentageType2(System.Xml.XmlNode init) : base(init) 
		{
			// As in the element class, instantiateMembers is empty, so construction only stores
			// the node.
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}

	///<summary>
	/// Representation of LineNumberType element
	///</summary>
	public class LineNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Metadata for the line-number element; a new ComplexType object is built on every call.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_LineNumberType]);
			}
		}

		/// <summary>
		/// Lets callers iterate a node sequence as LineNumberType objects.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Wraps on every read of Current; casting a null item to XmlNode does not throw
				// and gives a wrapper around null.
				get { return new LineNumberType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public LineNumberType(System.Xml.XmlNode init) : base(init) 
		{
			// Constructing the wrapper only keeps the node; no child members are created.
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Unlike AssignedPercentageType, the line number is handled as a string, so leading zeros
		/// or other non-numeric text pass through without numeric conversion.
		/// </summary>
		public string Value
		{
			get
			{
				// The member metadata is fetched again on each get and each set, so nothing is
				// kept between calls.
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
				// CastToString returns the text of the node found through the member metadata.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
				// Replaces the node's text with the given string through the same member entry.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of LineNumberType2 simple type
	///</summary>
	public class LineNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Schema metadata for the line-number simple type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// The index must stay in step with the binder's type table, just like the
				// element's index.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_LineNumberType2]);			}
		}

		// Constructor

		public LineNumberType2(System.Xml.XmlNode init) : base(init) 
		{
			// Nothing besides storing the node happens at construction.
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}

	///<summary>
	/// Representation of SOLMERENCodeType element
	///</summary>
	public class SOLMERENCodeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Returns the schema metadata for the SOLMERENCodeType element, built again on every call.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
			}
		}

		/// <summary>
		/// Typed enumeration adapter for SOLMERENCodeType nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Each step of the enumeration wraps the current node in a new SOLMERENCodeType.
				get { return new SOLMERENCodeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public SOLMERENCodeType(System.Xml.XmlNode init) : base(init) 
		{
			// instantiateMembers is empty, so this constructor only passes the node to TypeBase.
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// String text content of the code element, read from and written to the node on every
		/// access.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				// Reads through the unnamed member, so this is the element's text and not an
				// attribute.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				// Setting this changes the DOM node directly; every other wrapper over the same
				// node sees the new text.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of SOLMERENCodeType2 simple type
	///</summary>
	public class SOLMERENCodeType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Metadata for the code simple type; this class has no Value property, so it
				// cannot read or write text.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);			}
		}

		// Constructor

		public SOLMERENCodeType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}

	///<summary>
	/// Representation of RevType element
	///</summary>
	public class RevType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Metadata accessor for the RevType element.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_RevType]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Wraps each enumerated node as a RevType.
				get { return new RevType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public RevType(System.Xml.XmlNode init) : base(init) 
		{
			// Construction keeps only the node reference.
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Holds the element's text as a plain string, with no enum mapping in this class.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
				// Text is read through the RevType member entry of the binder.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
				// Writes the string back into the same node.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of RevType2 simple type
	///</summary>
	public class RevType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType metadata for the RevType value type.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_RevType2]);			}
		}

		// Constructor

		public RevType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}

	///<summary>
	/// Representation of StatusType element
	///</summary>
	public class StatusType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Metadata accessor for the StatusType element.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_StatusType]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Typed Current for iterating StatusType nodes.
				get { return new StatusType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public StatusType(System.Xml.XmlNode init) : base(init) 
		{
			// No members are created beyond the stored node.
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// The status text is exposed as a free string; this class defines no enum for it.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				// Reads the status text through its member metadata.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				// Writes the status text through the same metadata.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of StatusType2 simple type
	///</summary>
	public class StatusType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType metadata for the status value type.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_StatusType2]);			}
		}

		// Constructor

		public StatusType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}

	///<summary>
	/// Representation of ExtraSupplierDataType element
	///</summary>
	public class ExtraSupplierDataType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Uses the ExtraSupplierDataType index to pick its entry in the binder's type
				// table.
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Wraps each enumerated node as an ExtraSupplierDataType.
				get { return new ExtraSupplierDataType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public ExtraSupplierDataType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Text content of the extra supplier data element as a string.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				// Each read converts the current node text, so nothing is stored in the wrapper.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				// Assigning this replaces the node's text in place.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of ExtraSupplierDataType2 simple type
	///</summary>
	public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// SimpleType metadata for the extra supplier data value type.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);			}
		}

		// Constructor

		public ExtraSupplierDataType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}

	///<summary>
	/// Representation of CompanyPartNumberType3 element
	///</summary>
	public class CompanyPartNumberType3 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The element class is numbered 3 and its simple-type partner 4; each number matches its
		/// own _altova_ti constant.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Wraps each enumerated node as a CompanyPartNumberType3.
				get { return new CompanyPartNumberType3((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public CompanyPartNumberType3(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Part number kept as a string, which preserves its exact text.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				// Reads through the CompanyPartNumberType3 member entry.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				// Writes the part number string into the node.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of CompanyPartNumberType4 simple type
	///</summary>
	public class CompanyPartNumberType4 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Metadata for CompanyPartNumberType4, the simple type that goes with
				// CompanyPartNumberType3.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);			}
		}

		// Constructor

		public CompanyPartNumberType4(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}

	///<summary>
	/// Representation of ItemTypeType element
	///</summary>
	public class ItemTypeType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Metadata for the item-type element, which unlike most classes here also offers
				// an enum view.
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ItemTypeType]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Wraps each enumerated node as an ItemTypeType.
				get { return new ItemTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public ItemTypeType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// The member order must match the order of the type's enumeration facets, because the
		/// setter turns a member's value into a facet index by adding one.
		/// </summary>
		public enum EnumValues {
			eP,
			eM,
			/// <summary>
			/// Invalid is -1, outside the range the setter accepts, so assigning it throws.
			/// </summary>
			Invalid = -1
		};

		/// <summary>
		/// Maps the node text to and from EnumValues by way of the facet strings of the member's
		/// data type.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Passes offset 1 and count 2 to GetEnumerationIndex, the same window the setter
				// uses: facets 1 and 2 go with eP (0) and eM (1).
				return (EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Only 0 and 1 pass; for example eM (1) writes facets[2].stringValue, while
				// Invalid or any other cast integer throws IndexOutOfRangeException before the
				// node is changed.
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		/// <summary>
		/// The same text as a raw string, read without mapping to EnumValues.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Reads through the same member entry that EnumerationValue uses, so both
				// properties see one piece of text.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Writes the string as given; the facet range check in EnumerationValue is not
				// applied on this path.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Marks the element's type explicitly by adding an xsi:type attribute.
		/// </summary>
		public void SetXsiType()
		{
			// Sets the attribute in the XML Schema instance namespace to the qualified name
			// ItemType with an empty namespace URI.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
		}
	}

	///<summary>
	/// Representation of ISOCountryType5 element
	///</summary>
	public class ISOCountryType5 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Metadata for the country element, index 5; its simple-type partner uses index 6.
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ISOCountryType5]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Wraps each enumerated node as an ISOCountryType5.
				get { return new ISOCountryType5((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public ISOCountryType5(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Country code text as a string, passed through unchanged.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				// Reads through the ISOCountryType5 member entry.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				// Writes the code string into the node.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of ISOCountryType6 simple type
	///</summary>
	public class ISOCountryType6 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Metadata for the ISOCountryType6 simple type.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ISOCountryType6]);			}
		}

		// Constructor

		public ISOCountryType6(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}

	///<summary>
	/// Representation of HTSPlantType element
	///</summary>
	public class HTSPlantType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Metadata accessor for the HTSPlantType element.
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_HTSPlantType]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Wraps each enumerated node as an HTSPlantType.
				get { return new HTSPlantType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public HTSPlantType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Plant text as a string, read and written directly on the node.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				// Fetches the member entry and the text again on every read.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				// Writes the text back through the same member entry.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of HTSPlantType2 simple type
	///</summary>
	public class HTSPlantType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Metadata for the HTSPlantType2 simple type.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_HTSPlantType2]);			}
		}

		// Constructor

		public HTSPlantType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}

	///<summary>
	/// Representation of TypeOfMaterialType element
	///</summary>
	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Metadata for the material-type element, the second class with an enum view.
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Wraps each enumerated node as a TypeOfMaterialType.
				get { return new TypeOfMaterialType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public TypeOfMaterialType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Six members in facet order; inserting or reordering members changes which facet string
		/// each value writes.
		/// </summary>
		public enum EnumValues {
			eFERT,
			eHALB,
			eZERS,
			eZFHM,
			eZHIB,
			eZROH,
			/// <summary>
			/// Invalid is -1 and the setter rejects it.
			/// </summary>
			Invalid = -1
		};

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Offset 1 and count 6 cover facets 1 to 6, so the first facet goes with eFERT (0)
				// and the sixth with eZROH (5).
				return (EnumValues) GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 1, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Accepts 0 to 5; eZROH (5) writes facets[6].stringValue, while -1 or 6 throws
				// IndexOutOfRangeException and leaves the node as it was.
				if ((int)value >= 0 && (int)value < 6)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		/// <summary>
		/// Raw material-type text, without the enum mapping.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Writes the given text directly, without the facet range check of
				// EnumerationValue.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>
		/// Adds an xsi:type attribute that names this element's schema type.
		/// </summary>
		public void SetXsiType()
		{
			// Uses the name TypeOfMaterial in the empty namespace, in the XML Schema instance
			// namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
		}
	}

	///<summary>
	/// Representation of SerialNumberType element
	///</summary>
	public class SerialNumberType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Metadata accessor for the SerialNumberType element.
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_SerialNumberType]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Wraps each enumerated node as a SerialNumberType.
				get { return new SerialNumberType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public SerialNumberType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Serial number as a string, so its exact text is kept.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				// Reads through the SerialNumberType member entry.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				// Writes the serial number into the node.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of SerialNumberType2 simple type
	///</summary>
	public class SerialNumberType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Metadata for the SerialNumberType2 simple type.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_SerialNumberType2]);			}
		}

		// Constructor

		public SerialNumberType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}

	///<summary>
	/// Representation of ProjectNameType element
	///</summary>
	public class ProjectNameType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Metadata accessor for the ProjectNameType element.
				return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ProjectNameType]);
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			override public Object Current
			{
				// Wraps each enumerated node as a ProjectNameType.
				get { return new ProjectNameType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		// Constructor

		public ProjectNameType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}


		/// <summary>
		/// Project name text as a string.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				// Each read goes back to the node's current text.
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Pre_Packing_List_Item_TypeInfo.binder.Members[(int) Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
				// Writes the name through the same member entry that the getter reads.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	}

	///<summary>
	/// Representation of ProjectNameType2 simple type
	///</summary>
	public class ProjectNameType2 : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Metadata for the ProjectNameType2 simple type, the last pair in this namespace.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ProjectNameType2]);			}
		}

		// Constructor

		public ProjectNameType2(System.Xml.XmlNode init) : base(init) 
		{
			// Construction only stores the node, as in every other class here.
			instantiateMembers();
		}

		// Create members corresponding to attributes and child elements

		private void instantiateMembers()
		{
		}
	}
}
