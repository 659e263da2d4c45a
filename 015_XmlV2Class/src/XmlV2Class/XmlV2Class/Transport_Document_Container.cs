namespace XmlV2Class.Transport_Document_Container {
	using global::System;

	// XML Schema Documentation:
	// Type for Currency. <xs:element name="Currency"> <xs:complexType> <xs:attribute name="Name" type="xs:string"/> <xs:attribute name="ISOCodeCountry" type="xs:string"/> <xs:attribute name="ISOCode" type="xs:string"/> <xs:attribute default="false" name="Active" type="xs:boolean"/> </xs:complexType> </xs:element>
	/// <summary>
	/// Type for Currency.
	/// </summary>
	/// <remarks>
	/// <para>XSD schema documentation is as follows</para>
	/// <p>Element content: <code><xs:element name="Currency">
	///   <xs:complexType>
	///     <xs:attribute name="Name" type="xs:string"/>
	///     <xs:attribute name="ISOCodeCountry" type="xs:string"/>
	///     <xs:attribute name="ISOCode" type="xs:string"/>
	///     <xs:attribute default="false" name="Active" type="xs:boolean"/>
	///   </xs:complexType>
	/// </xs:element></code></p>
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("altova.xmlschemaclasses.CSharp.CodeGenerator","13.0.0.825")]
	public class Currency : global::Altova.Xml.TypeBase {
		/// <remarks>
		/// <para>XSD schema documentation is as follows</para>
		/// <p>Attribute XPath: "Name" <code><xs:attribute name="Name" type="xs:string"/></code></p>
		/// </remarks>
		public MemberAttribute_Name Name;

		/// <remarks>
		/// <para>XSD schema documentation is as follows</para>
		/// <p>Attribute XPath: "ISOCodeCountry" <code><xs:attribute name="ISOCodeCountry" type="xs:string"/></code></p>
		/// </remarks>
		public MemberAttribute_ISOCodeCountry ISOCodeCountry;

		/// <remarks>
		/// <para>XSD schema documentation is as follows</para>
		/// <p>Attribute XPath: "ISOCode" <code><xs:attribute name="ISOCode" type="xs:string"/></code></p>
		/// </remarks>
		public MemberAttribute_ISOCode ISOCode;

		/// <remarks>
		/// <para>XSD schema documentation is as follows</para>
		/// <p>Attribute XPath: "Active"<p>Default value: "false"</p> <code><xs:attribute default="false" name="Active" type="xs:boolean"/></code></p>
		/// </remarks>
		public MemberAttribute_Active Active;


		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_Currency]);
			}
		}


		public Currency(global::System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
			Name = new MemberAttribute_Name(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_Currency_altova_Name]);
			ISOCodeCountry = new MemberAttribute_ISOCodeCountry(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
			ISOCode = new MemberAttribute_ISOCode(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
			Active = new MemberAttribute_Active(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_Currency_altova_Active]);
		}

		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new global::System.Xml.XmlQualifiedName("Currency", ""));
		}
		internal class Enumerator : EnumeratorBase {
			public Enumerator(global::System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new Currency((global::System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Represents the Name attribute of the Currency type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("altova.xmlschemaclasses.CSharp.CodeGenerator","13.0.0.825")]
		public class MemberAttribute_Name {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <p>XPath: "Name"</p> <code><xs:attribute name="Name" type="xs:string"/></code>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>Checks if attribute Name exists.</summary>
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>Removes attribute Name if it exists.</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // MemberAttribute_Name

		/// <summary>
		/// Represents the ISOCodeCountry attribute of the Currency type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("altova.xmlschemaclasses.CSharp.CodeGenerator","13.0.0.825")]
		public class MemberAttribute_ISOCodeCountry {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <p>XPath: "ISOCodeCountry"</p> <code><xs:attribute name="ISOCodeCountry" type="xs:string"/></code>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>Checks if attribute ISOCodeCountry exists.</summary>
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>Removes attribute ISOCodeCountry if it exists.</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // MemberAttribute_ISOCodeCountry

		/// <summary>
		/// Represents the ISOCode attribute of the Currency type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("altova.xmlschemaclasses.CSharp.CodeGenerator","13.0.0.825")]
		public class MemberAttribute_ISOCode {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <p>XPath: "ISOCode"</p> <code><xs:attribute name="ISOCode" type="xs:string"/></code>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>Checks if attribute ISOCode exists.</summary>
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>Removes attribute ISOCode if it exists.</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // MemberAttribute_ISOCode

		/// <summary>
		/// Represents the Active attribute of the Currency type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("altova.xmlschemaclasses.CSharp.CodeGenerator","13.0.0.825")]
		public class MemberAttribute_Active {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <p>XPath: "Active"</p> <code><xs:attribute default="false" name="Active" type="xs:boolean"/></code>
			public bool Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>Checks if attribute Active exists.</summary>
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>Removes attribute Active if it exists.</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // MemberAttribute_Active

	} // Currency

	/// <summary>
	/// Type for Description.
	/// </summary>
	/// <remarks>
	/// <para>XSD schema documentation is as follows</para>
	/// <p>Element content: <code><xs:element name="Description">
	///   <xs:complexType>
	///     <xs:attribute name="DisplayDescription" type="xs:string"/>
	///     <xs:attribute default="en-US" name="Culture" type="xs:string"/>
	///   </xs:complexType>
	/// </xs:element></code></p>
	/// </remarks>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("altova.xmlschemaclasses.CSharp.CodeGenerator","13.0.0.825")]
	public class Description : global::Altova.Xml.TypeBase {
		/// <remarks>
		/// <para>XSD schema documentation is as follows</para>
		/// <p>Attribute XPath: "DisplayDescription" <code><xs:attribute name="DisplayDescription" type="xs:string"/></code></p>
		/// </remarks>
		public MemberAttribute_DisplayDescription DisplayDescription;

		/// <remarks>
		/// <para>XSD schema documentation is as follows</para>
		/// <p>Attribute XPath: "Culture"<p>Default value: "en-US"</p> <code><xs:attribute default="en-US" name="Culture" type="xs:string"/></code></p>
		/// </remarks>
		public MemberAttribute_Culture Culture;


		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_Description]);
			}
		}


		public Description(global::System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
			DisplayDescription = new MemberAttribute_DisplayDescription(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}

		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new global::System.Xml.XmlQualifiedName("Description", ""));
		}
		internal class Enumerator : EnumeratorBase {
			public Enumerator(global::System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					return new Description((global::System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Represents the DisplayDescription attribute of the Description type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("altova.xmlschemaclasses.CSharp.CodeGenerator","13.0.0.825")]
		public class MemberAttribute_DisplayDescription {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <p>XPath: "DisplayDescription"</p> <code><xs:attribute name="DisplayDescription" type="xs:string"/></code>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>Checks if attribute DisplayDescription exists.</summary>
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>Removes attribute DisplayDescription if it exists.</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // MemberAttribute_DisplayDescription

		/// <summary>
		/// Represents the Culture attribute of the Description type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("altova.xmlschemaclasses.CSharp.CodeGenerator","13.0.0.825")]
		public class MemberAttribute_Culture {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <p>XPath: "Culture"</p> <code><xs:attribute default="en-US" name="Culture" type="xs:string"/></code>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>Checks if attribute Culture exists.</summary>
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}

			/// <summary>Removes attribute Culture if it exists.</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		} // MemberAttribute_Culture

	} // Description

	/// <summary>
	/// Provides info for schema 'CostType'
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("altova.xmlschemaclasses.CSharp.CodeGenerator","13.0.0.825")]
	public class CostType : global::Altova.Xml.TypeBase {
		/// <summary>
		/// Defines the possible values for this type. This can be used whenever a list
		/// of all possible values is helpful; e.g. to build a drop-down menu of all possible
		/// selections.
		/// </summary>
		public enum EnumValues {
			ePER,
			eFLAT,
			Invalid = -1
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_CostType]);
			}
		}
		public CostType(global::System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	} // CostType
}
