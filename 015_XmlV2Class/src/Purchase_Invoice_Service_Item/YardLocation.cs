/*
 * Wraps one XML element as a yard location whose three attributes and three repeatable child
 * elements are read and written directly on the underlying node. The constructor passes the node
 * to the base type and then builds one accessor object per member. Each accessor holds the owning
 * wrapper and that member's metadata, taken by index from a shared binder table. Attribute
 * accessors convert values on every get and write on every set, with nothing cached. Element
 * accessors count, index, append and remove matching children, wrapping each returned node in a
 * fresh object; ParentYardLocation nests this same type, so parent chains can go as deep as the
 * document does.
 */
namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	using System;
	using Altova.Types;
	using Altova.Xml;
	using Altova.XmlSchema;

	public class YardLocation : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The six accessor fields are assigned only in instantiateMembers, so they are null until
		/// the constructor has run; each accessor keeps a reference to this wrapper, and all of its
		/// reads and writes go through owner.Node.
		/// </summary>
		public YardLocation.MemberAttribute_Code Code;
		public YardLocation.MemberAttribute_CanReceive CanReceive;
		public YardLocation.MemberAttribute_ERPCode ERPCode;
		public YardLocation.MemberElement_Location2 Location2;
		public YardLocation.MemberElement_Description2 Description2;
		public YardLocation.MemberElement_ParentYardLocation ParentYardLocation;

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// A new ComplexType is built on every read, so two reads never return the same object;
			// the index constant picks this type's entry from the binder's type table.
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_YardLocation]); }
		}

		/// <summary>
		/// The base constructor must receive the node before instantiateMembers runs, because every
		/// accessor reaches the XML only through owner.Node.
		/// </summary>
		public YardLocation(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each binder member index names one attribute or element of this type; pairing an
			// accessor with the wrong index would make it read and write a different member.
			Code = new YardLocation.MemberAttribute_Code(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardLocation_altova_Code]);
			this.CanReceive = new YardLocation.MemberAttribute_CanReceive(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardLocation_altova_CanReceive]);
			this.ERPCode = new YardLocation.MemberAttribute_ERPCode(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardLocation_altova_ERPCode]);
			this.Location2 = new YardLocation.MemberElement_Location2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardLocation_altova_Location2]);
			this.Description2 = new YardLocation.MemberElement_Description2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardLocation_altova_Description2]);
			this.ParentYardLocation = new YardLocation.MemberElement_ParentYardLocation(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardLocation_altova_ParentYardLocation]);
		}

		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to the unqualified name
			// YardLocation, so a schema-aware reader treats the element as this type whatever its
			// declared element type.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type" ,  "http://www.w3.org/2001/XMLSchema-instance" , new System.Xml.XmlQualifiedName( "YardLocation" , "" )) ;
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Current builds a new YardLocation on each read, so iterating twice gives distinct
			/// wrappers over the same nodes; the cast throws InvalidCastException if the inner
			/// sequence yields something that is not an XmlNode.
			/// </summary>
			public override object Current { get { return new YardLocation((System.Xml.XmlNode) this.InnerCurrent); } }
		}

		// Attribute Code
		public class MemberAttribute_Code
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
			    this.owner = owner;
			    this.info = info;
			}

			public string Value
			{
			    // The attribute is looked up again on every get, so edits made directly to the
			    // node show up at once.
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			    set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
		 	public bool Exists()
			{
				// Presence is tested separately from Value; check it first when a missing
				// attribute must be told apart from whatever the converted value turns out to be.
				return this.owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		
		}

		// Attribute CanReceive
		public class MemberAttribute_CanReceive
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CanReceive(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
			    this.owner = owner;
			    this.info = info;
			}

			public bool Value
			{
			    // The text is turned into a bool by CastToBool with the same member info, so the
			    // accepted spellings are decided there, not here.
			    get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			    set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
		 	public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		
		}

		// Attribute ERPCode
		public class MemberAttribute_ERPCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ERPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
			    this.owner = owner;
			    this.info = info;
			}

			public string Value
			{
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			    set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
		 	public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		
		}

		// Element Location2
		public class MemberElement_Location2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Location2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
			    this.owner = owner;
			    this.info = info;
			}

			/// <summary>
			/// The indexer only forwards to At, so its range rules are those of GetElementAt.
			/// </summary>
			public CompanyLocation this[int i]
			{
			    get { return At(i); }
			}

			public CompanyLocation At(int index)
			{
			    // Each call wraps the child node in a new object; changes made through any wrapper
			    // land in the one shared node.
			    return new CompanyLocation(owner.GetElementAt(info, index));
			}

			public CompanyLocation First
			{
			    get { return new CompanyLocation(owner.GetElementFirst(info)); }
			}

			public CompanyLocation Last
			{
			    get { return new CompanyLocation(owner.GetElementLast(info)); }
			}

			public CompanyLocation Append()
			{
				// Count queries the node each time, so a Count read after Append already includes
				// the new child.
				return new CompanyLocation(owner.CreateElement(info));
			}

			public bool Exists
			{
				// Exists is derived from Count, so it costs a full count of matching children: 0
				// gives false, 1 or more gives true.
				get { return Count > 0; }
			}

			public int Count
			{
				get { return owner.CountElement(info); }
			}

			/// <summary>
			/// Remove passes no index, so which matching children go is decided by RemoveElement;
			/// use RemoveAt to drop a single position.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

		  	public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// GetElements is called when the enumerator is requested, and the
				// CompanyLocation.Enumerator wraps each node only as Current is read.
				return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
			    get { return new Altova.Xml.Meta.Element(info); }
			}
		}


		// Element Description2
		public class MemberElement_Description2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
			    this.owner = owner;
			    this.info = info;
			}

			public XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType this[int i]
			{
			    get { return At(i); }
			}

			public XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType At(int index)
			{
			    // Entries are wrapped in the schema string type rather than System.String, so
			    // their text is read and written through that wrapper.
			    return new XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType First
			{
			    get { return new XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType(owner.GetElementFirst(info)); }
			}

			public XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType Last
			{
			    get { return new XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType(owner.GetElementLast(info)); }
			}

			public XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType Append()
			{
				return new XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get { return Count > 0; }
			}

			public int Count
			{
				get { return owner.CountElement(info); }
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

		  	public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Uses the schema string type's own enumerator, so each item is the wrapper type,
				// not a plain string.
				return new XmlV2Class.Purchase_Invoice_Service_Item.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
			    get { return new Altova.Xml.Meta.Element(info); }
			}
		}


		// Element ParentYardLocation
		public class MemberElement_ParentYardLocation : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_ParentYardLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
			    this.owner = owner;
			    this.info = info;
			}

			public YardLocation this[int i]
			{
			    get { return At(i); }
			}

			public YardLocation At(int index)
			{
			    // Every YardLocation built here runs its own constructor and creates six
			    // accessors, so walking a long parent chain creates that many objects for each
			    // level.
			    return new YardLocation(owner.GetElementAt(info, index));
			}

			public YardLocation First
			{
			    get { return new YardLocation(owner.GetElementFirst(info)); }
			}

			public YardLocation Last
			{
			    get { return new YardLocation(owner.GetElementLast(info)); }
			}

			public YardLocation Append()
			{
				return new YardLocation(owner.CreateElement(info));
			}

			public bool Exists
			{
				get { return Count > 0; }
			}

			public int Count
			{
				get { return owner.CountElement(info); }
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

		  	public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Reuses the enumerator nested in YardLocation, giving each parent node a fresh
				// wrapper as it is reached.
				return new YardLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
			    // A new Element metadata object is built on every read, as with the attribute
			    // accessors' Info.
			    get { return new Altova.Xml.Meta.Element(info); }
			}
		}

	}
}
