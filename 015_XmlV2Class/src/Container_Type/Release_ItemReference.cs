/*
 * Wraps one XML node in a typed view whose four string attributes and two repeating child element
 * lists are read and written straight on that node. The constructor hands the node to the base
 * class and then builds one accessor object per member, each holding this instance and the binder
 * entry for its member. Every accessor reads owner.Node when called rather than keeping a node of
 * its own, so all of them share the wrapped node. Element accessors return fresh Release_Item or
 * Log wrappers over child nodes, and Enumerator does the same for sequences of
 * Release_ItemReference nodes.
 */
using System;
using Altova;
using Altova.Xml;
using Meta = Altova.Xml.Meta;

namespace XmlV2Class.Container_Type
{
	///<summary>
	/// Generated from complex type Release_ItemReference</summary>
	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Public accessor fields, assigned once in instantiateMembers and left null until that
		/// runs.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberAttribute_OrderNumber OrderNumber;
		public MemberAttribute_Item Item;
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		public MemberElement_Release_Item2 Release_Item2;
		public MemberElement_Log2 Log2;

		/// <summary>
		/// Builds a new ComplexType wrapper on each get from the shared binder's type table, so two
		/// reads give distinct objects over the same type entry.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_Release_ItemReference]);
			}
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		public Release_ItemReference(System.Xml.XmlNode init) : base(init)
		{
			// Runs after base(init) has finished, so the accessors created here are tied to an
			// instance that already holds its node.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each binder.Members lookup picks the schema member for one accessor, and the
			// accessor uses that entry to find its attribute or child elements.
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
			OrderNumber = new MemberAttribute_OrderNumber(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
			Item = new MemberAttribute_Item(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
			Release_Item2 = new MemberElement_Release_Item2(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new MemberElement_Log2(this, Container_Type_TypeInfo.binder.Members[Container_Type_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}

		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace, naming Release_ItemReference
			// with an empty namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference", ""));
		}

		/// <summary>
		/// Adapts a plain node enumerator so that foreach over these nodes yields typed wrappers.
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
					// Builds a new wrapper on every read of Current, and the cast throws
					// InvalidCastException if the inner item is not an XmlNode.
					return new Release_ItemReference((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Holds only the owner and member info, and the OrderNumber, Item and ReleaseNumber
		/// classes below repeat this pattern with their own member info.
		/// </summary>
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
					// FindAttribute locates the attribute on the owner's node, and CastToString
					// turns it into text using the member info.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			/// <summary>
			/// Presence is decided by a non-null result from the owner's GetAttribute lookup.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Meta.Attribute Info
			{
				get
				{
					return new Meta.Attribute(info);
				}
			}
		}

		public class MemberAttribute_OrderNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Meta.Attribute Info
			{
				get
				{
					return new Meta.Attribute(info);
				}
			}
		}

		public class MemberAttribute_Item
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Meta.Attribute Info
			{
				get
				{
					return new Meta.Attribute(info);
				}
			}
		}

		public class MemberAttribute_ReleaseNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Meta.Attribute Info
			{
				get
				{
					return new Meta.Attribute(info);
				}
			}
		}

		/// <summary>
		/// Lists the Release_Item children of the owner node, and every member wraps the child it
		/// reaches in a new Release_Item.
		/// </summary>
		public class MemberElement_Release_Item2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Release_Item this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public Release_Item At(int index)
			{
				// The index is passed to GetElementAt unchanged, and the indexer above goes
				// through this method.
				return new Release_Item(owner.GetElementAt(info, index));
			}
			public Release_Item First
			{
				get
				{
					return new Release_Item(owner.GetElementFirst(info));
				}
			}
			public Release_Item Last
			{
				get
				{
					return new Release_Item(owner.GetElementLast(info));
				}
			}
			public Release_Item Append()
			{
				return new Release_Item(owner.CreateElement(info));
			}
			/// <summary>
			/// Derived from Count: with two child elements Count is 2 and this is true, and with
			/// none Count is 0 and this is false.
			/// </summary>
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
			/// <summary>
			/// Passes only the member info, unlike RemoveAt, which also passes the index of one
			/// child.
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
			/// GetElements supplies the child nodes and Release_Item.Enumerator wraps each one, so
			/// foreach yields Release_Item objects typed as object.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Release_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Meta.Element Info
			{
				get
				{
					return new Meta.Element(info);
				}
			}
		}

		/// <summary>
		/// Same pattern as MemberElement_Release_Item2, but each child node is wrapped in a Log.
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
			public Log this[int i]
			{
				get
				{
					return At(i);
				}
			}
			public Log At(int index)
			{
				return new Log(owner.GetElementAt(info, index));
			}
			public Log First
			{
				get
				{
					return new Log(owner.GetElementFirst(info));
				}
			}
			public Log Last
			{
				get
				{
					return new Log(owner.GetElementLast(info));
				}
			}
			/// <summary>
			/// CreateElement adds a new child node for this member, and that node is returned
			/// wrapped in a Log.
			/// </summary>
			public Log Append()
			{
				return new Log(owner.CreateElement(info));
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
				return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Meta.Element Info
			{
				get
				{
					return new Meta.Element(info);
				}
			}
		}
	}
}
