/*
 * Wraps an XML element node as a complex type with four string attributes and two repeatable child
 * elements. Each member is a small accessor object built once in the constructor, holding the
 * owner wrapper and a MemberInfo taken from the shared binder's member table. Every read or write
 * goes straight to owner.Node through XmlTreeOperations or TypeBase helpers, so the accessors keep
 * no copy of the data. Child accessors wrap each found node in a new Release_Item or Log, and the
 * nested Enumerator does the same with this type for nodes from an inner enumerator.
 */
using System;
using Altova.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		/// <summary>
		/// These public fields are assigned only in instantiateMembers; each one is bound to the
		/// MemberInfo it was created with.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberAttribute_OrderNumber OrderNumber;
		public MemberAttribute_Item Item;
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		public MemberElement_Release_Item2 Release_Item2;
		public MemberElement_Log2 Log2;

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Each read builds a new ComplexType wrapper from the binder's type table at this
			// type's index.
			get { return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_Release_ItemReference]); }
		}

		public Release_ItemReference(System.Xml.XmlNode init)
			: base(init)
		{
			// Runs after base(init) so each accessor can be given this as its owner; the accessors
			// read owner.Node only when used, not here.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each accessor pairs this wrapper with the MemberInfo at its own binder index;
			// swapping two indexes would make a property read or write the wrong attribute or
			// element.
			CompanyNumber = new MemberAttribute_CompanyNumber(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);			OrderNumber = new MemberAttribute_OrderNumber(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);			Item = new MemberAttribute_Item(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);			Release_Item2 = new MemberElement_Release_Item2(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);			Log2 = new MemberElement_Log2(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);		}

	    public void SetXsiType() {
	      // Sets xsi:type on the node to Release_ItemReference with an empty namespace, under the
	      // XML Schema instance namespace for the xsi prefix.
	      XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "Release_ItemReference", ""));
	    }

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}

			public override object Current
			{
				// Each read of Current builds a new wrapper over the inner enumerator's node, so
				// two reads at one position give distinct objects over the same node.
				get { return new Release_ItemReference((System.Xml.XmlNode)this.InnerCurrent); }
			}
		}

		/// <summary>
		/// Accessor for a single attribute; the three attribute classes below repeat this shape,
		/// each with its own MemberInfo.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// Finds the attribute on the owner's node and converts it with the member's type
				// info; what a missing attribute yields is left to CastToString.
				get { return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// Writes through to the node itself, so every wrapper over that node sees the
				// change.
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				// Presence is tested with the owner's attribute lookup rather than by reading
				// Value.
				return !(owner.GetAttribute(info) == null);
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

		public class MemberAttribute_OrderNumber
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_OrderNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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

		public class MemberAttribute_Item
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Item(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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

		public class MemberAttribute_ReleaseNumber
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ReleaseNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
		/// Accessor for the repeated Release_Item2 child elements; being IEnumerable lets callers
		/// loop over the matching children with foreach.
		/// </summary>
		public class MemberElement_Release_Item2 : System.Collections.IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_Release_Item2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.MaterialStructureActual.Release_Item this[int i]
			{
				get { return this.At(i); }
			}

			/// <summary>
			/// The index counts only children that match this member; out-of-range handling is left
			/// to GetElementAt.
			/// </summary>
			public XmlV2Class.MaterialStructureActual.Release_Item At(int index)
			{
				return new XmlV2Class.MaterialStructureActual.Release_Item(owner.GetElementAt(info, index));
			}

			public XmlV2Class.MaterialStructureActual.Release_Item First
			{
				// First and Last wrap whatever node the owner returns, so check Exists first when
				// the element may be absent.
				get { return new XmlV2Class.MaterialStructureActual.Release_Item(owner.GetElementFirst(info)); }
			}

			public XmlV2Class.MaterialStructureActual.Release_Item Last
			{
				get { return new XmlV2Class.MaterialStructureActual.Release_Item(owner.GetElementLast(info)); }
			}

			/// <summary>
			/// Creates a new child node for this member through the owner and returns it wrapped,
			/// ready for the caller to fill in.
			/// </summary>
			public XmlV2Class.MaterialStructureActual.Release_Item Append()
			{
				return new XmlV2Class.MaterialStructureActual.Release_Item(owner.CreateElement(info));
			}

			public bool Exists
			{
				// Derived from Count, so with no matching children Count is 0 and Exists is false.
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
			/// Targets one position among the matching children, while Remove acts on the member as
			/// a whole through RemoveElement.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumerates matching child nodes through Release_Item's own Enumerator, which
				// wraps each node as a Release_Item when it is read.
				return new XmlV2Class.MaterialStructureActual.Release_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		/// <summary>
		/// Same accessor pattern as MemberElement_Release_Item2, but every node is wrapped as a
		/// Log.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.MaterialStructureActual.Log this[int i]
			{
				get { return this.At(i); }
			}

			public XmlV2Class.MaterialStructureActual.Log At(int index)
			{
				return new XmlV2Class.MaterialStructureActual.Log(owner.GetElementAt(info, index));
			}

			public XmlV2Class.MaterialStructureActual.Log First
			{
				get { return new XmlV2Class.MaterialStructureActual.Log(owner.GetElementFirst(info)); }
			}

			public XmlV2Class.MaterialStructureActual.Log Last
			{
				get { return new XmlV2Class.MaterialStructureActual.Log(owner.GetElementLast(info)); }
			}

			public XmlV2Class.MaterialStructureActual.Log Append()
			{
				return new XmlV2Class.MaterialStructureActual.Log(owner.CreateElement(info));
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
				// Log.Enumerator makes each yielded item a new Log wrapper over the child node.
				return new XmlV2Class.MaterialStructureActual.Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	}
}
