/*
 * Wraps one XML element in typed accessors for its five attributes and its repeated Equipment
 * child elements. The constructor passes the node to TypeBase, then builds one small accessor
 * object per member. Each accessor holds the owning wrapper and the member description looked up
 * by index in Yard_Reception_InOut_TypeInfo.binder. No value is cached: every read or write goes
 * through XmlTreeOperations or TypeBase straight to owner.Node, so all accessors, and any other
 * wrapper over the same node, see each other's changes at once. Child elements come back as fresh
 * ContainerType wrappers around their nodes.
 */
using Altova.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class YardReceptionInOut : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The base class stores the node before instantiateMembers runs, and until that call
		/// finishes the public accessor fields are still null.
		/// </summary>
		public YardReceptionInOut(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each index picks the member description that tells the tree helpers which attribute
			// or element to touch and how to convert its text. Pairing an accessor with the wrong
			// index would read or write a different member.
			Identifier = new MemberAttribute_Identifier(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Identifier]);
			IsOut = new MemberAttribute_IsOut(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsOut]);
			IsLoaded = new MemberAttribute_IsLoaded(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsLoaded]);
			DateOut = new MemberAttribute_DateOut(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateOut]);
			DateIn = new MemberAttribute_DateIn(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateIn]);
			Equipment = new MemberElement_Equipment(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Equipment]);
		}

		public MemberAttribute_Identifier Identifier;

		/// <summary>
		/// Accessor for a text attribute: on each get, Value converts the attribute found on the
		/// owner's node to a string, and a set writes through SetValue onto the same node.
		/// </summary>
		public class MemberAttribute_Identifier
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Identifier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				get	{	return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(this.owner.Node, info), info); }
				set	{ Altova.Xml.XmlTreeOperations.SetValue(this.owner.Node, info, value); }
			}

			/// <summary>
			/// Presence is checked through the owner's GetAttribute, separately from Value. This is
			/// a method here, while the element accessors expose Exists as a property.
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
		
		public MemberAttribute_IsOut IsOut;

		public class MemberAttribute_IsOut
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IsOut(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Same pattern as Identifier, but the attribute text is converted with CastToBool on
			/// every read.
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
		
		public MemberAttribute_IsLoaded IsLoaded;

		public class MemberAttribute_IsLoaded
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IsLoaded(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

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
		
		public MemberAttribute_DateOut DateOut;

		public class MemberAttribute_DateOut
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DateOut(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Read through CastToDateTime into the library's DateTime type; DateIn below works the
			/// same way on its own member description.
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
		
		public MemberAttribute_DateIn DateIn;

		public class MemberAttribute_DateIn
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DateIn(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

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
		

		public MemberElement_Equipment Equipment;
		
		/// <summary>
		/// Accessor for the repeated Equipment child elements; it keeps no list of its own and asks
		/// the owner for the current children on every call.
		/// </summary>
		public class MemberElement_Equipment : System.Collections.IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_Equipment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public ContainerType this[int i]
			{
				get { return At(i); }
			}

			/// <summary>
			/// The index goes straight to GetElementAt with no range check here. The returned node
			/// is wrapped in a new ContainerType each time, so two calls with the same index give
			/// distinct wrappers over one node.
			/// </summary>
			public ContainerType At(int index)
			{
				return new ContainerType(owner.GetElementAt(info, index));
			}

			public ContainerType First
			{
				get { return new ContainerType(owner.GetElementFirst(info)); }
			}
			
			public ContainerType Last
			{
				get { return new ContainerType(owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Creates a new Equipment child under the owner's node and returns a wrapper for it,
			/// so the element is already in the tree before any of its fields are set.
			/// </summary>
			public ContainerType Append()
			{
				return new ContainerType(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count: with three Equipment children Count is 3 and Exists is true;
			/// with none, Count is 0 and Exists is false.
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Wraps the raw element enumeration in ContainerType.Enumerator so a foreach over
			/// Equipment yields ContainerType objects rather than XmlNode values.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new ContainerType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		/// <summary>
		/// Adapts an enumerator of XmlNode values so each item comes back as a YardReceptionInOut
		/// wrapper.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{}

			/// <summary>
			/// A new wrapper, with its own accessor objects, is built on every read of Current. The
			/// cast throws InvalidCastException if the inner item is not an XmlNode.
			/// </summary>
			public override object Current
			{
				get { return new YardReceptionInOut((System.Xml.XmlNode) InnerCurrent); }
			}
		}
		
		/// <summary>
		/// Builds a fresh metadata object for this type from the shared binder on each access;
		/// nothing is cached.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Yard_Reception_InOut_TypeInfo.binder.Types[ Yard_Reception_InOut_TypeInfo._altova_ti_altova_YardReceptionInOut ] );
			}
		}
		
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace naming
		/// YardReceptionInOut, so the node's type is stated explicitly in the document.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReceptionInOut", ""));
		}
	}
}
