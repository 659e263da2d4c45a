/*
 * Wraps one XML element node of the YardReceptionInOut schema type, giving typed read and write
 * access to its five attributes and to its repeated Equipment child elements. The constructor
 * passes the node to the base class and then builds one accessor object per member. Each accessor
 * holds the owning wrapper and a member descriptor taken from Prepedimento_TypeInfo.binder.
 * Accessors keep no values of their own: every get, set, count or remove goes to owner.Node
 * through the XmlTreeOperations and TypeBase helpers at call time, so they follow the current
 * state of the node. Enumerating Equipment yields a new ContainerType wrapper for each child node.
 */
namespace XmlV2Class.Prepedimento
{
	using System;
	using System.Collections;

	/// <summary>
	/// C#-type class for global complex type 'YardReceptionInOut'.
	/// </summary>
	public class YardReceptionInOut : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Filled by instantiateMembers during construction; each accessor pairs this instance with
		/// the descriptor for one attribute or element, chosen by its index constant in
		/// Prepedimento_TypeInfo.
		/// </summary>
		public YardReceptionInOut.MemberAttribute_Identifier2 Identifier2;
		public YardReceptionInOut.MemberAttribute_IsOut IsOut;
		public YardReceptionInOut.MemberAttribute_IsLoaded IsLoaded;
		public YardReceptionInOut.MemberAttribute_DateOut DateOut;
		public YardReceptionInOut.MemberAttribute_DateIn DateIn;
		public YardReceptionInOut.MemberElement_Equipment Equipment;

		/// <summary>
		/// Builds a new ComplexType around the binder's YardReceptionInOut entry on every read, so
		/// two reads return distinct objects.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_YardReceptionInOut]); }
		}

		/// <summary>
		/// base(init) stores the node, then instantiateMembers binds every accessor to this
		/// wrapper, so all six fields are set once the constructor returns.
		/// </summary>
		public YardReceptionInOut(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			Identifier2 = new YardReceptionInOut.MemberAttribute_Identifier2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Identifier2]);
			IsOut = new YardReceptionInOut.MemberAttribute_IsOut(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsOut]);
			IsLoaded = new YardReceptionInOut.MemberAttribute_IsLoaded(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsLoaded]);
			DateOut = new YardReceptionInOut.MemberAttribute_DateOut(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateOut]);
			DateIn = new YardReceptionInOut.MemberAttribute_DateIn(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateIn]);
			Equipment = new YardReceptionInOut.MemberElement_Equipment(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Equipment]);
		}

		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace naming
		/// YardReceptionInOut, with an empty namespace URI in the qualified name, so schema-aware
		/// readers treat the element as this type.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReceptionInOut", ""));
		}

		/// <summary>
		/// Adapts an enumerator over raw nodes. Each read of Current casts the inner item to
		/// XmlNode, which throws if it is not one, and wraps it in a new YardReceptionInOut, so two
		/// reads give two distinct wrappers over the same node.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new XmlV2Class.Prepedimento.YardReceptionInOut((System.Xml.XmlNode)InnerCurrent); }
			}
		}

		/// <summary>
		/// Accessor for the Identifier2 attribute as a string. Value locates the attribute on
		/// owner.Node and converts it with CastToString, and the setter writes through SetValue, so
		/// nothing is cached between calls.
		/// </summary>
		public class MemberAttribute_Identifier2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Identifier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				// True whenever the owner returns an attribute for this descriptor; the
				// attribute's text is not examined.
				return (owner.GetAttribute(info) == null) == false;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		/// <summary>
		/// Same pattern as Identifier2, but the attribute text is converted with CastToBool on read
		/// and a bool is handed to SetValue on write.
		/// </summary>
		public class MemberAttribute_IsOut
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
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) == null) == false;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_IsLoaded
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
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) == null) == false;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		/// <summary>
		/// DateOut and DateIn convert through CastToDateTime and expose Altova.Types.DateTime
		/// rather than System.DateTime.
		/// </summary>
		public class MemberAttribute_DateOut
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
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) == null) == false;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_DateIn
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
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) == null) == false;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		/// <summary>
		/// Presents every child element matching the Equipment descriptor as a list of
		/// ContainerType wrappers. The indexer, First, Last and Append each build a new wrapper
		/// around the node the owner returns, and Count asks the owner every time.
		/// </summary>
		public class MemberElement_Equipment : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Equipment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.Prepedimento.ContainerType this[int i]
			{
				get { return At(i); }
			}

			public XmlV2Class.Prepedimento.ContainerType At(int index)
			{
				return new XmlV2Class.Prepedimento.ContainerType(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Prepedimento.ContainerType First
			{
				get { return new XmlV2Class.Prepedimento.ContainerType(owner.GetElementFirst(info)); }
			}

			public XmlV2Class.Prepedimento.ContainerType Last
			{
				get { return new XmlV2Class.Prepedimento.ContainerType(owner.GetElementLast(info)); }
			}

			public XmlV2Class.Prepedimento.ContainerType Append()
			{
				return new XmlV2Class.Prepedimento.ContainerType(owner.CreateElement(info));
			}

			/// <summary>
			/// Defined by Count, so it is false when there are zero Equipment children.
			/// </summary>
			public bool Exists
			{
				get { return Count > 0; }
			}

			public int Count
			{
				get { return owner.CountElement(info); }
			}

			/// <summary>
			/// Remove passes only the descriptor to the owner, whereas RemoveAt also passes the
			/// index of the child to drop.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Wraps the node sequence from GetElements in ContainerType.Enumerator, so foreach
			/// yields ContainerType objects instead of raw nodes.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Prepedimento.ContainerType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	}
}
