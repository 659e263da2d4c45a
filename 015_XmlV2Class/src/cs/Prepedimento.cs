/*
 * Wraps nodes of a System.Xml tree in typed objects, so callers read and write one value per node
 * through properties instead of handling raw XML. Each wrapper keeps the node it was built on. On
 * every get or set it fetches a MemberInfo entry from the shared Prepedimento_TypeInfo.binder
 * table and passes the node and that entry to XmlTreeOperations, which converts to or from string
 * or decimal. Most classes come in pairs: one exposes a ComplexType descriptor and a Value
 * property, and its twin exposes only a SimpleType descriptor. Two classes add enumeration
 * properties whose member order must match the schema facets, and nested Enumerator classes turn a
 * sequence of nodes into typed wrappers.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;

namespace XmlV2Class.Prepedimento
{
	/// <summary>
	/// Wraps one node whose content is a single unnamed text value. It builds no child wrappers, so
	/// every read and write goes straight to the node passed to the constructor.
	/// </summary>
	public class CompanyNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType descriptor from the binder's type table on every read. The new
		/// modifier hides the base StaticInfo, so CompanyNumberType.StaticInfo and
		/// TypeBase.StaticInfo are separate properties.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyNumberType] ); } }


		// Initializing constructor
		public CompanyNumberType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public string Value
		{
			get
			{
				// The entry is looked up on each access rather than cached in a field. The setter
				// uses the same index, so get and set always address the same member of the node.
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];

				// Conversion is left entirely to XmlTreeOperations, so the result for an absent or
				// empty value is decided there, not in this class.
				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed];

				// Writes through the same member entry. The string is passed on unchanged, with no
				// check or trimming in this class.
				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		/// <summary>
		/// Adapts a plain IEnumerator over XML nodes so that each item comes out typed as
		/// CompanyNumberType. It hides the base Enumerator through the new modifier.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps the current node in a fresh object on every read, so two reads of Current give
			/// distinct wrappers over the same node. An item that is not an XmlNode fails the cast
			/// with InvalidCastException.
			/// </summary>
			override public object Current { get { return new CompanyNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class CompanyNumberType

	/// <summary>
	/// Simple-type twin of CompanyNumberType. It holds only a node and a SimpleType descriptor and
	/// has no Value property, so reading the content needs the complex-type class or direct node
	/// access.
	/// </summary>
	public class CompanyNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Unlike its twin, this builds a SimpleType rather than a ComplexType from its own binder
		/// type entry, again as a new object on each read.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyNumberType2] ); } }


		// Initializing constructor
		public CompanyNumberType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class CompanyNumberType2

	/// <summary>
	/// Same shape as CompanyNumberType, but keyed to its own type and member indices in the binder
	/// table.
	/// </summary>
	public class CompanyModelNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyModelNumberType] ); } }


		// Initializing constructor
		public CompanyModelNumberType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public string Value
		{
			get
			{
				// Uses the CompanyModelNumberType member index. If this accessor is copied into
				// another class, both this index and the one in the setter must change together.
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyModelNumberType_altova_unnamed];

				// Returns whatever CastToString produces for this node and entry. Nothing is
				// stored on the wrapper between reads.
				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CompanyModelNumberType_altova_unnamed];

				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Returns a new CompanyModelNumberType for the inner enumerator's current node on
			/// every read. A non-XmlNode item throws InvalidCastException.
			/// </summary>
			override public object Current { get { return new CompanyModelNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class CompanyModelNumberType

	/// <summary>
	/// Simple-type twin of CompanyModelNumberType. It exposes only StaticInfo and the node it
	/// wraps.
	/// </summary>
	public class CompanyModelNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CompanyModelNumberType2] ); } }


		// Initializing constructor
		public CompanyModelNumberType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class CompanyModelNumberType2

	/// <summary>
	/// String wrapper for a customer number node. As in the company classes, each get and each set
	/// makes one binder lookup and one call into XmlTreeOperations.
	/// </summary>
	public class CustomerNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CustomerNumberType] ); } }


		// Initializing constructor
		public CustomerNumberType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public string Value
		{
			get
			{
				// A read runs in this order: member entry from binder.Members, then CastToString
				// on the node, then the string is returned. Nothing is cached, so a value changed
				// in the node is seen on the next read.
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CustomerNumberType_altova_unnamed];

				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CustomerNumberType_altova_unnamed];

				// A write replaces the node's content through SetValue. There is no local copy to
				// keep in sync.
				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Yields a fresh CustomerNumberType for each node the inner enumerator produces.
			/// </summary>
			override public object Current { get { return new CustomerNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class CustomerNumberType

	/// <summary>
	/// Simple-type twin of CustomerNumberType, with no value accessor of its own.
	/// </summary>
	public class CustomerNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CustomerNumberType2] ); } }


		// Initializing constructor
		public CustomerNumberType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class CustomerNumberType2

	/// <summary>
	/// String wrapper for the customer model number node, keyed to its own binder type and member
	/// entries.
	/// </summary>
	public class CustomerModelNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CustomerModelNumberType] ); } }


		// Initializing constructor
		public CustomerModelNumberType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public string Value
		{
			get
			{
				// Looks up the CustomerModelNumberType member entry, the same index the setter
				// below uses.
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CustomerModelNumberType_altova_unnamed];

				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CustomerModelNumberType_altova_unnamed];

				// Writes the string through SetValue. No validation is done in this class.
				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Each read wraps the current node in a new CustomerModelNumberType.
			/// </summary>
			override public object Current { get { return new CustomerModelNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class CustomerModelNumberType

	/// <summary>
	/// Simple-type partner of CustomerModelNumberType. It carries only a SimpleType descriptor.
	/// </summary>
	public class CustomerModelNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CustomerModelNumberType2] ); } }


		// Initializing constructor
		public CustomerModelNumberType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class CustomerModelNumberType2

	/// <summary>
	/// Description wrapper whose twin is named DescriptionType5 rather than carrying a 2 suffix.
	/// The two still pair a ComplexType with a SimpleType in the same way as the other pairs.
	/// </summary>
	public class DescriptionType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_DescriptionType4] ); } }


		// Initializing constructor
		public DescriptionType4(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public string Value
		{
			get
			{
				// Same member-entry lookup as the other string wrappers, here under the
				// DescriptionType4 index.
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_DescriptionType4_altova_unnamed];

				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_DescriptionType4_altova_unnamed];

				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new DescriptionType4.
			/// </summary>
			override public object Current { get { return new DescriptionType4((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class DescriptionType4

	/// <summary>
	/// Simple-type partner of DescriptionType4, despite the different number in its name.
	/// </summary>
	public class DescriptionType5 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_DescriptionType5] ); } }


		// Initializing constructor
		public DescriptionType5(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class DescriptionType5

	/// <summary>
	/// Adds an enumerated view to the plain string Value, and both views read and write one
	/// underlying member, so a write through either is seen by the other. It also offers SetXsiType
	/// to mark the node with a schema type name.
	/// </summary>
	public class RelationTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RelationTypeType] ); } }


		// Initializing constructor
		public RelationTypeType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Local Enumeration type and Enum Value Properties and Methods
		public enum EnumValues
		{
			/// <summary>
			/// Member order matters. The setter writes facets[(int)value], so eCLIENT must stay at
			/// position 0 and eSUPPLIER at 1 to line up with the order of m.DataType.facets.
			/// </summary>
			eCLIENT, // CLIENT
			eSUPPLIER, // SUPPLIER
			/// <summary>
			/// Invalid is pinned to -1 so that it sits outside the 0..1 range the setter accepts.
			/// The getter's cast yields it whenever GetEnumerationIndex returns -1.
			/// </summary>
			Invalid = -1
		}
		/// <summary>
		/// Converts between the node's text and a position in the facet list. The constants 0 and 2
		/// passed in the getter and the limit of 2 in the setter both count the two named members,
		/// and they must change together if a member is added.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];

				// The int returned by GetEnumerationIndex is cast straight to EnumValues: 0 gives
				// eCLIENT and 1 gives eSUPPLIER. A C# enum cast does no range check, so any other
				// int passes through as an unnamed value.
				return (EnumValues) GetEnumerationIndex( m, XmlTreeOperations.CastToString( Node, m ), 0, 2 );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];

				// Accepts only 0 and 1. Example: eSUPPLIER is 1, it passes both 1 >= 0 and 1 < 2,
				// and facets[1].stringValue is written. Invalid is -1, fails the first test and
				// throws IndexOutOfRangeException before the node is touched.
				if ( value >= 0 && (int)value < 2 )
					XmlTreeOperations.SetValue( Node, m, m.DataType.facets[(int)value].stringValue );
				else
					throw new IndexOutOfRangeException();
			}
		}

		#endregion // Local Enumeration type and Enum Value Properties and Methods

		#region Wrapper methods for accessing the data as a string
		/// <summary>
		/// Raw string access to the same member. Unlike the EnumerationValue setter, which can only
		/// write a facet's string, this writes any string without comparing it to the facets.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];

				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];

				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new RelationTypeType.
			/// </summary>
			override public object Current { get { return new RelationTypeType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
		#region ATTENTION: This method is added to your code for XmlSpy validity purposes.
		//
		// Method SetXsiType was added to RelationTypeType class, 
		// otherwise xsi:type attribute would not 
		// be written for this type on serialization.
		//
		public void SetXsiType()
		{
			// Puts the attribute in the XML Schema instance namespace under the xsi prefix. The
			// type name is passed with an empty namespace URI and reads RelationType, not the
			// class name RelationTypeType.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("RelationType", ""));
		}
		#endregion
		
	} // class RelationTypeType

	/// <summary>
	/// Same structure as RelationTypeType, but with seven enumeration members instead of two. It
	/// keeps a string view and an enumerated view over one member, plus a SetXsiType helper.
	/// </summary>
	public class MethodOfValuationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_MethodOfValuationType] ); } }


		// Initializing constructor
		public MethodOfValuationType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Local Enumeration type and Enum Value Properties and Methods
		public enum EnumValues
		{
			/// <summary>
			/// eTVS at position 0 starts a sequence that maps one to one onto the facet list.
			/// Inserting or reordering members shifts every later index and makes the setter write
			/// a different facet string.
			/// </summary>
			eTVS, // TVS
			eCV, // CV
			eTV, // TV
			eTVI, // TVI
			eUPVS, // UPVS
			eRV, // RV
			eLR, // LR
			/// <summary>
			/// Invalid stays at -1, outside the 0..6 range the setter accepts.
			/// </summary>
			Invalid = -1
		}
		/// <summary>
		/// The getter's bounds 0 and 7 and the setter's limit of 7 all count the seven named
		/// members, eTVS through eLR.
		/// </summary>
		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];

				// Example: if GetEnumerationIndex returns 3 for the node's text, the cast gives
				// eTVI. As with RelationTypeType, the cast itself checks no range.
				return (EnumValues) GetEnumerationIndex( m, XmlTreeOperations.CastToString( Node, m ), 0, 7 );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];

				// Example: eLR is 6, it passes 6 < 7, and facets[6].stringValue is written. Both
				// (EnumValues)7 and Invalid throw IndexOutOfRangeException before SetValue is
				// reached.
				if ( value >= 0 && (int)value < 7 )
					XmlTreeOperations.SetValue( Node, m, m.DataType.facets[(int)value].stringValue );
				else
					throw new IndexOutOfRangeException();
			}
		}

		#endregion // Local Enumeration type and Enum Value Properties and Methods

		#region Wrapper methods for accessing the data as a string
		/// <summary>
		/// String view of the same member. It writes text without comparing it against the seven
		/// facets.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];

				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];

				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new MethodOfValuationType.
			/// </summary>
			override public object Current { get { return new MethodOfValuationType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
		#region ATTENTION: This method is added to your code for XmlSpy validity purposes.
		//
		// Method SetXsiType was added to MethodOfValuationType class, 
		// otherwise xsi:type attribute would not 
		// be written for this type on serialization.
		//
		public void SetXsiType()
		{
			// Writes the type name MethodOfValuation, without the Type suffix of the class name,
			// with an empty namespace URI, into the xsi:type attribute.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MethodOfValuation", ""));
		}
		#endregion
		
	} // class MethodOfValuationType

	/// <summary>
	/// Wraps a node whose value is handled as decimal rather than string. The binder lookup is the
	/// same as in the string wrappers; only the XmlTreeOperations conversion differs.
	/// </summary>
	public class UnitPriceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_UnitPriceType] ); } }


		// Initializing constructor
		public UnitPriceType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];

				// CastToDecimal turns the node's content into a decimal. Malformed or missing text
				// is handled inside XmlTreeOperations, not here.
				return XmlTreeOperations.CastToDecimal( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed];

				// The decimal is passed to SetValue as it is. Its text form in the node is
				// produced by XmlTreeOperations, not by this class.
				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new UnitPriceType.
			/// </summary>
			override public object Current { get { return new UnitPriceType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class UnitPriceType

	/// <summary>
	/// Simple-type twin of UnitPriceType. It has no decimal accessor, so numeric reads go through
	/// UnitPriceType.
	/// </summary>
	public class UnitPriceType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_UnitPriceType2] ); } }


		// Initializing constructor
		public UnitPriceType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class UnitPriceType2

	/// <summary>
	/// String wrapper for the HTSCustomer node, keyed to its own binder entries.
	/// </summary>
	public class HTSCustomerType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_HTSCustomerType] ); } }


		// Initializing constructor
		public HTSCustomerType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public string Value
		{
			get
			{
				// Looks up the HTSCustomerType member entry. The setter uses the same index, so
				// reads and writes stay on one member.
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_HTSCustomerType_altova_unnamed];

				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_HTSCustomerType_altova_unnamed];

				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new HTSCustomerType.
			/// </summary>
			override public object Current { get { return new HTSCustomerType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class HTSCustomerType

	/// <summary>
	/// Simple-type twin of HTSCustomerType, with no accessor of its own.
	/// </summary>
	public class HTSCustomerType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_HTSCustomerType2] ); } }


		// Initializing constructor
		public HTSCustomerType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class HTSCustomerType2

	/// <summary>
	/// Decimal wrapper for the dedicated time node. It follows the same lookup-then-convert path as
	/// UnitPriceType.
	/// </summary>
	public class DedicatedTimeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_DedicatedTimeType] ); } }


		// Initializing constructor
		public DedicatedTimeType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];

				// Reads through CastToDecimal, so callers get a decimal and never the raw text.
				return XmlTreeOperations.CastToDecimal( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];

				// Writes the decimal through the same member entry used by the getter.
				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new DedicatedTimeType.
			/// </summary>
			override public object Current { get { return new DedicatedTimeType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class DedicatedTimeType

	/// <summary>
	/// Simple-type twin of DedicatedTimeType. It carries only a SimpleType descriptor.
	/// </summary>
	public class DedicatedTimeType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_DedicatedTimeType2] ); } }


		// Initializing constructor
		public DedicatedTimeType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class DedicatedTimeType2

	/// <summary>
	/// Decimal wrapper for the transit time node, keyed to its own binder entries.
	/// </summary>
	public class TransitTimeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_TransitTimeType] ); } }


		// Initializing constructor
		public TransitTimeType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];

				// Converts the node's content with CastToDecimal on every read. No parsed value is
				// kept between calls.
				return XmlTreeOperations.CastToDecimal( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];

				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new TransitTimeType.
			/// </summary>
			override public object Current { get { return new TransitTimeType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class TransitTimeType

	/// <summary>
	/// Simple-type twin of TransitTimeType.
	/// </summary>
	public class TransitTimeType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_TransitTimeType2] ); } }


		// Initializing constructor
		public TransitTimeType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class TransitTimeType2

	/// <summary>
	/// Decimal wrapper for the handling time node, structured like the other time wrappers.
	/// </summary>
	public class HandlingTimeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_HandlingTimeType] ); } }


		// Initializing constructor
		public HandlingTimeType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];

				// Reads the HandlingTimeType member as a decimal through XmlTreeOperations.
				return XmlTreeOperations.CastToDecimal( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];

				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new HandlingTimeType.
			/// </summary>
			override public object Current { get { return new HandlingTimeType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class HandlingTimeType

	/// <summary>
	/// Simple-type twin of HandlingTimeType.
	/// </summary>
	public class HandlingTimeType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_HandlingTimeType2] ); } }


		// Initializing constructor
		public HandlingTimeType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class HandlingTimeType2

	/// <summary>
	/// Decimal wrapper for the tolerance node.
	/// </summary>
	public class ToleranceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ToleranceType] ); } }


		// Initializing constructor
		public ToleranceType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public decimal Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];

				// Reads the ToleranceType member as a decimal. This class applies no bounds, so
				// any range rule lives outside it.
				return XmlTreeOperations.CastToDecimal( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];

				// Writes the decimal through SetValue with the same member entry used by the
				// getter.
				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new ToleranceType.
			/// </summary>
			override public object Current { get { return new ToleranceType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class ToleranceType

	/// <summary>
	/// Simple-type twin of ToleranceType.
	/// </summary>
	public class ToleranceType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ToleranceType2] ); } }


		// Initializing constructor
		public ToleranceType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class ToleranceType2

	/// <summary>
	/// Its Value is typed string, not decimal, so this class does no numeric parsing on the line
	/// number.
	/// </summary>
	public class LineNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_LineNumberType] ); } }


		// Initializing constructor
		public LineNumberType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];

				// Returns the text through CastToString; it is never converted to a number here.
				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];

				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new LineNumberType.
			/// </summary>
			override public object Current { get { return new LineNumberType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class LineNumberType

	/// <summary>
	/// Simple-type twin of LineNumberType.
	/// </summary>
	public class LineNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_LineNumberType2] ); } }


		// Initializing constructor
		public LineNumberType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class LineNumberType2

	/// <summary>
	/// String wrapper for the SOLMERENCode node, keyed to its own binder entries.
	/// </summary>
	public class SOLMERENCodeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SOLMERENCodeType] ); } }


		// Initializing constructor
		public SOLMERENCodeType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];

				// Reads the SOLMERENCodeType member as a string through XmlTreeOperations.
				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];

				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new SOLMERENCodeType.
			/// </summary>
			override public object Current { get { return new SOLMERENCodeType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class SOLMERENCodeType

	/// <summary>
	/// Simple-type twin of SOLMERENCodeType.
	/// </summary>
	public class SOLMERENCodeType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_SOLMERENCodeType2] ); } }


		// Initializing constructor
		public SOLMERENCodeType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class SOLMERENCodeType2

	/// <summary>
	/// String wrapper for the Rev node, structured like the other single-value string classes.
	/// </summary>
	public class RevType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RevType] ); } }


		// Initializing constructor
		public RevType(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }

		// Create member object models, if any
		private void InstantiateMembers()
		{
		}

		// Element accessor methods

		#region Wrapper methods for accessing the data as a string
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RevType_altova_unnamed];

				// Looks up the RevType member entry and returns its string form from CastToString.
				return XmlTreeOperations.CastToString( Node, m );
			}

			set
			{
				Altova.TypeInfo.MemberInfo m = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_RevType_altova_unnamed];

				// Writes the given string to the RevType member without any check in this class.
				XmlTreeOperations.SetValue( Node, m, value );
			}
		}
		#endregion // Wrapper methods for accessing the data as a string

		internal new class Enumerator : EnumeratorBase
		{
			#region Constructor
			public Enumerator(IEnumerator inner) : base(inner) {}
			#endregion // Constructor

			/// <summary>
			/// Wraps each enumerated node as a new RevType.
			/// </summary>
			override public object Current { get { return new RevType((System.Xml.XmlNode) InnerCurrent); } }
		}
		
	} // class RevType

	/// <summary>
	/// Simple-type twin of RevType.
	/// </summary>
	public class RevType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new SimpleType from the RevType2 type entry on every read, as the other twins
		/// do.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType( Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_RevType2] ); } }


		// Initializing constructor
		public RevType2(System.Xml.XmlNode init) : base(init) { InstantiateMembers(); }
		// Create member object models, if any
		private void InstantiateMembers()
		{
		}
		
	} // class RevType2
} // namespace XmlV2Class.Prepedimento
