using System;
using System.Collections;
using System.ComponentModel;
using Altova.Xml;
using Altova.Xml.XPath;
using Altova.Xsd;
using Altova.Types;
using Altova;
using _root = XmlV2Class.WMS_Reception;
using _this = XmlV2Class.WMS_Reception.PackageType;

namespace XmlV2Class.WMS_Reception
{
	/// <summary>
	/// Provides direct access to an XML element corresponding to the global element declaration &quot; PackageType&quot;.
	///    &lt;xs:complexType name=&quot; PackageType&quot;&gt;
	///        &lt;xs:attribute name=&quot; Code&quot; type=&quot; CodeType&quot;/&gt;
	///        &lt;xs:attribute name=&quot; Active&quot; type=&quot; xs:boolean&quot;/&gt;
	///        &lt;xs:element name=&quot; Name&quot; type=&quot; Description&quot; minOccurs=&quot;1&quot; maxOccurs=&quot;unbounded&quot;&gt;
	///            &lt;xs:unique name=&quot; NameLanguage&quot;&gt;
	///                &lt;xs:selector xpath=&quot; WMS_Reception:Entry&quot;/&gt;
	///                &lt;xs:field xpath=&quot; @Language&quot;/&gt;
	///            &lt;/xs:unique&gt;
	///        &lt;/xs:element&gt;
	///    &lt;/xs:complexType&gt;
	/// </summary>
	public class PackageType :  Altova.Xml.TypeBase
	{
		public  static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_PackageType]); }
		}
		
		#region Constructors

		public PackageType( System.Xml.XmlNode init)
			: base( init)
		{
			instantiateMembers();
		}
		
		#endregion // Constructors
	
		#region Field and property accessors for xsd:attribute children
		/// <summary>
		/// Provides access to the xsd:attribute child with name "Code".
		///    &lt;xs:attribute name=&quot; Code&quot; type=&quot; CodeType&quot;/&gt;.
		/// </summary>
		public MemberAttribute_Code Code;
		
		/// <summary>
		/// Class for accessing and manipulating the xsd:attribute child with name "Code".
		///    &lt;xs:attribute name=&quot; Code&quot; type=&quot; CodeType&quot;/&gt;.
		/// </summary>
		public class MemberAttribute_Code
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Code( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Retrieves the value of the "Code" attribute.
			/// </summary>
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString( 
						XmlTreeOperations.FindAttribute( owner.Node, info),
						info);
				}
				set
				{
					XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// <summary>
			/// Provides access to the meta-information of this attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info);
				}
			}
			
			/// <summary>
			/// Returns whether the "Code" attribute exists.
			/// </summary>
			public bool Exists() {
				return owner.GetAttribute( info) != null;
			}
			
			/// <summary>
			/// Removes the "Code" attribute if it exists.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute( info);
			}
		} // MemberAttribute_Code
		/// <summary>
		/// Provides access to the xsd:attribute child with name "Active".
		///    &lt;xs:attribute name=&quot; Active&quot; type=&quot; xs:boolean&quot;/&gt;.
		/// </summary>
		public MemberAttribute_Active Active;
		
		/// <summary>
		/// Class for accessing and manipulating the xsd:attribute child with name "Active".
		///    &lt;xs:attribute name=&quot; Active&quot; type=&quot; xs:boolean&quot;/&gt;.
		/// </summary>
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Active( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Retrieves the value of the "Active" attribute.
			/// </summary>
			public bool Value
			{
				get
				{
					return XmlTreeOperations.CastToBool( 
						XmlTreeOperations.FindAttribute( owner.Node, info),
						info);
				}
				set
				{
					XmlTreeOperations.SetValue( owner.Node, info, value);
				}
			}
			
			/// <summary>
			/// Provides access to the meta-information of this attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute( info);
				}
			}
			
			/// <summary>
			/// Returns whether the "Active" attribute exists.
			/// </summary>
			public bool Exists() {
				return owner.GetAttribute( info) != null;
			}
			
			/// <summary>
			/// Removes the "Active" attribute if it exists.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute( info);
			}
		} // MemberAttribute_Active
		#endregion // Field and property accessors for xsd:attribute children

		#region Field and property accessors for xsd:element children
		/// <summary>
		/// Provides access to the xsd:element child with name "Name".
		///    &lt;xs:element name=&quot; Name&quot; type=&quot; Description&quot; minOccurs=&quot;1&quot; maxOccurs=&quot;unbounded&quot;&gt;
		///        &lt;xs:unique name=&quot; NameLanguage&quot;&gt;
		///            &lt;xs:selector xpath=&quot; WMS_Reception:Entry&quot;/&gt;
		///            &lt;xs:field xpath=&quot; @Language&quot;/&gt;
		///        &lt;/xs:unique&gt;
		///    &lt;/xs:element&gt;.
		/// Sequence iteration class for accessing elements with this name.
		/// </summary>
		public MemberElement_Name Name;
		
		/// <summary>
		/// Class for accessing and manipulating the xsd:element child with name "Name".
		///    &lt;xs:element name=&quot; Name&quot; type=&quot; Description&quot; minOccurs=&quot;1&quot; maxOccurs=&quot;unbounded&quot;&gt;
		///        &lt;xs:unique name=&quot; NameLanguage&quot;&gt;
		///            &lt;xs:selector xpath=&quot; WMS_Reception:Entry&quot;/&gt;
		///            &lt;xs:field xpath=&quot; @Language&quot;/&gt;
		///        &lt;/xs:unique&gt;
		///    &lt;/xs:element&gt;.
		/// Sequence iteration class for accessing elements with this name.
		/// </summary>
		public class MemberElement_Name : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Name( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// Provides access to the element at the given index.
			/// </summary>
			public Description this[int i] { get { return At( i); } }
			
			/// <summary>
			/// Provides access to the element at the given index.
			/// </summary>
			public Description At( int index)
			{
				return new Description( owner.GetElementAt( info, index));
			}
			
			/// <summary>
			/// Provides access to the first element.
			/// </summary>
			public Description First
			{
				get
				{
					return new Description( owner.GetElementFirst( info));
				}
			}
			
			/// <summary>
			/// Provides access to the last element.
			/// </summary>
			public Description Last
			{
				get
				{
					return new Description( owner.GetElementLast( info));
				}
			}
			
			/// <summary>
			/// Creates an insertion proxy for appending a new element of the corresponding element declaration to the underlying element sequence.
			/// </summary>
			public Description Append()
			{
				return new Description( owner.CreateElement( info));
			}
			
			/// <summary>
			/// Return whether the underlying element sequence is not empty.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>
			/// Returns the number of elements in the underlying element sequence.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement( info);
				}
			}
			
			/// <summary>
			/// Removes all elements in the underlying element sequence.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement( info);
			}
			
			/// <summary>
			/// Removes the element at the given index from the underlying element sequence.
			/// </summary>
			public void RemoveAt( int index)
			{
				owner.RemoveElementAt( info, index);
			}
			
			/// <summary>
			/// For internal use.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() 
			{
				return new Description.Enumerator( XmlTreeOperations.GetElements( owner.Node, info).GetEnumerator());
			}
			
			/// <summary>
			/// Provides access to the meta-information of this element.
			/// </summary>
			public Altova.Xml.Meta.Element Info 
			{
				get
				{
					return new Altova.Xml.Meta.Element( info);
				}
			}
		} // MemberElement_Name
		#endregion // Field and property accessors for xsd:element children

		private void instantiateMembers()
		{
			Code = new MemberAttribute_Code( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
			Active = new MemberAttribute_Active( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
			Name = new MemberElement_Name( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner) : base( inner) {}
			public override object Current
			{
				get
				{
					return new _this( (System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "PackageType", ""));
		}
	}
}
