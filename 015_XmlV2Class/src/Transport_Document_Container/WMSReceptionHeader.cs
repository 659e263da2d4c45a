namespace XmlV2Class.Transport_Document_Container
{
	using System;
	using System.Xml;
	using System.Collections;
	using System.Collections.Generic;
	using Altova.Types;
	using Altova.Xml;
	/// <summary>
	/// &lt;WMSReceptionHeader xmlns="http://altova.com/"> component
	/// </summary>
	public class WMSReceptionHeader : TypeBase
	{
		#region Attributes and Elements

		/// <summary>
		/// &lt;xs:attribute name="WMSReceptionNumber" type="xs:string">
		///   <xs:annotation>
		///     <xs:documentation>Internal WMS reception number.</xs:documentation>
		///   </xs:annotation>
		/// </summary>
		public MemberAttribute_WMSReceptionNumber	WMSReceptionNumber;
		public class MemberAttribute_WMSReceptionNumber
		{
			#region Constructor
			private TypeBase owner; private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_WMSReceptionNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			#endregion
			#region Methods
			/// <summary>
			/// Gets or sets the value. 
			/// <para></para>
			/// Note that if you pass an XmlNode to the setter, it will be automatically cloned before insertion
			/// </summary>
			public string Value
			{
				get { return (string) XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Returns true if the attribute exists
			/// </summary>
			public bool Exists() { return ( owner.GetAttribute(info) != null ); }
			/// <summary>
			/// Delete the attribute.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			#endregion
			#region Binder Member Information
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			#endregion
		}
		
		/// <summary>
		/// &lt;xs:attribute name="Date" type="xs:dateTime">
		///   <xs:annotation>
		///     <xs:documentation>The date of entry into the WMS.</xs:documentation>
		///   </xs:annotation>
		/// </summary>
		public MemberAttribute_Date	Date;
		public class MemberAttribute_Date
		{
			#region Constructor
			private TypeBase owner; private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Date(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			#endregion
			#region Methods
			/// <summary>
			/// Gets or sets the value. 
			/// <para></para>
			/// Note that if you pass an XmlNode to the setter, it will be automatically cloned before insertion
			/// </summary>
			public Altova.Types.DateTime Value
			{
				get { return (Altova.Types.DateTime) XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Returns true if the attribute exists
			/// </summary>
			public bool Exists() { return ( owner.GetAttribute(info) != null ); }
			/// <summary>
			/// Delete the attribute.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			#endregion
			#region Binder Member Information
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			#endregion
		}
		
		/// <summary>
		/// &lt;xs:attribute name="CustomsBroker" type="xs:string">
		///   <xs:annotation>
		///     <xs:documentation>The quality of the customs broker file.</xs:documentation>
		///   </xs:annotation>
		/// </summary>
		public MemberAttribute_CustomsBroker	CustomsBroker;
		public class MemberAttribute_CustomsBroker
		{
			#region Constructor
			private TypeBase owner; private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CustomsBroker(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			#endregion
			#region Methods
			/// <summary>
			/// Gets or sets the value. 
			/// <para></para>
			/// Note that if you pass an XmlNode to the setter, it will be automatically cloned before insertion
			/// </summary>
			public string Value
			{
				get { return (string) XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Returns true if the attribute exists
			/// </summary>
			public bool Exists() { return ( owner.GetAttribute(info) != null ); }
			/// <summary>
			/// Delete the attribute.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			#endregion
			#region Binder Member Information
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			#endregion
		}
		
		/// <summary>
		/// &lt;xs:attribute name="ImportExportNumber" type="xs:string">
		///   <xs:annotation>
		///     <xs:documentation>For customs import, it is the customs declaration number;
		/// For customs export, it is the parcel bloc declaration number.</xs:documentation>
		///   </xs:annotation>
		/// </summary>
		public MemberAttribute_ImportExportNumber	ImportExportNumber;
		public class MemberAttribute_ImportExportNumber
		{
			#region Constructor
			private TypeBase owner; private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ImportExportNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			#endregion
			#region Methods
			/// <summary>
			/// Gets or sets the value. 
			/// <para></para>
			/// Note that if you pass an XmlNode to the setter, it will be automatically cloned before insertion
			/// </summary>
			public string Value
			{
				get { return (string) XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Returns true if the attribute exists
			/// </summary>
			public bool Exists() { return ( owner.GetAttribute(info) != null ); }
			/// <summary>
			/// Delete the attribute.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			#endregion
			#region Binder Member Information
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			#endregion
		}
		
		/// <summary>
		/// &lt;xs:attribute name="PaymentDate" type="xs:dateTime">
		///   <xs:annotation>
		///     <xs:documentation>The date when the customs duty was paid.</xs:documentation>
		///   </xs:annotation>
		/// </summary>
		public MemberAttribute_PaymentDate	PaymentDate;
		public class MemberAttribute_PaymentDate
		{
			#region Constructor
			private TypeBase owner; private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_PaymentDate(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			#endregion
			#region Methods
			/// <summary>
			/// Gets or sets the value. 
			/// <para></para>
			/// Note that if you pass an XmlNode to the setter, it will be automatically cloned before insertion
			/// </summary>
			public Altova.Types.DateTime Value
			{
				get { return (Altova.Types.DateTime) XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Returns true if the attribute exists
			/// </summary>
			public bool Exists() { return ( owner.GetAttribute(info) != null ); }
			/// <summary>
			/// Delete the attribute.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			#endregion
			#region Binder Member Information
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			#endregion
		}
		
		/// <summary>
		/// &lt;xs:attribute name="Comments" type="xs:string">
		///   <xs:annotation>
		///     <xs:documentation>The comment of the shipper.</xs:documentation>
		///   </xs:annotation>
		/// </summary>
		public MemberAttribute_Comments	Comments;
		public class MemberAttribute_Comments
		{
			#region Constructor
			private TypeBase owner; private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Comments(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			#endregion
			#region Methods
			/// <summary>
			/// Gets or sets the value. 
			/// <para></para>
			/// Note that if you pass an XmlNode to the setter, it will be automatically cloned before insertion
			/// </summary>
			public string Value
			{
				get { return (string) XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Returns true if the attribute exists
			/// </summary>
			public bool Exists() { return ( owner.GetAttribute(info) != null ); }
			/// <summary>
			/// Delete the attribute.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			#endregion
			#region Binder Member Information
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			#endregion
		}
		
		/// <summary>
		/// &lt;xs:element name="Company" type="Entity">
		///   <xs:annotation>
		///     <xs:documentation>The brokerage firm receiving the request.</xs:documentation>
		///   </xs:annotation>
		/// </summary>
		public MemberElement_Company	Company;
		public class MemberElement_Company : System.Collections.IEnumerable
		{
			#region Constructor
			private TypeBase owner; private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Company(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			#endregion
			#region Methods
			/// <summary>
			/// Returns the element with the specified 0-based index. 
			/// Use the Count property to find the total number of elements.
			/// </summary>
			public Entity this[ int i ]
			{
				get { return this.At(i); }
			}
			/// <summary>
			/// Returns the element with the specified 0-based index. 
			/// Use the Count property to find the total number of elements.
			/// </summary>
			public Entity At(int index)
			{
				return new Entity(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns the first child element. If no element is found, an
			/// empty element is returned. An empty element allows you to read/set
			/// properties, but setting any properties on an empty element 
			/// will produce no effect in the output XML. 
			/// </summary>
			public Entity First
			{
				get { return new Entity(owner.GetElementFirst(info)); }
			}
			/// <summary>
			/// Returns the last child element. If no element is found, an
			/// empty element is returned. An empty element allows you to read/set
			/// properties, but setting any properties on an empty element
			/// will produce no effect in the output XML. 
			/// </summary>
			public Entity Last
			{
				get { return new Entity(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Creates a new child element and inserts it after the last child element.
			/// </summary>
			public Entity Append()
			{
				return new Entity(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns true if the is at least one child element with this name.
			/// </summary>
			public bool Exists
			{
				get { return (Count > 0); }
			}
			/// <summary>
			/// Returns the total number of child elements.
			/// </summary>
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			/// <summary>
			/// Removes all elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Removes the element at the specified 0-based index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Provides a (forward-only) enumerator which returns all child elements
			/// in document order. 
			/// 
			/// Enumerating over all elements with this enumerator is more efficient 
			/// than using the element type's At() method to access elements at
			/// successively increasing index position. 
			/// 
			/// Note that you can also use the enumerator to remove the most recently 
			/// returned element from the document.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Entity.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			#region Binder Member Information
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
			#endregion
		}
		
		/// <summary>
		/// &lt;xs:element name="ReceptionLocation" type="CompanyLocation">
		///   <xs:annotation>
		///     <xs:documentation>The brokerage firm location receiving the request.</xs:documentation>
		///   </xs:annotation>
		/// </summary>
		public MemberElement_ReceptionLocation	ReceptionLocation;
		public class MemberElement_ReceptionLocation : System.Collections.IEnumerable
		{
			#region Constructor
			private TypeBase owner; private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ReceptionLocation(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			#endregion
			#region Methods
			/// <summary>
			/// Returns the element with the specified 0-based index. 
			/// Use the Count property to find the total number of elements.
			/// </summary>
			public CompanyLocation this[ int i ]
			{
				get { return this.At(i); }
			}
			/// <summary>
			/// Returns the element with the specified 0-based index. 
			/// Use the Count property to find the total number of elements.
			/// </summary>
			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns the first child element. If no element is found, an
			/// empty element is returned. An empty element allows you to read/set
			/// properties, but setting any properties on an empty element 
			/// will produce no effect in the output XML. 
			/// </summary>
			public CompanyLocation First
			{
				get { return new CompanyLocation(owner.GetElementFirst(info)); }
			}
			/// <summary>
			/// Returns the last child element. If no element is found, an
			/// empty element is returned. An empty element allows you to read/set
			/// properties, but setting any properties on an empty element
			/// will produce no effect in the output XML. 
			/// </summary>
			public CompanyLocation Last
			{
				get { return new CompanyLocation(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Creates a new child element and inserts it after the last child element.
			/// </summary>
			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns true if the is at least one child element with this name.
			/// </summary>
			public bool Exists
			{
				get { return (Count > 0); }
			}
			/// <summary>
			/// Returns the total number of child elements.
			/// </summary>
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			/// <summary>
			/// Removes all elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Removes the element at the specified 0-based index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Provides a (forward-only) enumerator which returns all child elements
			/// in document order. 
			/// 
			/// Enumerating over all elements with this enumerator is more efficient 
			/// than using the element type's At() method to access elements at
			/// successively increasing index position. 
			/// 
			/// Note that you can also use the enumerator to remove the most recently 
			/// returned element from the document.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new CompanyLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			#region Binder Member Information
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
			#endregion
		}
		
		/// <summary>
		/// &lt;xs:element name="Items" minOccurs="1" maxOccurs="unbounded">
		///   <xs:annotation>
		///     <xs:documentation>An items list</xs:documentation>
		///   </xs:annotation>
		/// </summary>
		public MemberElement_Items	Items;
		public class MemberElement_Items : System.Collections.IEnumerable
		{
			#region Constructor
			private TypeBase owner; private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Items(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			#endregion
			#region Methods
			/// <summary>
			/// Returns the element with the specified 0-based index. 
			/// Use the Count property to find the total number of elements.
			/// </summary>
			public ItemsType3 this[ int i ]
			{
				get { return this.At(i); }
			}
			/// <summary>
			/// Returns the element with the specified 0-based index. 
			/// Use the Count property to find the total number of elements.
			/// </summary>
			public ItemsType3 At(int index)
			{
				return new ItemsType3(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns the first child element. If no element is found, an
			/// empty element is returned. An empty element allows you to read/set
			/// properties, but setting any properties on an empty element 
			/// will produce no effect in the output XML. 
			/// </summary>
			public ItemsType3 First
			{
				get { return new ItemsType3(owner.GetElementFirst(info)); }
			}
			/// <summary>
			/// Returns the last child element. If no element is found, an
			/// empty element is returned. An empty element allows you to read/set
			/// properties, but setting any properties on an empty element
			/// will produce no effect in the output XML. 
			/// </summary>
			public ItemsType3 Last
			{
				get { return new ItemsType3(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Creates a new child element and inserts it after the last child element.
			/// </summary>
			public ItemsType3 Append()
			{
				return new ItemsType3(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns true if the is at least one child element with this name.
			/// </summary>
			public bool Exists
			{
				get { return (Count > 0); }
			}
			/// <summary>
			/// Returns the total number of child elements.
			/// </summary>
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			/// <summary>
			/// Removes all elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Removes the element at the specified 0-based index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Provides a (forward-only) enumerator which returns all child elements
			/// in document order. 
			/// 
			/// Enumerating over all elements with this enumerator is more efficient 
			/// than using the element type's At() method to access elements at
			/// successively increasing index position. 
			/// 
			/// Note that you can also use the enumerator to remove the most recently 
			/// returned element from the document.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new ItemsType3.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			#region Binder Member Information
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
			#endregion
		}
		
		/// <summary>
		/// &lt;xs:element name="File" type="AttachedDocument">
		///   <xs:annotation>
		///     <xs:documentation>An attached document.</xs:documentation>
		///   </xs:annotation>
		/// </summary>
		public MemberElement_File	File;
		public class MemberElement_File : System.Collections.IEnumerable
		{
			#region Constructor
			private TypeBase owner; private Altova.TypeInfo.MemberInfo info;
			public MemberElement_File(TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			#endregion
			#region Methods
			/// <summary>
			/// Returns the element with the specified 0-based index. 
			/// Use the Count property to find the total number of elements.
			/// </summary>
			public AttachedDocument this[ int i ]
			{
				get { return this.At(i); }
			}
			/// <summary>
			/// Returns the element with the specified 0-based index. 
			/// Use the Count property to find the total number of elements.
			/// </summary>
			public AttachedDocument At(int index)
			{
				return new AttachedDocument(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns the first child element. If no element is found, an
			/// empty element is returned. An empty element allows you to read/set
			/// properties, but setting any properties on an empty element 
			/// will produce no effect in the output XML. 
			/// </summary>
			public AttachedDocument First
			{
				get { return new AttachedDocument(owner.GetElementFirst(info)); }
			}
			/// <summary>
			/// Returns the last child element. If no element is found, an
			/// empty element is returned. An empty element allows you to read/set
			/// properties, but setting any properties on an empty element
			/// will produce no effect in the output XML. 
			/// </summary>
			public AttachedDocument Last
			{
				get { return new AttachedDocument(owner.GetElementLast(info)); }
			}
			/// <summary>
			/// Creates a new child element and inserts it after the last child element.
			/// </summary>
			public AttachedDocument Append()
			{
				return new AttachedDocument(owner.CreateElement(info));
			}
			/// <summary>
			/// Returns true if the is at least one child element with this name.
			/// </summary>
			public bool Exists
			{
				get { return (Count > 0); }
			}
			/// <summary>
			/// Returns the total number of child elements.
			/// </summary>
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			/// <summary>
			/// Removes all elements.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			/// <summary>
			/// Removes the element at the specified 0-based index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Provides a (forward-only) enumerator which returns all child elements
			/// in document order. 
			/// 
			/// Enumerating over all elements with this enumerator is more efficient 
			/// than using the element type's At() method to access elements at
			/// successively increasing index position. 
			/// 
			/// Note that you can also use the enumerator to remove the most recently 
			/// returned element from the document.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new AttachedDocument.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			#region Binder Member Information
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
			#endregion
		}
		
		#endregion	// Attributes and Elements

		#region Constructors
		public WMSReceptionHeader(XmlNode init) : base(init) { instantiateMembers(); }
		#endregion
		#region Init
		private void instantiateMembers()
		{
			
			WMSReceptionNumber = new MemberAttribute_WMSReceptionNumber(this, Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_WMSReceptionNumber ]);
			Date = new MemberAttribute_Date(this, Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Date ]);
			CustomsBroker = new MemberAttribute_CustomsBroker(this, Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_CustomsBroker ]);
			ImportExportNumber = new MemberAttribute_ImportExportNumber(this, Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_ImportExportNumber ]);
			PaymentDate = new MemberAttribute_PaymentDate(this, Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_PaymentDate ]);
			Comments = new MemberAttribute_Comments(this, Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Comments ]);
			Company = new MemberElement_Company(this, Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Company ]);
			ReceptionLocation = new MemberElement_ReceptionLocation(this, Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_ReceptionLocation ]);
			Items = new MemberElement_Items(this, Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_Items ]);
			File = new MemberElement_File(this, Transport_Document_Container_TypeInfo.binder.Members[ Transport_Document_Container_TypeInfo._altova_mi_altova_WMSReceptionHeader_altova_File ]);
		}
		#endregion	// Init

		#region Document class factories
		#endregion // Document class factories

		#region Static Information
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[ Transport_Document_Container_TypeInfo._altova_ti_altova_WMSReceptionHeader ]); }
		}
		#endregion // Static Information

		#region Change global XML namespace
		/// <summary>
		/// Sets the xsi:type attribute of this element to WMSReceptionHeader.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(
				this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("WMSReceptionHeader",""));
		}
		#endregion

		#region Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base( inner ) { ; }
			/// <summary>
			/// Returns the current element as a WMSReceptionHeader.
			/// </summary>
			public override object Current
			{
				get { return new WMSReceptionHeader((XmlNode)InnerCurrent); }
			}
		}
		#endregion
	}
}
