/*
 * Wraps nodes of a System.Xml document in typed accessors for the simple-content types of the
 * Prepedimento schema. Each class gets its node through the constructor and reads or writes that
 * node's text through Altova.Xml.XmlTreeOperations, using a MemberInfo fetched by index from
 * Prepedimento_TypeInfo.binder. The enumerated classes turn that text into an EnumValues member by
 * passing it to GetEnumerationIndex with a lower and upper bound. Going the other way, they write
 * the facet string at the member's index, so each enum's order must match its facet order. Nested
 * Enumerator classes turn each node an inner enumerator yields into a new wrapper of the enclosing
 * type.
 */
using Altova.Types;
namespace XmlV2Class.Prepedimento
{
	#region ChargeTypeType Class
	/// <summary>
	/// Wrapper over an element or attribute whose text is one of a fixed list of codes; all state
	/// lives in the node handed to the base class.
	/// </summary>
	public class ChargeTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType object on every read from the binder's type table, and hides
		/// the base StaticInfo through new.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ChargeTypeType]); }
		}

		/// <summary>
		/// After the base constructor stores the node, instantiateMembers runs; this type has no
		/// child members to set up, so that call does nothing here.
		/// </summary>
		public ChargeTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		#region enum EnumValues
		////////////////////////////////////////////////////////////
		public enum EnumValues			// declared in ChargeTypeType(enumeration)
			{
				eAIR = 0, // "AIR"
				eBLK = 1, // "BLK"
				eBBK = 2, // "BBK"
				/// <summary>
				/// Index 3 like every other position in this list, so assigning it writes facet 3
				/// of the member's data type.
				/// </summary>
				eLSE2 = 3,
				eULD = 4, // "ULD"
				eLQD = 5, // "LQD"
				eMAI = 6, // "MAI"
				eOBC = 7, // "OBC"
				eUNA = 8, // "UNA"
				eOTH = 9, // "OTH"
				eCHA = 10, // "CHA"
				eFTL = 11, // "FTL"
				eLTL = 12, // "LTL"
				eFER = 13, // "FER"
				eCON = 14, // "CON"
				eCOM = 15, // "COM"
				eFCL = 16, // "FCL"
				eLCL = 17, // "LCL"
				eCLR = 18, // "CLR"
				eFCR = 19, // "FCR"
				/// <summary>
				/// Invalid is -1 and lies below the setter's accepted range, so assigning it to
				/// EnumerationValue throws IndexOutOfRangeException instead of writing.
				/// </summary>
				Invalid = -1
			};
		////////////////////////////////////////////////////////////
		
		#endregion
		
		#region Named Content Model

		public ChargeTypeType.EnumValues EnumerationValue
		{
			// Reads the node's text as a string and hands it to GetEnumerationIndex with bounds 0
			// and 20, matching the 20 real members eAIR through eFCR, then casts the returned int
			// to EnumValues.
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				return (ChargeTypeType.EnumValues)GetEnumerationIndex(_typeinfo, Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo), 0, 20);
			}
			// Writes the code text rather than the number, taking it from the data type's facet
			// list at the enum's integer index.
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// For example, eFTL is 11; 11 passes 0 <= 11 < 20, so the setter stores
				// facets[11].stringValue; a cast value such as 20 or -1 fails the test and throws.
				if (value >= 0 && (int)value < 20)
					Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, _typeinfo.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw text access to the same member that EnumerationValue uses, so the two views always
		/// agree on the node's content.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo);
			} 
			// Stores the given string as-is; no check against the code list happens in this
			// setter, unlike EnumerationValue, which can only write facet strings.
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, value);
			}
		}

		#endregion // Named Content Model


		#region GetXsiType and SetXsiType methods

		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the XMLSchema-instance namespace whose value is the
			// unqualified name ChargeType, which differs from the class name ChargeTypeType.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ChargeType", ""));
		}

		#endregion // GetXsiType and SetXsiType methods

		#region Instantiate members
		////////////////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}
		////////////////////////////////////////////////////////////
		#endregion
		
		#region user methods

		////////////////////////////////////////////////////////////
		// Type ChargeTypeType
		
		
		////////////////////////////////////////////////////////////
		#endregion

		#region IEnumerator/IEnumerable interfaces for simpleType maxOccurs
		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// Only forwards the inner enumerator to EnumeratorBase; iteration order and MoveNext
			/// behaviour come from that inner sequence.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Each read of Current builds a fresh ChargeTypeType over the current node; an
				// item that is not an XmlNode makes the cast throw InvalidCastException.
				get { return new ChargeTypeType((System.Xml.XmlNode)this.InnerCurrent); }
			}
		}
		#endregion
		
	} // ChargeTypeType
	#endregion

	#region UsageTypeType Class
	/// <summary>
	/// Same node-wrapper pattern as ChargeTypeType, but for a four-code list with its own binder
	/// entries.
	/// </summary>
	public class UsageTypeType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_UsageTypeType]); }
		}

		public UsageTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		#region enum EnumValues
		////////////////////////////////////////////////////////////
		public enum EnumValues			// declared in UsageTypeType(enumeration)
			{
				eDISTANCE = 0, // "DISTANCE"
				eWEIGHT = 1, // "WEIGHT"
				eFULL_EQUIPMENT = 2, // "FULL_EQUIPMENT"
				eCHARTER = 3, // "CHARTER"
				/// <summary>
				/// -1 is outside the 0 to 3 range that the setter accepts, so assigning Invalid
				/// throws.
				/// </summary>
				Invalid = -1
			};
		////////////////////////////////////////////////////////////
		
		#endregion
		
		#region Named Content Model

		public UsageTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				// Bounds 0 and 4 cover eDISTANCE through eCHARTER; the int result is cast straight
				// to EnumValues without further checking here.
				return (UsageTypeType.EnumValues)GetEnumerationIndex(_typeinfo, Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo), 0, 4);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				// eFULL_EQUIPMENT is 2, which passes the range test, so facets[2].stringValue is
				// written to the node; 4 or more throws.
				if (value >= 0 && (int)value < 4)
					Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, _typeinfo.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo);
			} 
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, value);
			}
		}

		#endregion // Named Content Model


		#region GetXsiType and SetXsiType methods

		public void SetXsiType()
		{
			// Sets xsi:type to the name UsageType with an empty namespace, which differs from the
			// class name UsageTypeType.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("UsageType", ""));
		}

		#endregion // GetXsiType and SetXsiType methods

		#region Instantiate members
		////////////////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}
		////////////////////////////////////////////////////////////
		#endregion
		
		#region user methods

		////////////////////////////////////////////////////////////
		// Type UsageTypeType
		
		
		////////////////////////////////////////////////////////////
		#endregion

		#region IEnumerator/IEnumerable interfaces for simpleType maxOccurs
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Wraps the current inner item in a new UsageTypeType on every access, so two
				// reads give two wrapper objects over one node.
				get { return new UsageTypeType((System.Xml.XmlNode)this.InnerCurrent); }
			}
		}
		#endregion
		
	} // UsageTypeType
	#endregion

	#region CostTypeType Class
	/// <summary>
	/// Same pattern again, holding a choice between two codes, with binder indexes specific to
	/// CostTypeType.
	/// </summary>
	public class CostTypeType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_CostTypeType]); }
		}

		public CostTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		#region enum EnumValues
		////////////////////////////////////////////////////////////
		public enum EnumValues			// declared in CostTypeType(enumeration)
			{
				ePER = 0, // "PER"
				eFLAT = 1, // "FLAT"
				Invalid = -1
			};
		////////////////////////////////////////////////////////////
		
		#endregion
		
		#region Named Content Model

		public CostTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				// With only ePER and eFLAT defined, the bounds passed are 0 and 2.
				return (CostTypeType.EnumValues)GetEnumerationIndex(_typeinfo, Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				// Accepts exactly 0 and 1; for example eFLAT writes facets[1].stringValue, while
				// Invalid or any cast value of 2 or more throws IndexOutOfRangeException.
				if (value >= 0 && (int)value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, _typeinfo.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo);
			} 
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, value);
			}
		}

		#endregion // Named Content Model


		#region GetXsiType and SetXsiType methods

		public void SetXsiType()
		{
			// Marks the node's type as CostType in the XMLSchema-instance xsi:type attribute.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CostType", ""));
		}

		#endregion // GetXsiType and SetXsiType methods

		#region Instantiate members
		////////////////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}
		////////////////////////////////////////////////////////////
		#endregion
		
		#region user methods

		////////////////////////////////////////////////////////////
		// Type CostTypeType
		
		
		////////////////////////////////////////////////////////////
		#endregion

		#region IEnumerator/IEnumerable interfaces for simpleType maxOccurs
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Casts the inner current item to XmlNode and wraps it, creating a new
				// CostTypeType on each read.
				get { return new CostTypeType((System.Xml.XmlNode)this.InnerCurrent); }
			}
		}
		#endregion
		
	} // CostTypeType
	#endregion

	#region MinimumTypeType Class
	/// <summary>
	/// Two-code enumeration wrapper built the same way as CostTypeType but bound to
	/// MinimumTypeType's own type and member entries.
	/// </summary>
	public class MinimumTypeType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_MinimumTypeType]); }
		}

		public MinimumTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		#region enum EnumValues
		////////////////////////////////////////////////////////////
		public enum EnumValues			// declared in MinimumTypeType(enumeration)
			{
				eUM = 0, // "UM"
				eCOST = 1, // "COST"
				Invalid = -1
			};
		////////////////////////////////////////////////////////////
		
		#endregion
		
		#region Named Content Model

		public MinimumTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				// Bounds 0 and 2 span eUM and eCOST, the two valid members.
				return (MinimumTypeType.EnumValues)GetEnumerationIndex(_typeinfo, Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				// eCOST is 1, inside 0 <= value < 2, so the node gets facets[1].stringValue;
				// anything else throws before the node is touched.
				if (value >= 0 && (int)value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, _typeinfo.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo);
			} 
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, value);
			}
		}

		#endregion // Named Content Model


		#region GetXsiType and SetXsiType methods

		public void SetXsiType()
		{
			// Writes xsi:type with the name MinimumType, so a reader sees the schema type name
			// rather than this class name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MinimumType", ""));
		}

		#endregion // GetXsiType and SetXsiType methods

		#region Instantiate members
		////////////////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}
		////////////////////////////////////////////////////////////
		#endregion
		
		#region user methods

		////////////////////////////////////////////////////////////
		// Type MinimumTypeType
		
		
		////////////////////////////////////////////////////////////
		#endregion

		#region IEnumerator/IEnumerable interfaces for simpleType maxOccurs
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Gives a new MinimumTypeType for the current node each time Current is read.
				get { return new MinimumTypeType((System.Xml.XmlNode)this.InnerCurrent); }
			}
		}
		#endregion
		
	} // MinimumTypeType
	#endregion

	#region NumberLibraryType Class
	/// <summary>
	/// Text-only wrapper with no enumeration, so reading or writing the node is done only through
	/// Value.
	/// </summary>
	public class NumberLibraryType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_NumberLibraryType]); }
		}

		public NumberLibraryType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		#region Named Content Model

		/// <summary>
		/// Reads and writes the node's text through the NumberLibraryType member entry, with no
		/// range or code-list test in this class.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo);
			} 
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, value);
			}
		}

		#endregion // Named Content Model


		#region Instantiate members
		////////////////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}
		////////////////////////////////////////////////////////////
		#endregion
		
		#region user methods

		////////////////////////////////////////////////////////////
		// Type NumberLibraryType
		
		
		////////////////////////////////////////////////////////////
		#endregion

		#region IEnumerator/IEnumerable interfaces for simpleType maxOccurs
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Every read of Current wraps the inner enumerator's current node in a new
				// NumberLibraryType.
				get { return new NumberLibraryType((System.Xml.XmlNode)this.InnerCurrent); }
			}
		}
		#endregion
		
	} // NumberLibraryType
	#endregion

	#region NumberLibraryType2 Class
	/// <summary>
	/// Type wrapper with no accessors of its own; beyond the node kept by the base class it offers
	/// only static type information.
	/// </summary>
	public class NumberLibraryType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Unlike the other classes, it returns a SimpleType built from its binder entry, created
		/// anew on each read.
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_NumberLibraryType2]); }
		}

		/// <summary>
		/// The base constructor keeps the node and the empty instantiateMembers call follows, as in
		/// every class here.
		/// </summary>
		public NumberLibraryType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		#region Instantiate members
		////////////////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}
		////////////////////////////////////////////////////////////
		#endregion
		
		#region user methods

		////////////////////////////////////////////////////////////
		// Type NumberLibraryType2
		
		
		////////////////////////////////////////////////////////////
		#endregion

	} // NumberLibraryType2
	#endregion

	#region EventTypeType Class
	/// <summary>
	/// Three-code enumeration wrapper following the same node-backed pattern, with its own binder
	/// indexes.
	/// </summary>
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_EventTypeType]); }
		}

		public EventTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		#region enum EnumValues
		////////////////////////////////////////////////////////////
		public enum EnumValues			// declared in EventTypeType(enumeration)
			{
				eDAILY = 0, // "DAILY"
				eWEEKLY = 1, // "WEEKLY"
				eMONTHLY = 2, // "MONTHLY"
				Invalid = -1
			};
		////////////////////////////////////////////////////////////
		
		#endregion
		
		#region Named Content Model

		public EventTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Bounds 0 and 3 match eDAILY, eWEEKLY and eMONTHLY; the returned index is cast
				// directly to EnumValues.
				return (EventTypeType.EnumValues)GetEnumerationIndex(_typeinfo, Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo), 0, 3);
			}
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// eWEEKLY is 1, so it passes the test and facets[1].stringValue is written;
				// Invalid (-1) or 3 and above throw IndexOutOfRangeException.
				if (value >= 0 && (int)value < 3)
					Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, _typeinfo.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, _typeinfo);
			} 
			set
			{
				Altova.TypeInfo.MemberInfo _typeinfo = Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, _typeinfo, value);
			}
		}

		#endregion // Named Content Model


		#region GetXsiType and SetXsiType methods

		public void SetXsiType()
		{
			// Sets the xsi:type attribute to EventType, a name without a namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("EventType", ""));
		}

		#endregion // GetXsiType and SetXsiType methods

		#region Instantiate members
		////////////////////////////////////////////////////////////
		private void instantiateMembers()
		{
		}
		////////////////////////////////////////////////////////////
		#endregion
		
		#region user methods

		////////////////////////////////////////////////////////////
		// Type EventTypeType
		
		
		////////////////////////////////////////////////////////////
		#endregion

		#region IEnumerator/IEnumerable interfaces for simpleType maxOccurs
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Builds a new EventTypeType from the inner current item, which must be an XmlNode
				// or the cast throws.
				get { return new EventTypeType((System.Xml.XmlNode)this.InnerCurrent); }
			}
		}
		#endregion
		
	} // EventTypeType
	#endregion

	}
