using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Collections.Generic;
namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	public class Currency : Altova.Xml.TypeBase
	{
		#region Attributes

		/// <summary>
		/// Represents the property corresponding to the &lt;xsd:attribute&gt; with name 'Name'. 
		/// To set test existence, use the X:Exists() method; to remove use the X:Remove() method.
		/// </summary>
		public Currency.MemberAttribute_Name Name;
		/// <summary>
		/// Represents the property corresponding to the &lt;xsd:attribute&gt; with name 'ISOCodeCountry'. 
		/// To set test existence, use the X:Exists() method; to remove use the X:Remove() method.
		/// </summary>
		public Currency.MemberAttribute_ISOCodeCountry ISOCodeCountry;
		/// <summary>
		/// Represents the property corresponding to the &lt;xsd:attribute&gt; with name 'ISOCode'. 
		/// To set test existence, use the X:Exists() method; to remove use the X:Remove() method.
		/// </summary>
		public Currency.MemberAttribute_ISOCode ISOCode;
		/// <summary>
		/// Represents the property corresponding to the &lt;xsd:attribute&gt; with name 'Active'. 
		/// To set test existence, use the X:Exists() method; to remove use the X:Remove() method.
		/// </summary>
		public Currency.MemberAttribute_Active Active;
		/// <summary>
		/// For internal use only. Do not call this method explicitly.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_Currency]);
			}
		}

		#endregion
	    
		#region Constructors
		
		/// <summary>
		/// Creates a new Altova.Xml.TypeName object.
		/// Do not call this method explicitly. Use static methods « GetRootAs » or « LoadFrom » instead to create new root elements. To create elements as children of other elements, use the appropriate CreateMember methods.
		/// </summary>
		/// <param name="init">Initializer. For internal use only.</param>
		public Currency(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		    
		#endregion
        
        private void instantiateMembers()
        {
            Name = new Currency.MemberAttribute_Name(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Currency_altova_Name]);
            ISOCodeCountry = new Currency.MemberAttribute_ISOCodeCountry(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
            ISOCode = new Currency.MemberAttribute_ISOCode(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
            Active = new Currency.MemberAttribute_Active(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Currency_altova_Active]);
        }
		
		#region Methods
		
		/// <summary>
		/// Sets the attribute xsi:type to a derived type.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Currency"));
		}
		#endregion
		
		#region Enumerator
		
		/// <summary>
		/// Represents a strongly typed enumerator for Altova.Xml.Element.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase {
			/// <summary>
			/// For internal use only.
			/// </summary>
			/// <param name="inner">For internal use only.</param>
			public Enumerator(IEnumerator inner) 
				: base(inner)
			{
			}
				
			/// <summary>
			/// Gets the Altova.Xml.Element to which the enumerator is currently positioned.
			/// </summary>
			public override object Current { get { return new Currency((XmlNode)InnerCurrent); } }
		}
		#endregion
		
		#region MemberAttribute_Name
		
		/// <summary>
		/// Provides access to the &lt;xsd:attribute&gt; with name &lt;tt&gt;Name&lt;/tt&gt;.
		/// </summary>
		public class MemberAttribute_Name {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// For internal use.
			/// </summary>
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Gets and sets the Value member of the attribute.</summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>Tests whether an attribute exists or not.</summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			/// <summary>
			/// Removes attribute from tree.
			/// To check for the existence of an attribute, use X:Exists() method.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// For internal use.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
		#endregion
		
		#region MemberAttribute_ISOCodeCountry
		
		/// <summary>
		/// Provides access to the &lt;xsd:attribute&gt; with name &lt;tt&gt;ISOCodeCountry&lt;/tt&gt;.
		/// </summary>
		public class MemberAttribute_ISOCodeCountry {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// For internal use.
			/// </summary>
			public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Gets and sets the Value member of the attribute.</summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>Tests whether an attribute exists or not.</summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			/// <summary>
			/// Removes attribute from tree.
			/// To check for the existence of an attribute, use X:Exists() method.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// For internal use.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
		#endregion
		
		#region MemberAttribute_ISOCode
		
		/// <summary>
		/// Provides access to the &lt;xsd:attribute&gt; with name &lt;tt&gt;ISOCode&lt;/tt&gt;.
		/// </summary>
		public class MemberAttribute_ISOCode {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// For internal use.
			/// </summary>
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Gets and sets the Value member of the attribute.</summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>Tests whether an attribute exists or not.</summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			/// <summary>
			/// Removes attribute from tree.
			/// To check for the existence of an attribute, use X:Exists() method.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// For internal use.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
		#endregion
		
		#region MemberAttribute_Active
		
		/// <summary>
		/// Provides access to the &lt;xsd:attribute&gt; with name &lt;tt&gt;Active&lt;/tt&gt;.
		/// </summary>
		public class MemberAttribute_Active {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// For internal use.
			/// </summary>
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Gets and sets the Value member of the attribute.</summary>
			public bool Value {
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>Tests whether an attribute exists or not.</summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			/// <summary>
			/// Removes attribute from tree.
			/// To check for the existence of an attribute, use X:Exists() method.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// For internal use.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
		#endregion


	}
	public class Description : Altova.Xml.TypeBase
	{
		#region Attributes

		/// <summary>
		/// Represents the property corresponding to the &lt;xsd:attribute&gt; with name 'DisplayDescription'. 
		/// To set test existence, use the X:Exists() method; to remove use the X:Remove() method.
		/// </summary>
		public Description.MemberAttribute_DisplayDescription DisplayDescription;
		/// <summary>
		/// Represents the property corresponding to the &lt;xsd:attribute&gt; with name 'Culture'. 
		/// To set test existence, use the X:Exists() method; to remove use the X:Remove() method.
		/// </summary>
		public Description.MemberAttribute_Culture Culture;
		/// <summary>
		/// For internal use only. Do not call this method explicitly.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_Description]);
			}
		}

		#endregion
	    
		#region Constructors
		
		/// <summary>
		/// Creates a new Altova.Xml.TypeName object.
		/// Do not call this method explicitly. Use static methods « GetRootAs » or « LoadFrom » instead to create new root elements. To create elements as children of other elements, use the appropriate CreateMember methods.
		/// </summary>
		/// <param name="init">Initializer. For internal use only.</param>
		public Description(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		    
		#endregion
        
        private void instantiateMembers()
        {
            DisplayDescription = new Description.MemberAttribute_DisplayDescription(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
            Culture = new Description.MemberAttribute_Culture(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Description_altova_Culture]);
        }
		
		#region Methods
		
		/// <summary>
		/// Sets the attribute xsi:type to a derived type.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Description"));
		}
		#endregion
		
		#region Enumerator
		
		/// <summary>
		/// Represents a strongly typed enumerator for Altova.Xml.Element.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase {
			/// <summary>
			/// For internal use only.
			/// </summary>
			/// <param name="inner">For internal use only.</param>
			public Enumerator(IEnumerator inner) 
				: base(inner)
			{
			}
				
			/// <summary>
			/// Gets the Altova.Xml.Element to which the enumerator is currently positioned.
			/// </summary>
			public override object Current { get { return new Description((XmlNode)InnerCurrent); } }
		}
		#endregion
		
		#region MemberAttribute_DisplayDescription
		
		/// <summary>
		/// Provides access to the &lt;xsd:attribute&gt; with name &lt;tt&gt;DisplayDescription&lt;/tt&gt;.
		/// </summary>
		public class MemberAttribute_DisplayDescription {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// For internal use.
			/// </summary>
			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Gets and sets the Value member of the attribute.</summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>Tests whether an attribute exists or not.</summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			/// <summary>
			/// Removes attribute from tree.
			/// To check for the existence of an attribute, use X:Exists() method.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// For internal use.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
		#endregion
		
		#region MemberAttribute_Culture
		
		/// <summary>
		/// Provides access to the &lt;xsd:attribute&gt; with name &lt;tt&gt;Culture&lt;/tt&gt;.
		/// </summary>
		public class MemberAttribute_Culture {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			/// <summary>
			/// For internal use.
			/// </summary>
			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Gets and sets the Value member of the attribute.</summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>Tests whether an attribute exists or not.</summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			/// <summary>
			/// Removes attribute from tree.
			/// To check for the existence of an attribute, use X:Exists() method.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }

			/// <summary>
			/// For internal use.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
		#endregion


	}
}
