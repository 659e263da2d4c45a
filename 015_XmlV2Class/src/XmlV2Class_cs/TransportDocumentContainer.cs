/*
 * Gives typed read and write access to one XML element through four attributes and two repeatable
 * child elements. Each nested member class holds the owning node wrapper and a schema MemberInfo
 * taken from `Yard_Reception_InOut_TypeInfo.binder`. Every access goes through `owner.Node`, so
 * values are never cached and always reflect the current DOM. The three enumerated attributes
 * convert between 0-based enum positions and facet strings of their schema type; each uses its own
 * offset into the facet list. The constructor must run `instantiateMembers` before any member
 * field is usable.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class TransportDocumentContainer : Altova.Xml.TypeBase
	{
		/// <summary>
		/// These member fields stay null until `instantiateMembers` runs at the end of the
		/// constructor.
		/// </summary>
		public MemberAttribute_EquipmentNumber EquipmentNumber; // attr
		public MemberAttribute_ChargeType2 ChargeType2; // attr
		public MemberAttribute_PaymentType2 PaymentType2; // attr
		public MemberAttribute_ServiceType2 ServiceType2; // attr
		public MemberElement_Container Container; // element
		public MemberElement_Items Items; // element

		/// <summary>
		/// A plain string attribute with no enumeration accessor; it keeps only the owner and its
		/// MemberInfo and reads the node fresh on every call.
		/// </summary>
		public class MemberAttribute_EquipmentNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_EquipmentNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// The getter finds the attribute on `owner.Node` that matches `info` and converts
				// it to a string using `info`; the setter writes the string back through
				// `SetValue` on the same node.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				// Presence is decided by the owner's `GetAttribute` lookup, not by reading
				// `Value`.
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				// A new meta wrapper is built around the same `info` on each read.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_ChargeType2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ChargeType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			public ChargeType.EnumValues EnumerationValue
			{
				get
				{
					// Reads the attribute text and matches it against the 20 enumeration facets
					// that start at facet index 1, then casts the resulting position to
					// `ChargeType.EnumValues`.
					return (ChargeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 20);
				}
				set
				{
					// Only positions 0 to 19 are accepted, and position p writes `facets[p + 1]`;
					// for example, 3 writes `facets[4].stringValue`. A negative value, or 20 and
					// above, throws `IndexOutOfRangeException` before the node is touched.
					if ((int)value >= 0 && (int)value <20)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 1].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}

		}

		public class MemberAttribute_PaymentType2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_PaymentType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			public PaymentType.EnumValues EnumerationValue
			{
				get
				{
					// Matches the text against the 2 facets that start at index 2, so position 0
					// corresponds to `facets[2]` and position 1 to `facets[3]`.
					return (PaymentType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 2, 2);
				}
				set
				{
					// Accepts only 0 or 1, which write `facets[2]` or `facets[3]`; any other value
					// throws.
					if ((int)value >= 0 && (int)value <2)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 2].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}

		}

		public class MemberAttribute_ServiceType2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ServiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			public TransportServiceType.EnumValues EnumerationValue
			{
				get
				{
					// Matches the text against the 8 facets that start at index 2; the positions
					// line up with `TransportServiceType.EnumValues` eCOA through eIMP, which are
					// 0 to 7.
					return (TransportServiceType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 2, 8);
				}
				set
				{
					// Position p writes `facets[p + 2]`, so eNOR2 (6) writes `facets[8]`.
					// `Invalid` (-1), or anything from 8 up, throws.
					if ((int)value >= 0 && (int)value <8)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 2].stringValue);
					else throw new System.IndexOutOfRangeException();
				}
			}

		}

		/// <summary>
		/// Gives list-style access to the repeatable Container children, with every operation
		/// routed to the owner using the same `info`.
		/// </summary>
		public class MemberElement_Container : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Container(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public ContainerType this[int i]
			{
				get { return At(i); }
			}

			public ContainerType At(int index)
			{
				// Each call builds a new `ContainerType` wrapper around the node returned by
				// `GetElementAt`.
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

			public ContainerType Append()
			{
				// Each call adds another child element rather than reusing an existing one.
				return new ContainerType(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from `Count`, so every check counts the matching children again.
			/// </summary>
			public bool Exists { get { return (Count > 0); } }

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
				// Wraps the node sequence from `GetElements` on `owner.Node` so that enumeration
				// yields `ContainerType` views.
				return new ContainerType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		/// <summary>
		/// Mirrors `MemberElement_Container` for the Items children, wrapping each node as
		/// `ItemsType2`.
		/// </summary>
		public class MemberElement_Items : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Items(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public ItemsType2 this[int i]
			{
				get { return At(i); }
			}

			public ItemsType2 At(int index)
			{
				return new ItemsType2(owner.GetElementAt(info, index));
			}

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
				// Adds a new Items child on every call.
				return new ItemsType2(owner.CreateElement(info));
			}

			public bool Exists { get { return (Count > 0); } }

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
				// Enumeration yields `ItemsType2` views over the nodes that `GetElements` returns.
				return new ItemsType2.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                // Looks up this type's record in `binder.Types` by its index constant and builds a
                // new `ComplexType` on every read.
                return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_TransportDocumentContainer]);
            }
        }
		public TransportDocumentContainer(XmlNode init) : base(init)
		{
			// The base constructor stores the node first; the member helpers are created
			// afterwards and read `Node` lazily.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each helper is bound to its MemberInfo by an index constant into `binder.Members`; a
			// wrong constant would bind the helper to a different schema member.
			EquipmentNumber = new MemberAttribute_EquipmentNumber(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_EquipmentNumber]);
			ChargeType2 = new MemberAttribute_ChargeType2(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ChargeType2]);
			PaymentType2 = new MemberAttribute_PaymentType2(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_PaymentType2]);
			ServiceType2 = new MemberAttribute_ServiceType2(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_ServiceType2]);
			Container = new MemberElement_Container(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Container]);
			Items = new MemberElement_Items(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TransportDocumentContainer_altova_Items]);
		}

		public void SetXsiType() {
			// Writes an `xsi:type` attribute in the XML Schema instance namespace whose value is
			// the unqualified name TransportDocumentContainer.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportDocumentContainer", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Each read of `Current` casts the inner item to `XmlNode` and wraps it in a new
				// `TransportDocumentContainer`.
				get { return new TransportDocumentContainer((XmlNode) InnerCurrent); }
			}
		}
	}
}
