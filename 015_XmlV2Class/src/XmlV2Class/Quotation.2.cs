/*
 * Wraps nodes of a quotation XML document in typed objects, one class per schema type. Each class
 * passes its node to TypeBase and then reads or writes that node's text through XmlTreeOperations.
 * Every accessor first fetches a MemberInfo from the shared Quotation_TypeInfo.binder.Members
 * table and passes it along with the node, so the binder tables must be filled before any property
 * is used. The three enumerated types map between the node text and a C# enum whose numeric values
 * are indexes into the member's facet list. Nested Enumerator classes turn a raw node sequence
 * into wrappers of their outer type, and the classes that expose only SimpleType metadata have no
 * accessors at all.
 */
using Altova.Xml;
namespace XmlV2Class.Quotation
{
	/// <summary>
	/// Offers two views of the same node text: a typed enum view and the raw string. Both views use
	/// the same unnamed member entry, so a write through one changes what the other returns.
	/// </summary>
	public class ItemTypeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a fresh ComplexType from the binder's type table on every read, so two reads give
		/// separate objects. The new modifier hides the TypeBase member, so ItemTypeType.StaticInfo
		/// resolves to this type's own entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ItemTypeType]); }
		}
		/// <summary>
		/// The node is the only state the wrapper keeps. The wrapper is therefore a view over that
		/// node, and instantiateMembers runs only after the base constructor has stored it.
		/// </summary>
		public ItemTypeType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		/// <summary>
		/// Has nothing to set up because this type carries only text content.
		/// </summary>
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The numeric values are facet indexes, not declaration order. eP is 0 and eM is 1, so the
		/// setter writes facet 0 for eP and facet 1 for eM even though eM is declared first.
		/// </summary>
		public enum EnumValues
		{
			eM   = 1, // M
			eP   = 0, // P
			/// <summary>
			/// Invalid is outside the range 0 to 1, so the EnumerationValue setter refuses it with
			/// IndexOutOfRangeException. It is the one member here that has no facet behind it.
			/// </summary>
			Invalid = -1
		}

		/// <summary>
		/// Translates the same text that Value exposes, passing it through the member's facet list
		/// in both directions.
		/// </summary>
		public ItemTypeType.EnumValues EnumerationValue
		{
			get{
				Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Passes the current text to GetEnumerationIndex with a start of 0 and a count of
				// 2, then casts the integer result straight to EnumValues. Keep this 2 equal to
				// the 2 in the setter and to the number of non-Invalid members whenever the list
				// changes.
				return (ItemTypeType.EnumValues) GetEnumerationIndex(pmemberInfo, XmlTreeOperations.CastToString(Node, pmemberInfo), 0, 2); // number of enumeration members
			}
			set{
				Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Only 0 and 1 pass this test. For example, eM is 1, passes 1 < 2, and
				// facets[1].stringValue is written. Invalid (-1), or a cast value such as
				// (EnumValues)5, fails the test and throws before the node is touched.
				if (value >= 0 && (int)value < 2) 
					XmlTreeOperations.SetValue(Node, pmemberInfo, pmemberInfo.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

	/// <summary>
	/// Raw text access without the range check that EnumerationValue applies, so a string outside
	/// the facet list can be written through this property.
	/// </summary>
	public string Value
	{
		get
		{
			// Looks the member info up on every access instead of caching it, so the result
			// reflects the binder table at the time of the call.
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}


		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, naming ItemType with
		/// an empty namespace. Schema-aware readers can then pick this type where the element's
		/// declared type differs. The name written is ItemType, not the class name.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
		}

		/// <summary>
		/// Adapts a non-generic enumerator of nodes so that each item comes out as an ItemTypeType.
		/// EnumeratorBase receives the inner enumerator and supplies the current raw item as
		/// InnerCurrent.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					// Creates a new wrapper on every read of Current, so two reads at one position
					// give distinct objects over the same node. An item that is not an XmlNode
					// makes the cast throw InvalidCastException.
					return new ItemTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// String wrapper with no enum view and no SetXsiType, so its text is read and written exactly
	/// as given.
	/// </summary>
	public class ISOCountryType5 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Follows the same fresh-ComplexType pattern as ItemTypeType, indexed by this type's
			// own slot in the binder table.
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ISOCountryType5]); }
		}
		public ISOCountryType5(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
			// Hands the string to SetValue unchanged. Nothing in this class checks the length or
			// format of a country code.
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					// Wraps each inner node as ISOCountryType5 and creates a new object on each
					// read.
					return new ISOCountryType5((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Exposes only SimpleType metadata, with no Value, no Enumerator and no SetXsiType. A node
	/// wrapped this way offers nothing beyond what TypeBase provides.
	/// </summary>
	public class ISOCountryType6 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Returns SimpleType rather than ComplexType, which is the only difference in shape
			// from the metadata of ISOCountryType5.
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ISOCountryType6]); }
		}
		public ISOCountryType6(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String wrapper whose getter and setter share the HTSPlantType member slot. The text is
	/// stored without any format check in this class.
	/// </summary>
	public class HTSPlantType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_HTSPlantType]); }
		}
		public HTSPlantType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					// Each enumerated node becomes a new HTSPlantType view over that node.
					return new HTSPlantType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata, following the same pattern as ISOCountryType6.
	/// </summary>
	public class HTSPlantType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_HTSPlantType2]); }
		}
		public HTSPlantType2(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Six-value enumeration over the node text. It uses the same facet-index scheme as
	/// ItemTypeType, but its values are numbered 0 to 5 in declaration order.
	/// </summary>
	public class TypeOfMaterialType : Altova.Xml.TypeBase // TypeOfMaterialType<string {enum: FERT,HALB,ZERS,ZFHM,ZHIB,ZROH}>
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_TypeOfMaterialType]); }
		}
		public TypeOfMaterialType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Declaration order matters here: eFERT maps to facet 0 and eZROH to facet 5. Inserting or
		/// reordering members shifts which facet string gets written for a given name.
		/// </summary>
		public enum EnumValues
		{
			eFERT,
			eHALB,
			eZERS,
			eZFHM,
			eZHIB,
			eZROH,
			Invalid = -1
		}

		public TypeOfMaterialType.EnumValues EnumerationValue
		{
			get{
				Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// The count of 6 matches the six members before Invalid and the < 6 test in the
				// setter.
				return (TypeOfMaterialType.EnumValues) GetEnumerationIndex(pmemberInfo, XmlTreeOperations.CastToString(Node, pmemberInfo), 0, 6); // number of enumeration members
			}
			set{
				Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// For example, eZHIB is 4, passes 4 < 6, and facets[4].stringValue is written.
				// Invalid (-1) fails the value >= 0 test and throws.
				if (value >= 0 && (int)value < 6) 
					XmlTreeOperations.SetValue(Node, pmemberInfo, pmemberInfo.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

	/// <summary>
	/// Raw text view over the same member, without the six-value range check.
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}


		/// <summary>
		/// Writes an xsi:type attribute naming TypeOfMaterial in an empty namespace, which is the
		/// class name without its Type suffix.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					return new TypeOfMaterialType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// String wrapper for a serial number node. It has no enum view and no format check.
	/// </summary>
	public class SerialNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_SerialNumberType]); }
		}
		public SerialNumberType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					// Each inner node is wrapped afresh as SerialNumberType on every read of
					// Current.
					return new SerialNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata and offers no accessors.
	/// </summary>
	public class SerialNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_SerialNumberType2]); }
		}
		public SerialNumberType2(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String wrapper for a project name. The getter and setter share the ProjectNameType member
	/// slot.
	/// </summary>
	public class ProjectNameType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ProjectNameType]); }
		}
		public ProjectNameType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					return new ProjectNameType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata, with nothing beyond construction.
	/// </summary>
	public class ProjectNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ProjectNameType2]); }
		}
		public ProjectNameType2(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String wrapper for a group name. Its text passes to SetValue unchanged.
	/// </summary>
	public class GroupNameType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_GroupNameType]); }
		}
		public GroupNameType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					return new GroupNameType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata and offers no accessors.
	/// </summary>
	public class GroupNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_GroupNameType2]); }
		}
		public GroupNameType2(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String wrapper for a family name, with the same shape as GroupNameType but its own member
	/// slot.
	/// </summary>
	public class FamilyNameType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_FamilyNameType]); }
		}
		public FamilyNameType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					return new FamilyNameType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata.
	/// </summary>
	public class FamilyNameType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_FamilyNameType2]); }
		}
		public FamilyNameType2(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// The value is handled as a string despite the level in the name. No numeric parsing or range
	/// check happens in this class.
	/// </summary>
	public class CriticalLevelType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_CriticalLevelType]); }
		}
		public CriticalLevelType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					return new CriticalLevelType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata.
	/// </summary>
	public class CriticalLevelType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_CriticalLevelType2]); }
		}
		public CriticalLevelType2(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Decimal wrapper. The getter converts the text through CastToDecimal, and the setter hands
	/// the decimal itself to SetValue, so text formatting and parse failures are left to
	/// XmlTreeOperations.
	/// </summary>
	public class ToleranceType3 : Altova.Xml.TypeBase // ToleranceType3<decimal>
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ToleranceType3]); }
		}
		public ToleranceType3(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
			// This getter adds no fallback of its own, so a text that is not a decimal is handled
			// entirely by CastToDecimal.
			return XmlTreeOperations.CastToDecimal(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
			// Because value is a decimal here, this call binds to a SetValue overload that takes a
			// decimal, not the string overload the other classes use.
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					return new ToleranceType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata and has no decimal accessor of its own.
	/// </summary>
	public class ToleranceType4 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_ToleranceType4]); }
		}
		public ToleranceType4(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// Nineteen-value enumeration over the node text. Numbering follows declaration order, so eCFR
	/// is 0 and ePPD is 18.
	/// </summary>
	public class IncotermType : Altova.Xml.TypeBase // IncotermType<string {enum: CFR,CIF,CIP,COL,CPT,DAF,DAP,DAT,DDP,DDU,DEQ,DES,EXW,FAS,FCA,FOB,N/A,PPA,PPD}>
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_IncotermType]); }
		}
		public IncotermType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eCFR,
			eCIF,
			eCIP,
			eCOL,
			eCPT,
			eDAF,
			eDAP,
			eDAT,
			eDDP,
			eDDU,
			eDEQ,
			eDES,
			eEXW,
			eFAS,
			eFCA,
			eFOB,
			/// <summary>
			/// N/A is not a valid C# identifier, so the member is named eN_A. Its value of 16
			/// selects facet 16 when it is written.
			/// </summary>
			eN_A, // N/A
			ePPA,
			ePPD,
			Invalid = -1
		}

		public IncotermType.EnumValues EnumerationValue
		{
			get{
				Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// The count of 19 covers eCFR through ePPD and leaves Invalid outside the range.
				return (IncotermType.EnumValues) GetEnumerationIndex(pmemberInfo, XmlTreeOperations.CastToString(Node, pmemberInfo), 0, 19); // number of enumeration members
			}
			set{
				Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// For example, eFOB is 15, passes 15 < 19, and facets[15].stringValue is written,
				// while eN_A writes facets[16]. Any value of 19 or above, or -1, throws
				// IndexOutOfRangeException.
				if (value >= 0 && (int)value < 19) 
					XmlTreeOperations.SetValue(Node, pmemberInfo, pmemberInfo.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

	/// <summary>
	/// Raw text view over the same member, so it can hold text outside the nineteen facets.
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}


		/// <summary>
		/// Writes an xsi:type attribute naming Incoterm in an empty namespace, following the same
		/// pattern as the other two enumerated types.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					return new IncotermType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// String wrapper for free comment text. The text passes through to SetValue unchanged.
	/// </summary>
	public class CommentsType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_CommentsType]); }
		}
		public CommentsType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					return new CommentsType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata.
	/// </summary>
	public class CommentsType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_CommentsType2]); }
		}
		public CommentsType2(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String wrapper for a requisition number. The value is kept as text, so leading zeros or
	/// letters are not altered by this class.
	/// </summary>
	public class RequisitionNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_RequisitionNumberType]); }
		}
		public RequisitionNumberType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					return new RequisitionNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata.
	/// </summary>
	public class RequisitionNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_RequisitionNumberType2]); }
		}
		public RequisitionNumberType2(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String wrapper for an area value, using its own member slot in the binder table.
	/// </summary>
	public class AreaType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_AreaType]); }
		}
		public AreaType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_AreaType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					return new AreaType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata.
	/// </summary>
	public class AreaType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_AreaType2]); }
		}
		public AreaType2(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}

	/// <summary>
	/// String wrapper for a spot-buy cause, with the same getter and setter shape as the other
	/// plain text types.
	/// </summary>
	public class SpotBuyCauseType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_SpotBuyCauseType]); }
		}
		public SpotBuyCauseType(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}

	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, pmemberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo pmemberInfo = Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_SpotBuyCauseType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, pmemberInfo, value);
		}
	}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) 
				: base(inner) {}
			public override object Current
			{
				get
				{
					// Each enumerated node becomes a new SpotBuyCauseType view.
					return new SpotBuyCauseType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	/// <summary>
	/// Carries only SimpleType metadata. Like the other classes of this kind, its constructor is
	/// its only way in.
	/// </summary>
	public class SpotBuyCauseType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_SpotBuyCauseType2]); }
		}
		public SpotBuyCauseType2(System.Xml.XmlNode init) : base(init ) { instantiateMembers(); }

		private void instantiateMembers()
		{
		}
	}
}
