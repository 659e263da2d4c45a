/*
 * Wraps the XML nodes of a packing-list item schema in typed objects. Each object holds one node
 * through TypeBase and reads or writes that node's value through XmlTreeOperations. Every property
 * fetches its MemberInfo from Packing_List_Item_TypeInfo.binder by a fixed index on each access,
 * and none of these classes declares a field of its own. Classes whose StaticInfo is a ComplexType
 * also have a typed Value property and a nested Enumerator that turns a sequence of XmlNodes into
 * wrapper objects. The SimpleType classes offer only StaticInfo and a constructor. Three classes
 * add an EnumerationValue that maps the node text to a C# enum by position in the member's facet
 * list.
 */
using System.Collections;
using System.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;


namespace XmlV2Class.Packing_List_Item
{

	/// <summary>
	/// Exposes one node's unnamed member as a string through Value; StaticInfo describes it as a
	/// complex type.
	/// </summary>
	public class ISOCityType3 : TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType around the binder's type entry on every read, so two reads give
		/// separate objects over the same metadata. The `new` modifier hides TypeBase's StaticInfo,
		/// so going through the base type returns the base member instead.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ISOCityType3] ); } }
		
		/// <summary>
		/// Adapts an untyped enumerator over XmlNodes so that callers receive ISOCityType3 objects
		/// in place of raw nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Creates a new wrapper on each read of Current, so reading it twice at one
				// position gives two distinct objects over the same node. An inner item that is
				// not an XmlNode makes the cast throw InvalidCastException.
				get { return new ISOCityType3((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public ISOCityType3(System.Xml.XmlNode init) : base(init)
		{
			// Runs after the base constructor has received init. The body it calls is empty, so
			// construction does nothing beyond the base call.
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				// The index picks this class's unnamed member from the binder, and the lookup
				// repeats on every get because no MemberInfo is cached.
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed]; 
				// Conversion to string is left entirely to CastToString, guided by the member
				// metadata in mi.
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed]; 
				// Uses the same member index as the getter; that shared index is what lets a value
				// written here be read back through Value.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	/// <summary>
	/// Simple-type counterpart of ISOCityType3: it has no Value and no Enumerator, only schema
	/// metadata and a constructor that takes a node.
	/// </summary>
	public class ISOCityType4 : TypeBase
	{
		/// <summary>
		/// Wraps its binder entry in a SimpleType, not a ComplexType, which matches this class
		/// having no value accessors.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ISOCityType4] ); } }
		
		// Construction
		public ISOCityType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Follows the same pattern as ISOCityType3, but every lookup uses its own ZIPCodeType3 indices
	/// into the binder.
	/// </summary>
	public class ZIPCodeType3 : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ZIPCodeType3] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Each Current read wraps the inner node in a new ZIPCodeType3, with the same cast
				// rule as the other enumerators here.
				get { return new ZIPCodeType3((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public ZIPCodeType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				// Swapping this index for another class's index would make Value read that other
				// type's member metadata against this node.
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed]; 
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	public class ZIPCodeType4 : TypeBase
	{
		/// <summary>
		/// Only metadata is exposed; reading or writing the node's content has to go through
		/// ZIPCodeType3 or XmlTreeOperations directly.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ZIPCodeType4] ); } }
		
		// Construction
		public ZIPCodeType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Holds a string member limited to a list of codes. EnumerationValue and Value use the same
	/// member and node, so a write through either view shows up in the other.
	/// </summary>
	public class LocationTypeType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_LocationTypeType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new LocationTypeType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public LocationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		// enumeration user enum
		public enum EnumValues
		{
			/// <summary>
			/// The numbers 0 to 8 are positions, not facet indices. The setter adds one, so eFOR
			/// (0) writes facets[1] and eCUS (8) writes facets[9].
			/// </summary>
			eFOR = 0,
			eCOM = 1,
			eWDC = 2,
			eCBW = 3,
			eMIX = 4,
			eTCL = 5,
			eCLI = 6,
			eSUP = 7,
			eCUS = 8,
			/// <summary>
			/// Invalid is -1, which fails the setter's value &gt;= 0 test, so assigning it throws
			/// IndexOutOfRangeException.
			/// </summary>
			Invalid = -1
		};
		
		public EnumValues EnumerationValue
		{
			get 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed]; 
				// Passes 1 and 9, which match this setter's mapping of values 0 to 8 onto facets 1
				// to 9. The two-value enums further down pass 0 and 2 and write facets[value] with
				// no offset.
				return (EnumValues)GetEnumerationIndex( mi, XmlTreeOperations.CastToString( Node, mi ), 1, 9 );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed]; 
				// For example, eCBW is 3, so it passes 3 >= 0 and 3 < 9 and then writes
				// facets[4].stringValue. (EnumValues)9, or any other cast integer outside 0 to 8,
				// throws before the node is touched.
				if (value >= 0 && value < (EnumValues)9)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed]; 
				// Returns the raw member text without mapping it to an enum position.
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed]; 
				// Hands any string to SetValue without the range check that EnumerationValue's
				// setter applies.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		//xsi:type - sets xsi:type attribute of this element to the name of the derived element type
		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace. The name is the unqualified
			// LocationType, with an empty namespace in the XmlQualifiedName, not the class name
			// LocationTypeType.
			XmlTreeOperations.SetAttribute( Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LocationType", ""));
		}

	}

	/// <summary>
	/// Exposes the node's unnamed member as a bool.
	/// </summary>
	public class DefaultType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_DefaultType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new DefaultType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public DefaultType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public bool Value
		{
			get 
			{ 
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed]; 
				// CastToBool produces the bool from the node using mi; this class does no parsing
				// itself.
				return XmlTreeOperations.CastToBool( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed]; 
				// Passes the bool to SetValue unchanged, so no formatting happens in this class.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	public class DefaultType2 : TypeBase
	{
		/// <summary>
		/// Simple-type counterpart of DefaultType; it has no bool accessor of its own.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_DefaultType2] ); } }
		
		// Construction
		public DefaultType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Exposes a string member through Value, the same shape as ISOCityType3 but with LogTextType
	/// indices.
	/// </summary>
	public class LogTextType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_LogTextType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Wraps each inner node in a new LogTextType on every read.
				get { return new LogTextType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public LogTextType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				// Looks up the LogTextType member afresh for each get.
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed]; 
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	public class LogTextType2 : TypeBase
	{
		/// <summary>
		/// Metadata only; the text is reached through LogTextType.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_LogTextType2] ); } }
		
		// Construction
		public LogTextType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// A two-value enumeration over a string member. Unlike LocationTypeType, its facets are
	/// indexed from 0.
	/// </summary>
	public class PackageUseTypeType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_PackageUseTypeType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new PackageUseTypeType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public PackageUseTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		// enumeration user enum
		public enum EnumValues
		{
			/// <summary>
			/// eREUSABLE and eDISPOSABLE map directly to facets[0] and facets[1], with no offset.
			/// </summary>
			eREUSABLE = 0,
			eDISPOSABLE = 1,
			Invalid = -1
		};
		
		public EnumValues EnumerationValue
		{
			get 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed]; 
				// Passes 0 and 2, matching the setter, which writes facets[(int)value] for values
				// 0 and 1.
				return (EnumValues)GetEnumerationIndex( mi, XmlTreeOperations.CastToString( Node, mi ), 0, 2 );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed]; 
				// For example, eDISPOSABLE (1) passes 1 < 2 and writes facets[1].stringValue;
				// Invalid (-1) or (EnumValues)2 throws IndexOutOfRangeException.
				if (value >= 0 && value < (EnumValues)2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed]; 
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed]; 
				// Accepts any string, bypassing the two-value range check.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		//xsi:type - sets xsi:type attribute of this element to the name of the derived element type
		public void SetXsiType()
		{
			// The xsi:type name is PackageUseType, not the class name.
			XmlTreeOperations.SetAttribute( Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageUseType", ""));
		}

	}

	/// <summary>
	/// Exposes the node's unnamed member as a decimal.
	/// </summary>
	public class CapacityType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CapacityType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new CapacityType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public CapacityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public decimal Value
		{
			get 
			{ 
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed]; 
				// CastToDecimal performs the conversion from the node using mi.
				return XmlTreeOperations.CastToDecimal( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CapacityType_altova_unnamed]; 
				// The decimal goes to SetValue as is.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	public class CapacityType2 : TypeBase
	{
		/// <summary>
		/// Metadata-only counterpart of CapacityType.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CapacityType2] ); } }
		
		// Construction
		public CapacityType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Has the same bool shape as DefaultType but keeps its own ActiveType member index, so the two
	/// classes never share metadata.
	/// </summary>
	public class ActiveType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ActiveType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new ActiveType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public ActiveType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public bool Value
		{
			get 
			{ 
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed]; 
				// Reads the ActiveType member as a bool through CastToBool.
				return XmlTreeOperations.CastToBool( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_ActiveType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	public class ActiveType2 : TypeBase
	{
		/// <summary>
		/// Simple-type counterpart of ActiveType, with no accessors.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_ActiveType2] ); } }
		
		// Construction
		public ActiveType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Has only a SimpleType StaticInfo and a constructor, and no complex-type wrapper with a Value
	/// appears for it here.
	/// </summary>
	public class CodeType : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CodeType] ); } }
		
		// Construction
		public CodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Metadata-only wrapper like CodeType; node content is not reachable through this class.
	/// </summary>
	public class CountryOfOriginType : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CountryOfOriginType] ); } }
		
		// Construction
		public CountryOfOriginType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Exposes a string member through Value with CompanyNumberType indices.
	/// </summary>
	public class CompanyNumberType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CompanyNumberType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new CompanyNumberType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public CompanyNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed]; 
				// Reads the member text through CastToString.
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	public class CompanyNumberType2 : TypeBase
	{
		/// <summary>
		/// Metadata-only counterpart of CompanyNumberType.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CompanyNumberType2] ); } }
		
		// Construction
		public CompanyNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Exposes a string member through Value with CompanyPartNumberType indices.
	/// </summary>
	public class CompanyPartNumberType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new CompanyPartNumberType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public CompanyPartNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed]; 
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed]; 
				// Writes the string through the same member index the getter reads.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	public class CompanyPartNumberType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType2] ); } }
		
		// Construction
		public CompanyPartNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Exposes a string member through Value with SupplierNumberType indices.
	/// </summary>
	public class SupplierNumberType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_SupplierNumberType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new SupplierNumberType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public SupplierNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed]; 
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed]; 
				// Writes the string through SetValue on this node.
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	public class SupplierNumberType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_SupplierNumberType2] ); } }
		
		// Construction
		public SupplierNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Exposes a string member through Value with SupplierPartNumberType indices.
	/// </summary>
	public class SupplierPartNumberType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_SupplierPartNumberType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new SupplierPartNumberType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public SupplierPartNumberType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				// Looks up the SupplierPartNumberType member on each get.
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed]; 
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	public class SupplierPartNumberType2 : TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_SupplierPartNumberType2] ); } }
		
		// Construction
		public SupplierPartNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// Exposes a string member through Value with DescriptionType3 indices.
	/// </summary>
	public class DescriptionType3 : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_DescriptionType3] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new DescriptionType3((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public DescriptionType3(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed]; 
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
	}

	public class DescriptionType4 : TypeBase
	{
		/// <summary>
		/// Metadata-only counterpart of DescriptionType3.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo	{ get { return new Altova.Xml.Meta.SimpleType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_DescriptionType4] ); } }
		
		// Construction
		public DescriptionType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
	}

	/// <summary>
	/// A two-value enumeration that works like PackageUseTypeType: facets are indexed from 0, and
	/// Value gives unchecked access to the same text.
	/// </summary>
	public class RelationTypeType : TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo	{ get { return new Altova.Xml.Meta.ComplexType( Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_RelationTypeType] ); } }
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new RelationTypeType((XmlNode)InnerCurrent); }
			}
		};
		
		// Construction
		public RelationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}
		
		// enumeration user enum
		public enum EnumValues
		{
			/// <summary>
			/// eCLIENT and eSUPPLIER map to facets[0] and facets[1].
			/// </summary>
			eCLIENT = 0,
			eSUPPLIER = 1,
			Invalid = -1
		};
		
		public EnumValues EnumerationValue
		{
			get 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed]; 
				// Passes 0 and 2, matching the zero-offset setter below.
				return (EnumValues)GetEnumerationIndex( mi, XmlTreeOperations.CastToString( Node, mi ), 0, 2 );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed]; 
				// For example, eSUPPLIER (1) writes facets[1].stringValue; a value of 2 or more,
				// or Invalid, throws IndexOutOfRangeException.
				if (value >= 0 && value < (EnumValues)2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		// Simple Type value 
		public string Value
		{
			get 
			{ 
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed]; 
				return XmlTreeOperations.CastToString( Node, mi );
			}
			set 
			{
				MemberInfo mi = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed]; 
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		//xsi:type - sets xsi:type attribute of this element to the name of the derived element type
		public void SetXsiType()
		{
			// The xsi:type name is RelationType, with an empty namespace, not the class name
			// RelationTypeType.
			XmlTreeOperations.SetAttribute( Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RelationType", ""));
		}

	}
} // namespace
