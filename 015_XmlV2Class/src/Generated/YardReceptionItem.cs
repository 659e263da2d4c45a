/*
 * Wraps one XML node of the YardReceptionItem complex type and exposes its four attributes and
 * three repeatable child elements as typed member fields. After TypeBase stores the node, the
 * constructor creates each wrapper with this object as owner and a MemberInfo taken from the
 * shared Purchase_Invoice_TypeInfo.binder table. The attribute wrappers read by finding the
 * attribute on the owner's node and converting it to string, DateTime or bool, and they write back
 * through XmlTreeOperations.SetValue. The element wrappers turn the owner's child nodes into
 * TransportDocumentContainerReference, YardLocation or User objects for indexed access, appending,
 * removal and enumeration. No member value is stored in the wrappers, so every call reflects the
 * XML tree as it is at that moment.
 */
namespace XmlV2Class.Purchase_Invoice
{
	using global::System;
	using global::System.Collections;
	using global::System.Xml;
	using global::System.Xml.Schema;
	using global::System.Xml.XPath;
	using global::System.Globalization;
	using global::Altova.Types;
	using global::Altova.Xml;
	using global::Altova.Schema;
	

	// A YardReceptionItem complex type
	public class YardReceptionItem : Altova.Xml.TypeBase
	{
		// member fields
		public MemberAttribute_SerialNumber SerialNumber;
		public MemberAttribute_Brand Brand;
		public MemberAttribute_Date Date;
		public MemberAttribute_IsEmpty IsEmpty;
		public MemberElement_PackingList PackingList;
		public MemberElement_YardLocation2 YardLocation2;
		/// <summary>
		/// Like the other six member fields, this stays null until instantiateMembers runs in the
		/// constructor.
		/// </summary>
		public MemberElement_ReceivedBy ReceivedBy;

		// static type information
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType is created for each access, built from the binder's type entry
				// for YardReceptionItem.
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_YardReceptionItem]);
			}
		}

		// constructor
		public YardReceptionItem(System.Xml.XmlNode init) : base(init)
		{
			// Has to follow base(init), because every wrapper reads the node through this object.
			instantiateMembers();
		}

		// element wrappers for all members 
		void instantiateMembers()
		{ 
			// The binder index chooses which attribute or element a wrapper targets, so each field
			// must be paired with its own member index.
			SerialNumber = new MemberAttribute_SerialNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionItem_altova_SerialNumber]); 
			Brand = new MemberAttribute_Brand(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Brand]); 
			Date = new MemberAttribute_Date(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Date]); 
			IsEmpty = new MemberAttribute_IsEmpty(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionItem_altova_IsEmpty]); 
			PackingList = new MemberElement_PackingList(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionItem_altova_PackingList]); 
			YardLocation2 = new MemberElement_YardLocation2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionItem_altova_YardLocation2]); 
			ReceivedBy = new MemberElement_ReceivedBy(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionItem_altova_ReceivedBy]); 
		}

		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to YardReceptionItem with an
			// empty namespace, so the element declares its type in the document.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("YardReceptionItem",""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// A new YardReceptionItem is built around the current node on every read of
					// Current, so repeated reads give separate objects.
					return new YardReceptionItem((XmlNode)InnerCurrent);
				}
			}
		}

		#region Attribute wrapper
		// wraps member SerialNumber
		public  class MemberAttribute_SerialNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_SerialNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Looks the attribute up on the owner's current node and converts it with
					// CastToString using info; presence is not checked here, so use Exists when
					// the attribute is optional.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
		          // The value goes straight into the owner's XML node, with info telling SetValue
		          // which attribute to write.
		          XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Reports presence by testing owner.GetAttribute for a non-null result.
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				// The owner performs the removal; this wrapper only passes it the member
				// description.
				owner.RemoveAttribute(info);
			}

			// return type information object
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		// wraps member Brand
		public  class MemberAttribute_Brand
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Brand(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
		          XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			// return type information object
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		// wraps member Date
		public  class MemberAttribute_Date
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Altova.Types.DateTime Value
			{
				get
				{
					// Date text is converted with CastToDateTime into an Altova.Types.DateTime.
					return XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
		          XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			// return type information object
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		// wraps member IsEmpty
		public  class MemberAttribute_IsEmpty
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IsEmpty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public bool Value
			{
				get
				{
					// IsEmpty is read as a boolean through CastToBool on the attribute node.
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
		          XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			// return type information object
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}
		#endregion // Attribute wrapper

		#region Element wrapper
		// wraps member PackingList
		public class MemberElement_PackingList : IEnumerable
		{
			/// <summary>
			/// PackingList children are TransportDocumentContainerReference elements; this wrapper
			/// gives list-style access to them on the owner's node.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PackingList(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public TransportDocumentContainerReference this[int i] 
			{
				get
				{
					return At(i);
				}
			}

			public TransportDocumentContainerReference At(int index)
			{
				// Each call wraps the node the owner returns for the given index, and the index is
				// passed on without any check here.
				return new TransportDocumentContainerReference(owner.GetElementAt(info, index));
			}

			public TransportDocumentContainerReference First
			{
				get
				{
					return new TransportDocumentContainerReference(owner.GetElementFirst(info));
				}
			}

			public TransportDocumentContainerReference Last
			{
				get
				{
					return new TransportDocumentContainerReference(owner.GetElementLast(info));
				}
			}

			public TransportDocumentContainerReference Append()
			{
				// Creates a new PackingList element through the owner and returns its typed
				// wrapper so the caller can fill it in.
				return new TransportDocumentContainerReference(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					// Relies on Count: one PackingList child gives Count 1 and Exists true, and
					// zero children gives Exists false.
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					// Counts the children on each call, so after Append or RemoveAt the next read
					// already shows the change.
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				// Removal is asked for by position, whereas Remove passes only info to the owner.
				owner.RemoveElementAt(info, index);
			}

			// part of IEnumarable
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumerates the PackingList children of the current node, and each item comes out
				// as a TransportDocumentContainerReference.
				return new TransportDocumentContainerReference.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			// return type information object
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

		}

		// wraps member YardLocation2
		public class MemberElement_YardLocation2 : IEnumerable
		{
			/// <summary>
			/// This member is named YardLocation2 but holds YardLocation elements, as the return
			/// types below show.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_YardLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public YardLocation this[int i] 
			{
				get
				{
					return At(i);
				}
			}

			public YardLocation At(int index)
			{
				// Builds a fresh YardLocation around the node the owner returns for this index.
				return new YardLocation(owner.GetElementAt(info, index));
			}

			public YardLocation First
			{
				get
				{
					return new YardLocation(owner.GetElementFirst(info));
				}
			}

			public YardLocation Last
			{
				get
				{
					return new YardLocation(owner.GetElementLast(info));
				}
			}

			public YardLocation Append()
			{
				// Creates a new child element through the owner and hands back a YardLocation
				// wrapper for it.
				return new YardLocation(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			// part of IEnumarable
			public System.Collections.IEnumerator GetEnumerator()
			{
				// YardLocation.Enumerator turns each child node into a YardLocation as the
				// iteration goes on.
				return new YardLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			// return type information object
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

		}

		// wraps member ReceivedBy
		public class MemberElement_ReceivedBy : IEnumerable
		{
			/// <summary>
			/// ReceivedBy children are User elements and follow the same pattern of owner plus
			/// MemberInfo as the other element wrappers.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_ReceivedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public User this[int i] 
			{
				get
				{
					return At(i);
				}
			}

			public User At(int index)
			{
				// Each access creates a new User wrapper, so keep the returned object if several
				// fields of the same child are needed.
				return new User(owner.GetElementAt(info, index));
			}

			public User First
			{
				get
				{
					return new User(owner.GetElementFirst(info));
				}
			}

			public User Last
			{
				get
				{
					return new User(owner.GetElementLast(info));
				}
			}

			public User Append()
			{
				// Appends a new ReceivedBy element on the owner and returns it as a User ready to
				// be filled.
				return new User(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					// Recounted on every read, as with the other element members.
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			// part of IEnumarable
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Iterates the ReceivedBy children of the current node, and each item comes out as
				// a User object.
				return new User.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			// return type information object
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

		}
		#endregion // Element wrapper
	}
}
