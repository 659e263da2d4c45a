/*
 * Wraps XML nodes as typed views of three schema types: a simple type that defines a two-value
 * enumeration with -1 for invalid input, and two complex types whose attributes are read and
 * written through small accessor objects. Each wrapper constructor passes the node to the base
 * class and then builds one accessor per attribute. Each accessor holds its owning wrapper and a
 * member descriptor taken from the shared Container_Type_TypeInfo.binder.Members table by a
 * matching index. Accessors reach the XML only through owner.Node when called. The nested
 * Enumerator classes turn each item of a raw enumerator into a new wrapper.
 */
namespace XmlV2Class.Container_Type
{
	//
	// An item of cc-simple-type
	// Name:       CostType
	// Qualified:  CostType
	// ContentType: cc-simple-type
	//
	public class CostType : Altova.Xml.TypeBase
	{
		// ************************************************
		// The Class Itself
		// ************************************************
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Builds a new SimpleType on every read, so two reads give distinct objects
				// describing the same entry of binder.Types.
				return new Altova.Xml.Meta.SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_CostType]);
			}
		}

		public  CostType(System.Xml.XmlNode init) : base(init)
		{
			// CostType has no attributes, so this call builds no accessors.
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		// ************************************************
		// Value Enumerations
		// ************************************************
		public enum EnumValues : int {
			ePER = 0,
			eFLAT = 1,
			/// <summary>
			/// Set to -1, outside the 0 and 1 of the real values, so it marks text that matches
			/// neither.
			/// </summary>
			Invalid = -1
		}
#region XMLSpy Extension
#endregion
	} // end of class CostType
} // end of namespace XmlV2Class::Container_Type
namespace XmlV2Class.Container_Type
{
	//
	// An item of cc-complex-type
	// Name:       Currency
	// Qualified:  
	// ContentType: cc-empty-content
	//

	public class Currency : Altova.Xml.TypeBase
	{
		// ************************************************
		// The Class Itself
		// ************************************************
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_Currency]);
			}
		}

		public  Currency(System.Xml.XmlNode init) : base(init)
		{
			// Runs after base(init) has stored the node; until it returns, the four accessor
			// fields below are still null.
			instantiateMembers();
		}

		/// <summary>
		/// These fields are public and writable, so replacing one changes which owner and member
		/// descriptor later reads and writes of that attribute use.
		/// </summary>
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCodeCountry ISOCodeCountry;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Active Active;

		private void instantiateMembers()
		{
			// Each accessor gets this wrapper as owner and the descriptor at its own index; an
			// index pointing at another member would make the accessor read and write that other
			// attribute.
			Name = new MemberAttribute_Name(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Currency_altova_Name]);
			ISOCodeCountry = new MemberAttribute_ISOCodeCountry(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
			ISOCode = new MemberAttribute_ISOCode(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
			Active = new MemberAttribute_Active(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Currency_altova_Active]);
		}
#region XMLSpy Extension
		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace, with the name Currency in the
			// empty namespace, so the element names its own type explicitly.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Currency", ""));
		}
#endregion
		internal class Enumerator : EnumeratorBase {
			public  Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					// Casts each raw item to XmlNode, so a non-node item throws
					// InvalidCastException; each read of Current wraps the node in a fresh
					// Currency.
					return new Currency((System.Xml.XmlNode)InnerCurrent);
				}
			}
		} // end of class Enumerator

		// ************************************************
		// Attribute Accessors
		// ************************************************
		//
		// Name: Name, type: altova_CostType, use: optional
		//
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Descriptor that tells the shared tree helpers which attribute of owner.Node this
			/// accessor works on.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;

			public  MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get {
					// Finds the attribute on the owner's node and converts it to a string;
					// although the schema type is CostType, the text comes back raw and is not
					// mapped to EnumValues.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set {
					// Writes straight into the owner's node, so the change shows in the underlying
					// XML document at once.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				// Checks presence through owner.GetAttribute rather than the FindAttribute path
				// that Value uses.
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					// Wraps the descriptor in a new metadata object on every read.
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // end of MemberAttribute_Name

		//
		// Name: ISOCodeCountry, type: string, use: optional
		//
		public class MemberAttribute_ISOCodeCountry
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public  MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get {
					// Same lookup and string conversion as Name, bound to the ISOCodeCountry
					// descriptor.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // end of MemberAttribute_ISOCodeCountry

		//
		// Name: ISOCode, type: string, use: optional
		//
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public  MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get {
					// Same lookup and string conversion, bound to the ISOCode descriptor.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // end of MemberAttribute_ISOCode

		//
		// Name: Active, type: boolean, use: optional
		//
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public  MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public bool Value {
				get {
					// Converts through CastToBool; call Exists first to tell a missing attribute
					// from one that holds false.
					return Altova.Xml.XmlTreeOperations.CastToBool( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set {
					// Passes a bool, so SetValue writes the boolean form of the value rather than
					// free text.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				// Presence check; the only way here to know whether Value reads a stored
				// attribute.
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // end of MemberAttribute_Active

	} // end of class Currency
} // end of namespace XmlV2Class::Container_Type
namespace XmlV2Class.Container_Type
{
	//
	// An item of cc-complex-type
	// Name:       Description
	// Qualified:  
	// ContentType: cc-empty-content
	//

	public class Description : Altova.Xml.TypeBase
	{
		// ************************************************
		// The Class Itself
		// ************************************************
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				// Like the other StaticInfo getters, returns a new ComplexType each time, here for
				// the Description entry.
				return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_Description]);
			}
		}

		public  Description(System.Xml.XmlNode init) : base(init)
		{
			// Fills DisplayDescription and Culture; both stay null until this call returns.
			instantiateMembers();
		}

		public MemberAttribute_DisplayDescription DisplayDescription;
		public MemberAttribute_Culture Culture;

		private void instantiateMembers()
		{
			// Both accessors share this wrapper as owner, so they act on the same XML node.
			DisplayDescription = new MemberAttribute_DisplayDescription(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}
#region XMLSpy Extension
		public void SetXsiType()
		{
			// Same xsi:type marking as in Currency, with the name Description.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
		}
#endregion
		internal class Enumerator : EnumeratorBase {
			public  Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			public override object Current {
				get {
					// Casts each item to XmlNode and wraps it in a fresh Description on every read
					// of Current.
					return new Description((System.Xml.XmlNode)InnerCurrent);
				}
			}
		} // end of class Enumerator

		// ************************************************
		// Attribute Accessors
		// ************************************************
		//
		// Name: DisplayDescription, type: string, use: optional
		//
		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public  MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get {
					// Returns the attribute text converted to a string via the DisplayDescription
					// descriptor.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // end of MemberAttribute_DisplayDescription

		//
		// Name: Culture, type: altova_Culture, use: optional
		//
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public  MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get {
					// Schema type is Culture, but the value is read and written as a plain string
					// with no further conversion here.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				// Presence check through the owner, separate from the Value lookup path.
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // end of MemberAttribute_Culture

	} // end of class Description
} // end of namespace XmlV2Class::Container_Type
