/*
 * Gives typed access to one item element with four attributes and three repeated child lists:
 * PackingList entries as TransportDocumentContainerReference, YardLocation2 entries as
 * YardLocation, and ReceivedBy entries as User. Construction stores the node through TypeBase,
 * then instantiateMembers creates one accessor per member. Each accessor is bound to the owner and
 * to a member description picked by index from Yard_Reception_InOut_TypeInfo.binder. Attribute
 * accessors convert text on each read and write back through SetValue, and element accessors
 * count, fetch, append and remove children by asking the owner each time. Nothing is cached, so
 * the XML node is the only state, shared by the wrapper and all its accessors.
 */
using Altova.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	/// <summary>
	/// Each nested accessor class is paired with a public field named after its member, created
	/// once per wrapper.
	/// </summary>
	public class YardReceptionItem : Altova.Xml.TypeBase
	{
		/// <summary>
		/// instantiateMembers must run here before any field is used; reading SerialNumber or
		/// PackingList earlier would find null.
		/// </summary>
		public YardReceptionItem(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Seven accessors are created, one per member. Adding a member means adding both its field
		/// and a line here with its index constant.
		/// </summary>
		private void instantiateMembers()
		{
			SerialNumber = new MemberAttribute_SerialNumber(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionItem_altova_SerialNumber]);
			Brand = new MemberAttribute_Brand(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Brand]);
			Date = new MemberAttribute_Date(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Date]);
			IsEmpty = new MemberAttribute_IsEmpty(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionItem_altova_IsEmpty]);
			PackingList = new MemberElement_PackingList(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionItem_altova_PackingList]);
			YardLocation2 = new MemberElement_YardLocation2(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionItem_altova_YardLocation2]);
			ReceivedBy = new MemberElement_ReceivedBy(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionItem_altova_ReceivedBy]);
		}

		public MemberAttribute_SerialNumber SerialNumber;

		public class MemberAttribute_SerialNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_SerialNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Converted with CastToString from the attribute found on the owner's node at every
			/// get, so the result reflects later changes made through any other wrapper over that
			/// node.
			/// </summary>
			public System.String Value
			{
				get	{	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, info), info); }
				set	{ Altova.Xml.XmlTreeOperations.SetValue(this.owner.Node, info, value); }
			}

			/// <summary>
			/// Checks presence through the owner rather than through Value, so a caller can tell
			/// whether SerialNumber is set before reading it.
			/// </summary>
			public bool Exists()
			{
				return ( this.owner.GetAttribute(info) != null );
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
		
		public MemberAttribute_Brand Brand;

		public class MemberAttribute_Brand
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Brand(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				get	{	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, info), info); }
				set	{ Altova.Xml.XmlTreeOperations.SetValue(this.owner.Node, info, value); }
			}

			public bool Exists()
			{
				return ( this.owner.GetAttribute(info) != null );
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
		
		public MemberAttribute_Date Date;

		public class MemberAttribute_Date
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Date(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Date is read and written as the library's DateTime type through CastToDateTime and
			/// SetValue.
			/// </summary>
			public Altova.Types.DateTime Value
			{
				get	{	return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, info), info); }
				set	{ Altova.Xml.XmlTreeOperations.SetValue(this.owner.Node, info, value); }
			}

			public bool Exists()
			{
				return ( this.owner.GetAttribute(info) != null );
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
		
		public MemberAttribute_IsEmpty IsEmpty;

		public class MemberAttribute_IsEmpty
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IsEmpty(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// IsEmpty is converted with CastToBool on each read, while Exists() reports separately
			/// whether the attribute is on the element.
			/// </summary>
			public System.Boolean Value
			{
				get	{	return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, info), info); }
				set	{ Altova.Xml.XmlTreeOperations.SetValue(this.owner.Node, info, value); }
			}

			public bool Exists()
			{
				return ( this.owner.GetAttribute(info) != null );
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
		

		public MemberElement_PackingList PackingList;
		
		/// <summary>
		/// Holds only the owner and the member description; every operation below asks the owner's
		/// node for the current PackingList children.
		/// </summary>
		public class MemberElement_PackingList : System.Collections.IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_PackingList(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public TransportDocumentContainerReference this[int i]
			{
				get { return At(i); }
			}

			/// <summary>
			/// No bounds check happens here: the index goes unchanged to GetElementAt, and the
			/// result is wrapped in a new TransportDocumentContainerReference.
			/// </summary>
			public TransportDocumentContainerReference At(int index)
			{
				return new TransportDocumentContainerReference(owner.GetElementAt(info, index));
			}

			public TransportDocumentContainerReference First
			{
				get { return new TransportDocumentContainerReference(owner.GetElementFirst(info)); }
			}
			
			public TransportDocumentContainerReference Last
			{
				get { return new TransportDocumentContainerReference(owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Appends a new PackingList child to the owner's node and returns its wrapper, so
			/// fields can be filled in on an element that is already in the tree.
			/// </summary>
			public TransportDocumentContainerReference Append()
			{
				return new TransportDocumentContainerReference(owner.CreateElement(info));
			}

			/// <summary>
			/// A property derived from Count, unlike the attribute accessors' Exists() method: two
			/// entries give Count 2 and Exists true.
			/// </summary>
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

			/// <summary>
			/// Removes a single child by position, whereas Remove calls RemoveElement with the
			/// member description alone.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// The wrapping enumerator turns each XmlNode from GetElements into a
			/// TransportDocumentContainerReference, so foreach yields typed items.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new TransportDocumentContainerReference.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		

		public MemberElement_YardLocation2 YardLocation2;
		
		/// <summary>
		/// Same shape as the PackingList accessor, with each YardLocation2 child wrapped as a
		/// YardLocation.
		/// </summary>
		public class MemberElement_YardLocation2 : System.Collections.IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_YardLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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

			/// <summary>
			/// Enumeration yields YardLocation wrappers through YardLocation.Enumerator rather than
			/// raw nodes.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new YardLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		

		public MemberElement_ReceivedBy ReceivedBy;
		
		/// <summary>
		/// ReceivedBy children are exposed as User wrappers with the same count, fetch, append and
		/// remove operations.
		/// </summary>
		public class MemberElement_ReceivedBy : System.Collections.IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_ReceivedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public User this[int i]
			{
				get { return At(i); }
			}

			public User At(int index)
			{
				return new User(owner.GetElementAt(info, index));
			}

			public User First
			{
				get { return new User(owner.GetElementFirst(info)); }
			}
			
			public User Last
			{
				get { return new User(owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Adds a new ReceivedBy element under this item and returns it wrapped as a User.
			/// </summary>
			public User Append()
			{
				return new User(owner.CreateElement(info));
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
				return new User.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		

		/// <summary>
		/// Turns an enumerator of XmlNode values into one that yields YardReceptionItem wrappers.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{}

			public override object Current
			{
				// Each read of Current builds a new wrapper with its own seven accessor objects.
				// An item that is not an XmlNode makes the cast throw InvalidCastException.
				get { return new YardReceptionItem((System.Xml.XmlNode) InnerCurrent); }
			}
		}
		
		/// <summary>
		/// Returns a new metadata object for YardReceptionItem, looked up in the shared binder by
		/// its type index on every access.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Yard_Reception_InOut_TypeInfo.binder.Types[ Yard_Reception_InOut_TypeInfo._altova_ti_altova_YardReceptionItem ] );
			}
		}
		
		/// <summary>
		/// Marks the node with an xsi:type attribute naming YardReceptionItem in the XML Schema
		/// instance namespace.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReceptionItem", ""));
		}
	}
}
