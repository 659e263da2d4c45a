/*
 * Wraps one XML element as a typed view with four text attributes and two repeatable child
 * elements. The constructor builds one accessor object per member, each holding this wrapper and
 * its schema MemberInfo from the shared binder tables. Every read or write passes the wrapper's
 * current Node to the tree operations, so the accessors hold no attribute or element values
 * themselves. Three attributes also convert between their text and a 0-based enum by indexing the
 * schema type's facets with a fixed offset. The nested Enumerator and the element accessors wrap
 * each child node in a fresh wrapper object whenever one is asked for.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Types;

namespace XmlV2Class.Transport_Document_Container
{
	public class TransportDocumentContainer : Altova.Xml.TypeBase
	{
		#region Base XML class

		/// <summary>
		/// Passes the node to the base wrapper first, then builds the member accessors. The public
		/// accessor fields stay null until instantiateMembers runs, so that call must stay in the
		/// constructor.
		/// </summary>
		public TransportDocumentContainer(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Binds each public accessor field to its schema member by a fixed index into the binder's
		/// Members table. The accessor type and the index must name the same member, otherwise
		/// reads and writes would address a different attribute or element.
		/// </summary>
		private void instantiateMembers()
		{
			EquipmentNumber = new MemberAttribute_EquipmentNumber(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_EquipmentNumber]);
			ChargeType2 = new MemberAttribute_ChargeType2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ChargeType2]);
			PaymentType2 = new MemberAttribute_PaymentType2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_PaymentType2]);
			ServiceType2 = new MemberAttribute_ServiceType2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ServiceType2]);
			Container = new MemberElement_Container(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Container]);
			Items = new MemberElement_Items(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Items]);
		}

		/// <summary>
		/// Builds a new ComplexType descriptor from the binder's Types entry on every read. Two
		/// reads therefore never return the same object reference.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_TransportDocumentContainer]); } }

		#endregion
		#region xsi:type handling

		/// <summary>
		/// Puts an xsi:type attribute in the XML Schema instance namespace on this node, naming
		/// TransportDocumentContainer with an empty namespace URI.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TransportDocumentContainer", ""));
		}

		#endregion
		#region Enumerator

		/// <summary>
		/// Hides the base Enumerator so that iteration yields TransportDocumentContainer wrappers.
		/// Current wraps the inner item anew on each read, so two reads give distinct objects over
		/// the same node. An inner item that is not an XmlNode makes the cast throw
		/// InvalidCastException.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new TransportDocumentContainer((XmlNode) InnerCurrent); } }
		}
		#endregion
		#region Attribute EquipmentNumber accessor methods

		/// <summary>
		/// Plain text accessor for EquipmentNumber. It keeps only the owner and the member
		/// metadata, so each call works on the owner's node as it is at that moment.
		/// </summary>
		public class MemberAttribute_EquipmentNumber
		{
			public String Value
			{
				// The attribute is located only through the member metadata in info; this class
				// holds no attribute name of its own.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Exists asks the owner through GetAttribute, which is a different path from the
			/// FindAttribute lookup that Value uses.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return (new Altova.Xml.Meta.Attribute(info));} }
			#region Constructor

			public MemberAttribute_EquipmentNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			#endregion
		}
		public MemberAttribute_EquipmentNumber EquipmentNumber;
		#endregion
		#region Attribute ChargeType2 accessor methods

		/// <summary>
		/// Accessor for ChargeType2. It adds an EnumerationValue view on top of text access, and
		/// its enum ordinals map to the schema type's facets starting at facet index 1.
		/// </summary>
		public class MemberAttribute_ChargeType2
		{
			public String Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return (new Altova.Xml.Meta.Attribute(info));} }
			public ChargeType.EnumValues EnumerationValue
			{
				get
				{
					// Looks up the attribute text among the facets with offset 1 and count 20, the
					// same offset and range that the setter uses.
					return (ChargeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 20);
				}
				set
				{
					// Only ordinals 0 to 19 are accepted, and ordinal n is written as the text of
					// facets[n + 1]. For example, 0 writes facets[1] and 19 writes facets[20]. A
					// value of -1 or 20 throws IndexOutOfRangeException before the node is
					// touched.
					if (((int) value) >= 0 && ((int) value) < 20) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[((int) value) + 1].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}
			#region Constructor

			public MemberAttribute_ChargeType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			#endregion
		}
		public MemberAttribute_ChargeType2 ChargeType2;
		#endregion
		#region Attribute PaymentType2 accessor methods

		/// <summary>
		/// Accessor for PaymentType2. Its enum view has two members and starts at facet index 2.
		/// </summary>
		public class MemberAttribute_PaymentType2
		{
			public String Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return (new Altova.Xml.Meta.Attribute(info));} }
			public PaymentType.EnumValues EnumerationValue
			{
				get
				{
					// Offset 2 and count 2 match the setter below.
					return (PaymentType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 2, 2);
				}
				set
				{
					// Ordinal 0 writes the text of facets[2] and ordinal 1 writes facets[3].
					// Ordinal 2 or any negative ordinal throws.
					if (((int) value) >= 0 && ((int) value) < 2) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[((int) value) + 2].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}
			#region Constructor

			public MemberAttribute_PaymentType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			#endregion
		}
		public MemberAttribute_PaymentType2 PaymentType2;
		#endregion
		#region Attribute ServiceType2 accessor methods

		/// <summary>
		/// Accessor for ServiceType2. Its enum view is TransportServiceType.EnumValues, whose eight
		/// members run from eCOA to eIMP.
		/// </summary>
		public class MemberAttribute_ServiceType2
		{
			public String Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return (new Altova.Xml.Meta.Attribute(info));} }
			public TransportServiceType.EnumValues EnumerationValue
			{
				get
				{
					// Uses facet offset 2 and count 8, which match the eight non-negative members
					// of TransportServiceType.EnumValues.
					return (TransportServiceType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 2, 8);
				}
				set
				{
					// For example, eREG (ordinal 2) writes the text of facets[4].
					// TransportServiceType.EnumValues.Invalid is -1, so it throws
					// IndexOutOfRangeException and nothing is written.
					if (((int) value) >= 0 && ((int) value) < 8) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[((int) value) + 2].stringValue);
					else throw new IndexOutOfRangeException();
				}
			}
			#region Constructor

			public MemberAttribute_ServiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			#endregion
		}
		public MemberAttribute_ServiceType2 ServiceType2;
		#endregion
		#region Element Container accessor methods

		/// <summary>
		/// Accessor for the repeatable Container children. Each member asks the owner again, so
		/// counts and positions follow the node's current children, and every ContainerType it
		/// returns is a new wrapper.
		/// </summary>
		public class MemberElement_Container : IEnumerable
		{
			public ContainerType this[int i]
			{
				get { return At(i); }
			}
			/// <summary>
			/// Passes the index straight to the owner's GetElementAt; the indexer above routes
			/// here.
			/// </summary>
			public ContainerType At(int index) { return new ContainerType(owner.GetElementAt(info, index)); }
			public ContainerType First
			{
				get { return new ContainerType(owner.GetElementFirst(info)); }
			}
			public ContainerType Last
			{
				get { return new ContainerType(owner.GetElementLast(info)); }

			}
			/// <summary>
			/// Creates a new Container child through the owner and returns it wrapped, ready to be
			/// filled in.
			/// </summary>
			public ContainerType Append()
			{
				return new ContainerType(owner.CreateElement(info));
			}
			/// <summary>
			/// Exists is derived from Count, so every check calls CountElement on the owner.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			/// <summary>
			/// Unlike RemoveAt, Remove takes no index; the owner's RemoveElement decides which
			/// child it removes.
			/// </summary>
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Gets the matching child nodes through GetElements and wraps each one as a
			/// ContainerType through that type's Enumerator.
			/// </summary>
			public IEnumerator GetEnumerator() { return new ContainerType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return (new Altova.Xml.Meta.Element(info));} }
			#region Constructor

			public MemberElement_Container(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			#endregion
		}
		public MemberElement_Container Container;
		#endregion
		#region Element Items accessor methods

		/// <summary>
		/// Same shape as the Container accessor, except that children are wrapped as ItemsType2.
		/// </summary>
		public class MemberElement_Items : IEnumerable
		{
			public ItemsType2 this[int i]
			{
				get { return At(i); }
			}
			public ItemsType2 At(int index) { return new ItemsType2(owner.GetElementAt(info, index)); }
			public ItemsType2 First
			{
				get { return new ItemsType2(owner.GetElementFirst(info)); }
			}
			public ItemsType2 Last
			{
				get { return new ItemsType2(owner.GetElementLast(info)); }

			}
			public ItemsType2 Append()
			{
				return new ItemsType2(owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Iteration wraps each child through ItemsType2.Enumerator. This must stay the same
			/// element type that At, First and Last return.
			/// </summary>
			public IEnumerator GetEnumerator() { return new ItemsType2.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return (new Altova.Xml.Meta.Element(info));} }
			#region Constructor

			public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			#endregion
		}
		public MemberElement_Items Items;
		#endregion
	}
}
