/*
 * Wraps one XML node of the YardReceptionInOut complex type so callers can read and write its five
 * attributes and its repeated Equipment child elements through typed fields. The constructor hands
 * the node to TypeBase and then builds one wrapper per member. Each wrapper holds this object as
 * owner and a MemberInfo taken from Purchase_Invoice_TypeInfo.binder by a fixed index. Nothing is
 * cached: every Value, Count, At or enumeration goes back to owner.Node, so reads see the current
 * XML and writes land directly in the tree.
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
	

	// A YardReceptionInOut complex type
	public class YardReceptionInOut : Altova.Xml.TypeBase
	{
		// member fields
		public MemberAttribute_Identifier Identifier;
		/// <summary>
		/// The wrapper fields stay null until instantiateMembers runs, which the constructor does
		/// right after the base constructor has stored the node.
		/// </summary>
		public MemberAttribute_IsOut IsOut;
		public MemberAttribute_IsLoaded IsLoaded;
		public MemberAttribute_DateOut DateOut;
		public MemberAttribute_DateIn DateIn;
		public MemberElement_Equipment Equipment;

		// static type information
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType is built on every access, so compare its contents rather than
				// references.
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_YardReceptionInOut]);
			}
		}

		// constructor
		public YardReceptionInOut(System.Xml.XmlNode init) : base(init)
		{
			// Must run after base(init), because the wrappers reach the XML through this object's
			// Node.
			instantiateMembers();
		}

		// element wrappers for all members 
		void instantiateMembers()
		{ 
			// Each index names one member entry in the shared binder table; pairing a wrapper with
			// the wrong index would make it read or write a different attribute or element.
			Identifier = new MemberAttribute_Identifier(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Identifier]); 
			IsOut = new MemberAttribute_IsOut(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsOut]); 
			IsLoaded = new MemberAttribute_IsLoaded(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsLoaded]); 
			DateOut = new MemberAttribute_DateOut(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateOut]); 
			DateIn = new MemberAttribute_DateIn(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateIn]); 
			Equipment = new MemberElement_Equipment(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Equipment]); 
		}

		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace, naming YardReceptionInOut with
			// an empty namespace, so the element states its type explicitly in the document.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("YardReceptionInOut",""));
		}

		/// <summary>
		/// Adapts a raw node enumerator so that each item comes out as a typed YardReceptionInOut
		/// instead of an XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Each read of Current builds a fresh wrapper around the same node, so two
					// reads give different objects over one element.
					return new YardReceptionInOut((XmlNode)InnerCurrent);
				}
			}
		}

		#region Attribute wrapper
		// wraps member Identifier
		public  class MemberAttribute_Identifier
		{
			/// <summary>
			/// The owning object supplies the live node; the wrapper keeps no value of its own.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Identifier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Finds the attribute on the owner's current node and converts it to a string
					// by the rules carried in info; the getter does not check presence itself, so
					// call Exists first when the attribute may be missing.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
		          // Writes straight into the owner's node, using info to locate the attribute.
		          XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Presence is decided by whether owner.GetAttribute returns a non-null node for
				// this member.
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

		// wraps member IsOut
		public  class MemberAttribute_IsOut
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IsOut(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public bool Value
			{
				get
				{
					// Same lookup as the string attribute, but the text is converted with
					// CastToBool.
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

		// wraps member IsLoaded
		public  class MemberAttribute_IsLoaded
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IsLoaded(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public bool Value
			{
				get
				{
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

		// wraps member DateOut
		public  class MemberAttribute_DateOut
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DateOut(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Altova.Types.DateTime Value
			{
				get
				{
					// The attribute text is converted to an Altova.Types.DateTime, not a
					// System.DateTime.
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

		// wraps member DateIn
		public  class MemberAttribute_DateIn
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DateIn(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Altova.Types.DateTime Value
			{
				get
				{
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
		#endregion // Attribute wrapper

		#region Element wrapper
		// wraps member Equipment
		public class MemberElement_Equipment : IEnumerable
		{
			/// <summary>
			/// Equipment can occur more than once, so this wrapper exposes indexed access,
			/// counting, appending and removal instead of a single Value.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Equipment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public ContainerType this[int i] 
			{
				get
				{
					return At(i);
				}
			}

			public ContainerType At(int index)
			{
				// Each call wraps whatever node the owner returns for this index in a new
				// ContainerType; the index is passed on unchanged.
				return new ContainerType(owner.GetElementAt(info, index));
			}

			public ContainerType First
			{
				get
				{
					return new ContainerType(owner.GetElementFirst(info));
				}
			}

			public ContainerType Last
			{
				get
				{
					return new ContainerType(owner.GetElementLast(info));
				}
			}

			public ContainerType Append()
			{
				// Creates a new Equipment element through the owner and returns it wrapped, so the
				// caller fills in the new child through that object.
				return new ContainerType(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					// Derived from Count: two Equipment children give Count 2 and Exists true, and
					// none gives Count 0 and Exists false.
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					// The children are counted again on every call, so caching the result in a
					// loop that removes or appends elements would give a stale value.
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				// Acts on the single position given by index, whereas Remove passes only info to
				// the owner.
				owner.RemoveElementAt(info, index);
			}

			// part of IEnumarable
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Walks the Equipment children of the current node, and ContainerType.Enumerator
				// wraps each node as it is reached.
				return new ContainerType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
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
