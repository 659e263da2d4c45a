/*
 * CompanyType5 wraps an XmlNode and exposes one attribute (CompanyNumber) and two repeatable child
 * elements (PartModel2 and Log2) as member objects. Each member object keeps a reference to the
 * owning wrapper and a MemberInfo taken from the binder's member table. Every read or write goes
 * straight through the owner's node via owner methods or XmlTreeOperations, so nothing is cached
 * between calls. Element accessors return fresh wrapper objects over existing or newly created
 * nodes.
 */
using System;
using System.Collections;
using System.Xml;

using Altova;
using Altova.Xml;
using Altova.Types;
using Altova.Xml.Meta;

namespace XmlV2Class.Yard_Reception
{

	public class CompanyType5 : Altova.Xml.TypeBase
	{
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberElement_PartModel2 PartModel2;
		public MemberElement_Log2 Log2;

		new public static ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType is built on each access from the binder's type table entry for
				// this type, so callers should not rely on getting the same instance twice.
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_CompanyType5]);
			}
		}

		public CompanyType5(XmlNode init)
			: base(init)
		{
			// The member fields stay null until this runs; each member object receives this
			// instance as owner and reads owner.Node only when used.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CompanyType5_altova_CompanyNumber]);
			PartModel2 = new MemberElement_PartModel2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CompanyType5_altova_PartModel2]);
			Log2 = new MemberElement_Log2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_CompanyType5_altova_Log2]);
		}

		/// inner class for enumeration type

		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Current wraps the inner enumerator's node in a new CompanyType5 on every
					// read, so two reads give distinct wrappers over the same node.
					return new CompanyType5(((XmlNode)InnerCurrent));
				}
			}
		}
		public class MemberAttribute_CompanyNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// The attribute is located through the member info and converted to a string
					// with the same info, so the conversion follows the member's declared type.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Presence is tested through owner.GetAttribute, not through Value, so no string
				// conversion is involved.
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public PartModel this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public PartModel At(int index)
			{
				// Each call creates a new PartModel over the node at that position; the indexer
				// above simply forwards here.
				return new PartModel(owner.GetElementAt(info, index));
			}

			public PartModel First
			{
				get
				{
					return new PartModel(owner.GetElementFirst(info));
				}
			}

			public PartModel Last
			{
				get
				{
					return new PartModel(owner.GetElementLast(info));
				}
			}

			public PartModel Append()
			{
				// Append adds a new child element described by info and returns a wrapper over
				// that new node.
				return new PartModel(owner.CreateElement(info));
			}

			public bool Exists
			{
				get
				{
					// Exists is derived from Count, so the matching children are counted on every
					// call.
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

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumeration walks the nodes returned by XmlTreeOperations.GetElements, and
				// PartModel.Enumerator wraps each one as it is read.
				return new PartModel.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

		}

		/// <summary>
		/// Log2 follows the same pattern as PartModel2, but each child is wrapped as an anyType
		/// rather than a PartModel.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.Yard_Reception.xs.anyType this[int i]
			{
				get
				{
					return At(i);
				}
			}

			public XmlV2Class.Yard_Reception.xs.anyType At(int index)
			{
				return new XmlV2Class.Yard_Reception.xs.anyType(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Yard_Reception.xs.anyType First
			{
				get
				{
					return new XmlV2Class.Yard_Reception.xs.anyType(owner.GetElementFirst(info));
				}
			}

			public XmlV2Class.Yard_Reception.xs.anyType Last
			{
				get
				{
					return new XmlV2Class.Yard_Reception.xs.anyType(owner.GetElementLast(info));
				}
			}

			public XmlV2Class.Yard_Reception.xs.anyType Append()
			{
				return new XmlV2Class.Yard_Reception.xs.anyType(owner.CreateElement(info));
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

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Each enumerated Log2 node is wrapped by anyType's own Enumerator, in the same
				// way that PartModel2 items are wrapped.
				return new XmlV2Class.Yard_Reception.xs.anyType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}

		}

	}

}
