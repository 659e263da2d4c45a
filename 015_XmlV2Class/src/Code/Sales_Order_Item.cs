#pragma warning disable 1591

namespace XmlV2Class
{
	namespace Sales_Order_Item
	{
		/// <summary>
		/// XML schema complex type "CompanyPartNumberType3".
		/// </summary>
		public partial class CompanyPartNumberType3 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Declared with new, so it hides TypeBase.StaticInfo instead of overriding it; which
			/// metadata a caller gets depends on the type name used, and TypeBase.StaticInfo still
			/// reaches the base member.
			/// </summary>
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Builds a fresh ComplexType on every get around the binder's Types entry at index
				// _altova_ti_altova_CompanyPartNumberType3, so two calls return two distinct
				// objects over the same type entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType3]); }
			}

			#region Constructors and instance init
			/// <summary>
			/// The init node is the only per-instance input; Value and the nested Enumerator reach
			/// the XML content through the inherited Node property, not through any field declared
			/// in this class.
			/// </summary>
			public CompanyPartNumberType3(System.Xml.XmlNode init) : 
				base(init)
			{
				// Runs after the base constructor has received init, so any setup placed here can
				// already use Node.
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				// The member metadata is looked up again on every read rather than stored in a
				// field, so the getter holds no state between calls.
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
					// The getter and setter use the same member index, so text written through
					// Value is read back through the same member description.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
					// The string is handed straight to SetValue; this property does no check of
					// its own on the content.
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Enumerator class
			/// <summary>
			/// Adapts an untyped System.Collections.IEnumerator whose items are XmlNode objects, so
			/// code iterating it receives CompanyPartNumberType3 wrappers; being internal, it can
			/// only be constructed inside this assembly.
			/// </summary>
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// Allocates a new wrapper on every read of Current, so reading Current twice
					// at one position yields two different objects over the same node; an item
					// that is not an XmlNode makes the cast throw InvalidCastException, while a
					// null item passes the cast and goes to the constructor as is.
					get { return new CompanyPartNumberType3((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content

		}

		/// <summary>
		/// XML schema simple type "CompanyPartNumberType4".
		/// </summary>
		public partial class CompanyPartNumberType4 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Simple-type counterpart of CompanyPartNumberType3: the binder entry is wrapped in
			/// Meta.SimpleType instead of Meta.ComplexType, and the class declares no Value
			/// accessor or Enumerator of its own.
			/// </summary>
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType4]); }
			}

			#region Constructors and instance init
			/// <summary>
			/// Only passes init to the base; no member declared here reads or writes the node's
			/// content.
			/// </summary>
			public CompanyPartNumberType4(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init
		}

		/// <summary>
		/// XML schema complex type "ItemTypeType".
		/// </summary>
		public partial class ItemTypeType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// The type entry selected here is separate from the member entry that
				// EnumerationValue uses; the allowed strings come from that member's
				// DataType.facets, not from this object.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ItemTypeType]); }
			}

			#region Constructors and instance init
			public ItemTypeType(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Maps the text content to and from EnumValues by position: ordinal n corresponds to
			/// facets[n] of the member's data type, so the enum order and the facet order must stay
			/// aligned.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo _info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// Hands the raw text and the bounds 0 and 2 to the base helper
					// GetEnumerationIndex and casts the int it returns to EnumValues; the bound 2
					// equals the count of listed members eP and eM, and changing one without the
					// other puts reads and writes out of step.
					return (EnumValues) GetEnumerationIndex(_info, Altova.Xml.XmlTreeOperations.CastToString(Node, _info), 0, 2); }
				set {
					Altova.TypeInfo.MemberInfo _info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// Accepts only ordinals 0 and 1; Invalid (-1), or any other integer cast to
					// EnumValues outside that range, throws IndexOutOfRangeException before the
					// node is touched. Example: eM is 1, passes 0 <= 1 < 2, and writes
					// facets[1].stringValue as the element text.
					if ((int) value >= 0 && (int) value < 2)
						Altova.Xml.XmlTreeOperations.SetValue(Node, _info, _info.DataType.facets[(int) value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// No enumeration lookup happens here, so this getter still returns content
					// that matches none of the listed facets, where EnumerationValue would go
					// through GetEnumerationIndex.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
					// Skips the 0..1 range check that EnumerationValue applies, so this is the
					// path that can store text outside the enumeration.
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Dynamic type steering
			/// <summary>
			/// Associate this instance node with the global type "ItemType".
			/// </summary>
			public void SetXsiType()
			{
				// Sets xsi:type, in the XML Schema instance namespace, to the qualified name
				// ItemType, so a schema-aware reader treats the element as that global type; the
				// attribute value is fixed and does not depend on the node's content.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
			}
			#endregion

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// Same adapter as in CompanyPartNumberType3: each read of Current wraps the
					// inner XmlNode in a new ItemTypeType.
					get { return new ItemTypeType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region Enum
			/// <summary>
			/// Ordinals double as facet indexes for EnumerationValue, so the members must stay
			/// numbered from 0 without gaps.
			/// </summary>
			public enum EnumValues
			{
						 eP = 0,
						 eM = 1,

				/// <summary>
				/// Sits outside the 0..1 range, so the EnumerationValue setter rejects it with
				/// IndexOutOfRangeException.
				/// </summary>
				Invalid = -1
			};
			#endregion // Enum

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content
		}

		/// <summary>
		/// XML schema complex type "ISOCountryType5".
		/// </summary>
		public partial class ISOCountryType5 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Like the other StaticInfo getters here, a new ComplexType is created per call
				// around the ISOCountryType5 entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ISOCountryType5]); }
			}

			#region Constructors and instance init
			public ISOCountryType5(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					// Plain text read; unlike ItemTypeType, this type has no enumeration mapping
					// and no SetXsiType.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// Each read of Current yields a new ISOCountryType5 over the current inner
					// node.
					get { return new ISOCountryType5((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content

		}

		/// <summary>
		/// XML schema simple type "ISOCountryType6".
		/// </summary>
		public partial class ISOCountryType6 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				// Wraps a node under the simple-type entry _altova_ti_altova_ISOCountryType6;
				// there is no content accessor on this class.
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ISOCountryType6]); }
			}

			#region Constructors and instance init
			public ISOCountryType6(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init
		}

		/// <summary>
		/// XML schema complex type "HTSPlantType".
		/// </summary>
		public partial class HTSPlantType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Metadata object is rebuilt on each access from the binder's HTSPlantType entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_HTSPlantType]); }
			}

			#region Constructors and instance init
			public HTSPlantType(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					// Reads the content with CastToString under the HTSPlantType member, the same
					// member the setter writes.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
					// Any string is written as given; the class declares no enumeration to check
					// it against.
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// Every item of the inner enumerator becomes a new HTSPlantType.
					get { return new HTSPlantType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content

		}

		/// <summary>
		/// XML schema simple type "HTSPlantType2".
		/// </summary>
		public partial class HTSPlantType2 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				// Simple-type metadata only; HTSPlantType2 declares no Value accessor.
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_HTSPlantType2]); }
			}

			#region Constructors and instance init
			public HTSPlantType2(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init
		}

		/// <summary>
		/// XML schema complex type "TypeOfMaterialType".
		/// </summary>
		public partial class TypeOfMaterialType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TypeOfMaterialType]); }
			}

			#region Constructors and instance init
			public TypeOfMaterialType(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Same positional mapping as ItemTypeType, over six facets instead of two.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo _info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// Bounds 0 and 6 match the six members eFERT through eZROH; both literals, the
					// enum and the facet list must change together.
					return (EnumValues) GetEnumerationIndex(_info, Altova.Xml.XmlTreeOperations.CastToString(Node, _info), 0, 6); }
				set {
					Altova.TypeInfo.MemberInfo _info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// Example: eZHIB is 4, passes 0 <= 4 < 6, and writes facets[4].stringValue;
					// casting 6 or Invalid to EnumValues throws instead of writing.
					if ((int) value >= 0 && (int) value < 6)
						Altova.Xml.XmlTreeOperations.SetValue(Node, _info, _info.DataType.facets[(int) value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// Text path with no enumeration lookup, usable when the stored content matches
					// none of the six facets.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
					// No range check here, unlike the EnumerationValue setter above.
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Dynamic type steering
			/// <summary>
			/// Associate this instance node with the global type "TypeOfMaterial".
			/// </summary>
			public void SetXsiType()
			{
				// Writes xsi:type with the global type name TypeOfMaterial in the XML Schema
				// instance namespace.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
			}
			#endregion

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// Wraps each inner item as a new TypeOfMaterialType.
					get { return new TypeOfMaterialType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region Enum
			/// <summary>
			/// Members are numbered 0 to 5 with no gaps, because each ordinal is used directly as a
			/// facet index.
			/// </summary>
			public enum EnumValues
			{
						 eFERT = 0,
						 eHALB = 1,
						 eZERS = 2,
						 eZFHM = 3,
						 eZHIB = 4,
						 eZROH = 5,

				/// <summary>
				/// Outside 0..5, so the setter rejects it.
				/// </summary>
				Invalid = -1
			};
			#endregion // Enum

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content
		}

		/// <summary>
		/// XML schema complex type "SerialNumberType".
		/// </summary>
		public partial class SerialNumberType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// New ComplexType per call around the SerialNumberType entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_SerialNumberType]); }
			}

			#region Constructors and instance init
			public SerialNumberType(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
					// Same getter/setter pairing on one member index as the other text types here.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// New SerialNumberType per read of Current.
					get { return new SerialNumberType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content

		}

		/// <summary>
		/// XML schema simple type "SerialNumberType2".
		/// </summary>
		public partial class SerialNumberType2 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				// SerialNumberType2 exposes only this metadata and its constructor.
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_SerialNumberType2]); }
			}

			#region Constructors and instance init
			public SerialNumberType2(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init
		}

		/// <summary>
		/// XML schema complex type "ProjectNameType".
		/// </summary>
		public partial class ProjectNameType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Metadata rebuilt per call from the ProjectNameType entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ProjectNameType]); }
			}

			#region Constructors and instance init
			public ProjectNameType(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
					// Reads the content as a string through the ProjectNameType member.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// Wraps each inner node in a new ProjectNameType.
					get { return new ProjectNameType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content

		}

		/// <summary>
		/// XML schema simple type "ProjectNameType2".
		/// </summary>
		public partial class ProjectNameType2 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				// ProjectNameType2 carries no content accessor.
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ProjectNameType2]); }
			}

			#region Constructors and instance init
			public ProjectNameType2(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init
		}

		/// <summary>
		/// XML schema complex type "GroupNameType".
		/// </summary>
		public partial class GroupNameType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Metadata rebuilt per call from the GroupNameType entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_GroupNameType]); }
			}

			#region Constructors and instance init
			public GroupNameType(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
					// String read through the GroupNameType member; no caching between calls.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_GroupNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// New GroupNameType per read of Current.
					get { return new GroupNameType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content

		}

		/// <summary>
		/// XML schema simple type "GroupNameType2".
		/// </summary>
		public partial class GroupNameType2 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				// GroupNameType2 carries only metadata and a constructor.
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_GroupNameType2]); }
			}

			#region Constructors and instance init
			public GroupNameType2(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init
		}

		/// <summary>
		/// XML schema complex type "FamilyNameType".
		/// </summary>
		public partial class FamilyNameType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Metadata rebuilt per call from the FamilyNameType entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_FamilyNameType]); }
			}

			#region Constructors and instance init
			public FamilyNameType(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
					// String read through the FamilyNameType member index.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_FamilyNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// New FamilyNameType per read of Current.
					get { return new FamilyNameType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content

		}

		/// <summary>
		/// XML schema simple type "FamilyNameType2".
		/// </summary>
		public partial class FamilyNameType2 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				// FamilyNameType2 carries no content accessor.
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_FamilyNameType2]); }
			}

			#region Constructors and instance init
			public FamilyNameType2(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init
		}

		/// <summary>
		/// XML schema complex type "CriticalLevelType".
		/// </summary>
		public partial class CriticalLevelType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Metadata rebuilt per call from the CriticalLevelType entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CriticalLevelType]); }
			}

			#region Constructors and instance init
			public CriticalLevelType(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
					// Content comes back as a string here, not as a number, so callers handle any
					// conversion themselves.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CriticalLevelType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// New CriticalLevelType per read of Current.
					get { return new CriticalLevelType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content

		}

		/// <summary>
		/// XML schema simple type "CriticalLevelType2".
		/// </summary>
		public partial class CriticalLevelType2 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				// CriticalLevelType2 carries only metadata and a constructor.
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CriticalLevelType2]); }
			}

			#region Constructors and instance init
			public CriticalLevelType2(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init
		}

		/// <summary>
		/// XML schema complex type "ToleranceType5".
		/// </summary>
		public partial class ToleranceType5 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Metadata rebuilt per call from the ToleranceType5 entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ToleranceType5]); }
			}

			#region Constructors and instance init
			public ToleranceType5(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public decimal Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ToleranceType5_altova_unnamed];
					// Uses CastToDecimal instead of CastToString, so callers get a decimal and do
					// no parsing themselves.
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_ToleranceType5_altova_unnamed];
					// Because value is a decimal, C# overload resolution picks the SetValue
					// variant that takes a decimal, not the string one used by the other Value
					// setters here.
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// New ToleranceType5 per read of Current.
					get { return new ToleranceType5((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content

		}

		/// <summary>
		/// XML schema simple type "ToleranceType6".
		/// </summary>
		public partial class ToleranceType6 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				// ToleranceType6 carries only metadata and a constructor.
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_ToleranceType6]); }
			}

			#region Constructors and instance init
			public ToleranceType6(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init
		}

		/// <summary>
		/// XML schema complex type "IncotermType".
		/// </summary>
		public partial class IncotermType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Metadata rebuilt per call from the IncotermType entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_IncotermType]); }
			}

			#region Constructors and instance init
			public IncotermType(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Positional mapping over nineteen facets, in the same order as the EnumValues
			/// members.
			/// </summary>
			public EnumValues EnumerationValue
			{
				get {
					Altova.TypeInfo.MemberInfo _info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					// Bounds 0 and 19 match the nineteen members eCFR through ePPD; adding a
					// member means raising this bound, the setter's bound and the facet list
					// together.
					return (EnumValues) GetEnumerationIndex(_info, Altova.Xml.XmlTreeOperations.CastToString(Node, _info), 0, 19); }
				set {
					Altova.TypeInfo.MemberInfo _info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					// Example: eN_A is 16, passes 0 <= 16 < 19, and writes facets[16].stringValue;
					// an integer 19 cast to EnumValues fails the check and throws
					// IndexOutOfRangeException.
					if ((int) value >= 0 && (int) value < 19)
						Altova.Xml.XmlTreeOperations.SetValue(Node, _info, _info.DataType.facets[(int) value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}

			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					// Writes any string with no range check, so content outside the nineteen
					// facets can be stored only through this setter.
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Dynamic type steering
			/// <summary>
			/// Associate this instance node with the global type "Incoterm".
			/// </summary>
			public void SetXsiType()
			{
				// Writes xsi:type with the global type name Incoterm in the XML Schema instance
				// namespace.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
			}
			#endregion

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// New IncotermType per read of Current.
					get { return new IncotermType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region Enum
			/// <summary>
			/// Ordinals 0 to 18 are consecutive and each is used directly as a facet index by
			/// EnumerationValue.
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
				/// Outside 0..18, so the setter rejects it.
				/// </summary>
				Invalid = -1
			};
			#endregion // Enum

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content
		}

		/// <summary>
		/// XML schema complex type "CommentsType".
		/// </summary>
		public partial class CommentsType : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.ComplexType StaticInfo
			{
				// Metadata rebuilt per call from the CommentsType entry.
				get { return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CommentsType]); }
			}

			#region Constructors and instance init
			public CommentsType(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init

			#region "Value" accessor methods
			/// <summary>
			/// Gets or sets the value of this element.
			/// </summary>
			public string Value
			{
				get {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
					// String read through the CommentsType member; the getter and setter share one
					// index constant.
					return Altova.Xml.XmlTreeOperations.CastToString(Node, __anyNS_info); }
				set {
					Altova.TypeInfo.MemberInfo __anyNS_info = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_CommentsType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, __anyNS_info, value); }
			}
			#endregion // "Value" accessor methods

			#region Enumerator class
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner)
				{
				}

				public override object Current
				{
					// New CommentsType per read of Current.
					get { return new CommentsType((System.Xml.XmlNode) InnerCurrent); }
				}
			}
			#endregion // Enumerator class

			#region XmlAttribute-specific content
			#endregion // XmlAttribute-specific content

		}

		/// <summary>
		/// XML schema simple type "CommentsType2".
		/// </summary>
		public partial class CommentsType2 : Altova.Xml.TypeBase
		{
			public new static Altova.Xml.Meta.SimpleType StaticInfo
			{
				// CommentsType2 carries only metadata and a constructor, like the other simple
				// types in this namespace.
				get { return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_CommentsType2]); }
			}

			#region Constructors and instance init
			public CommentsType2(System.Xml.XmlNode init) : 
				base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			#endregion // Constructors and instance init
		}
	
	}
}
#pragma warning restore 1591
