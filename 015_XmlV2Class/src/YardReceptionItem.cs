/*
 * Wraps one XML element node of the YardReceptionItem schema type. It exposes the SerialNumber and
 * Brand text attributes, a Date attribute, an IsEmpty flag, and three repeatable child elements:
 * PackingList, YardLocation2 and ReceivedBy. Construction passes the node to the base class and
 * then creates one accessor per member, pairing this wrapper with the descriptor taken from
 * Prepedimento_TypeInfo.binder by a fixed index constant. The accessors store only those two
 * references, so every read, write, count and removal acts on owner.Node at call time. The child
 * collections return new TransportDocumentContainerReference, YardLocation or User wrappers, which
 * callers use to reach deeper into the same tree.
 */
namespace XmlV2Class.Prepedimento
{
	using System;
	using System.Collections;

	/// <summary>
	/// C#-type class for global complex type 'YardReceptionItem'.
	/// </summary>
	public class YardReceptionItem : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Public accessor fields, each filled once by instantiateMembers; the string, DateTime or
		/// bool type of each Value property decides how the matching attribute text is converted.
		/// </summary>
		public YardReceptionItem.MemberAttribute_SerialNumber SerialNumber;
		public YardReceptionItem.MemberAttribute_Brand Brand;
		public YardReceptionItem.MemberAttribute_Date Date;
		public YardReceptionItem.MemberAttribute_IsEmpty IsEmpty;
		public YardReceptionItem.MemberElement_PackingList PackingList;
		public YardReceptionItem.MemberElement_YardLocation2 YardLocation2;
		public YardReceptionItem.MemberElement_ReceivedBy ReceivedBy;

		/// <summary>
		/// Returns a new ComplexType over the binder's YardReceptionItem entry each time it is
		/// read, so results should not be compared by reference.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_YardReceptionItem]); }
		}

		/// <summary>
		/// After base(init) takes the node, instantiateMembers binds every accessor, so all seven
		/// fields are set once the constructor returns.
		/// </summary>
		public YardReceptionItem(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// The member index constants pick the descriptor each accessor uses. Swapping two of them
		/// would make an accessor read or write another member's attribute or element.
		/// </summary>
		private void instantiateMembers()
		{
			SerialNumber = new YardReceptionItem.MemberAttribute_SerialNumber(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionItem_altova_SerialNumber]);
			Brand = new YardReceptionItem.MemberAttribute_Brand(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Brand]);
			Date = new YardReceptionItem.MemberAttribute_Date(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Date]);
			IsEmpty = new YardReceptionItem.MemberAttribute_IsEmpty(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionItem_altova_IsEmpty]);
			PackingList = new YardReceptionItem.MemberElement_PackingList(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionItem_altova_PackingList]);
			YardLocation2 = new YardReceptionItem.MemberElement_YardLocation2(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionItem_altova_YardLocation2]);
			ReceivedBy = new YardReceptionItem.MemberElement_ReceivedBy(this, Prepedimento_TypeInfo.binder.Members[Prepedimento_TypeInfo._altova_mi_altova_YardReceptionItem_altova_ReceivedBy]);
		}

		/// <summary>
		/// Writes xsi:type in the XML Schema instance namespace with the local name
		/// YardReceptionItem and an empty namespace URI, so schema-aware readers treat the element
		/// as this type.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReceptionItem", ""));
		}

		/// <summary>
		/// Turns each raw node from the inner enumerator into a new YardReceptionItem whenever
		/// Current is read; the cast requires the inner items to be XmlNode instances.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new XmlV2Class.Prepedimento.YardReceptionItem((System.Xml.XmlNode)InnerCurrent); }
			}
		}

		/// <summary>
		/// Accessor for SerialNumber. Value finds the attribute on owner.Node and converts it with
		/// CastToString, and the setter hands the string to SetValue, which writes to the same
		/// node.
		/// </summary>
		public class MemberAttribute_SerialNumber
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
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Tests only whether the owner finds the attribute, regardless of whether its text
			/// would convert.
			/// </summary>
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
		/// Brand follows the same string pattern as SerialNumber, differing only in the member
		/// descriptor it was given.
		/// </summary>
		public class MemberAttribute_Brand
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
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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
		/// Reads and writes Date as Altova.Types.DateTime, converting through CastToDateTime rather
		/// than System.DateTime parsing.
		/// </summary>
		public class MemberAttribute_Date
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
		/// IsEmpty reads its attribute through CastToBool. It reflects that attribute only and is
		/// unrelated to whether the element has children.
		/// </summary>
		public class MemberAttribute_IsEmpty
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
		/// List view over the PackingList children. Every member forwards the descriptor to the
		/// owner and wraps any returned node in a new TransportDocumentContainerReference.
		/// </summary>
		public class MemberElement_PackingList : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PackingList(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.Prepedimento.TransportDocumentContainerReference this[int i]
			{
				get { return At(i); }
			}

			public XmlV2Class.Prepedimento.TransportDocumentContainerReference At(int index)
			{
				return new XmlV2Class.Prepedimento.TransportDocumentContainerReference(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Prepedimento.TransportDocumentContainerReference First
			{
				get { return new XmlV2Class.Prepedimento.TransportDocumentContainerReference(owner.GetElementFirst(info)); }
			}

			public XmlV2Class.Prepedimento.TransportDocumentContainerReference Last
			{
				get { return new XmlV2Class.Prepedimento.TransportDocumentContainerReference(owner.GetElementLast(info)); }
			}

			/// <summary>
			/// Creates a new child element through the owner and returns it already wrapped, so
			/// values can be set on the result directly.
			/// </summary>
			public XmlV2Class.Prepedimento.TransportDocumentContainerReference Append()
			{
				return new XmlV2Class.Prepedimento.TransportDocumentContainerReference(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count, so it is true as soon as one PackingList child exists.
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
			/// Remove passes only the descriptor to the owner, while RemoveAt also passes the index
			/// of the child to drop.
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
			/// Enumerates the PackingList nodes returned by GetElements, wrapping each one as it is
			/// reached.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Prepedimento.TransportDocumentContainerReference.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		/// <summary>
		/// YardLocation2 repeats the PackingList pattern, but yields YardLocation wrappers.
		/// </summary>
		public class MemberElement_YardLocation2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_YardLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The indexer forwards to At, so both give the same result for the same index.
			/// </summary>
			public XmlV2Class.Prepedimento.YardLocation this[int i]
			{
				get { return At(i); }
			}

			public XmlV2Class.Prepedimento.YardLocation At(int index)
			{
				return new XmlV2Class.Prepedimento.YardLocation(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Prepedimento.YardLocation First
			{
				get { return new XmlV2Class.Prepedimento.YardLocation(owner.GetElementFirst(info)); }
			}

			public XmlV2Class.Prepedimento.YardLocation Last
			{
				get { return new XmlV2Class.Prepedimento.YardLocation(owner.GetElementLast(info)); }
			}

			public XmlV2Class.Prepedimento.YardLocation Append()
			{
				return new XmlV2Class.Prepedimento.YardLocation(owner.CreateElement(info));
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
				return new XmlV2Class.Prepedimento.YardLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		/// <summary>
		/// Collection of User wrappers for the ReceivedBy children. Count and Exists query the
		/// owner on every call, so their results change as children are appended or removed.
		/// </summary>
		public class MemberElement_ReceivedBy : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_ReceivedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.Prepedimento.User this[int i]
			{
				get { return At(i); }
			}

			public XmlV2Class.Prepedimento.User At(int index)
			{
				return new XmlV2Class.Prepedimento.User(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Prepedimento.User First
			{
				get { return new XmlV2Class.Prepedimento.User(owner.GetElementFirst(info)); }
			}

			public XmlV2Class.Prepedimento.User Last
			{
				get { return new XmlV2Class.Prepedimento.User(owner.GetElementLast(info)); }
			}

			public XmlV2Class.Prepedimento.User Append()
			{
				return new XmlV2Class.Prepedimento.User(owner.CreateElement(info));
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
			/// Foreach over ReceivedBy yields User objects produced by User.Enumerator, one new
			/// wrapper per child node.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Prepedimento.User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	}
}
