/*
 * Binds an XML element node to typed accessors for four attributes and two repeatable child
 * elements, using member descriptors from Quotation_TypeInfo.binder. The constructor hands the
 * node to TypeBase and then creates one accessor per member, each holding this owner and its
 * descriptor. Accessors keep no values of their own: every read, write, count or removal goes
 * straight to the owner's node through TypeBase or XmlTreeOperations, so changes made by any route
 * show up at once.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Xml.Meta;
using Altova.Xml;

namespace XmlV2Class.Quotation
{

	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType descriptor on every read from this class's entry in the
		/// binder's type table, so two reads return separate objects.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.ComplexType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_Release_ItemReference]);
			}
		}

		/// <summary>
		/// Assigned by instantiateMembers during construction; all six accessors are public fields
		/// that are not readonly.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		public MemberAttribute_OrderNumber OrderNumber;
		public MemberAttribute_Item Item;
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		public MemberElement_Release_Item2 Release_Item2;
		public MemberElement_Log2 Log2;

		/// <summary>
		/// The base constructor takes the node first, so the accessors created next act on that
		/// node through owner.Node.
		/// </summary>
		public Release_ItemReference(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members 
			instantiateMembers();
		}

 		/// <summary>
 		/// Each accessor gets this object and the binder's descriptor for one member; all later
 		/// lookups by that accessor go through that descriptor.
 		/// </summary>
 		private void instantiateMembers()
		{
			// attribute 
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]); 
			// attribute 
			OrderNumber = new MemberAttribute_OrderNumber(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]); 
			// attribute 
			Item = new MemberAttribute_Item(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]); 
			// attribute 
			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]); 
			// Element members get accessors with counting and indexing, unlike the single-valued
			// attribute accessors above.
			Release_Item2 = new MemberElement_Release_Item2(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new MemberElement_Log2(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}

		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, naming
		/// Release_ItemReference with an empty namespace, so the node states its type explicitly.
		/// </summary>
		public void SetXsiType() { XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference", "")); }
		/// <summary>
		/// Turns an enumerator over XML nodes into one that yields Release_ItemReference wrappers;
		/// Current builds a new wrapper on each read, so repeated reads give distinct objects over
		/// the same node.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new Release_ItemReference((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Accessor for one attribute of the owner node; the next three classes have the same body
		/// and are bound to different descriptors.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					// Finds the attribute on the owner node by descriptor and converts it to a
					// string using that same descriptor.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set {
					// Writes straight to the owner node; nothing is cached here, so the getter
					// reads the new value back from the tree.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists() 
			{
				// Presence is a null check on TypeBase.GetAttribute with this descriptor.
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
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Same as MemberAttribute_CompanyNumber, bound to the OrderNumber descriptor.
		/// </summary>
		public class MemberAttribute_OrderNumber
		{
			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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


			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Same as MemberAttribute_CompanyNumber, bound to the Item descriptor.
		/// </summary>
		public class MemberAttribute_Item
		{
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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


			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Same as MemberAttribute_CompanyNumber, bound to the ReleaseNumber descriptor.
		/// </summary>
		public class MemberAttribute_ReleaseNumber
		{
			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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


			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Collection view over the Release_Item child elements; each member call queries the owner
		/// node again, so Count and positions reflect the tree at that moment.
		/// </summary>
		public class MemberElement_Release_Item2 : System.Collections.IEnumerable
		{
			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Release_Item this[int i]
			{
				get {
					return At(i);
				}
			}

			public Release_Item At(int index)
			{
				// Wraps the node TypeBase returns for this position in a new Release_Item, so each
				// call yields a fresh wrapper.
				return new Release_Item(owner.GetElementAt(this.info, index));
			}

			public Release_Item First
			{
				get {
					return new Release_Item(owner.GetElementFirst(this.info));
				}
			}

			public Release_Item Last
			{
				get {
					return new Release_Item(owner.GetElementLast(this.info));
				}
			}

			public Release_Item Append()
			{
				// Creates a new child element through TypeBase and returns it wrapped, ready for
				// its own members to be filled in.
				return new Release_Item(owner.CreateElement(this.info));
			}

			/// <summary>
			/// Derived from Count, so it counts every matching child instead of stopping at the
			/// first.
			/// </summary>
			public bool Exists
			{ get { return (Count > 0); } }

			public int Count
			{
				get {
					return owner.CountElement(this.info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(this.info);
			}

			public void RemoveAt(int index) 
			{
				owner.RemoveElementAt(this.info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Gets the matching child nodes from XmlTreeOperations and wraps their enumerator
				// in Release_Item.Enumerator, so foreach yields Release_Item objects.
				return new Release_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Same collection pattern as MemberElement_Release_Item2, but its children are wrapped as
		/// Log.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Log this[int i]
			{
				get {
					return At(i);
				}
			}

			public Log At(int index)
			{
				return new Log(owner.GetElementAt(this.info, index));
			}

			public Log First
			{
				get {
					return new Log(owner.GetElementFirst(this.info));
				}
			}

			public Log Last
			{
				get {
					return new Log(owner.GetElementLast(this.info));
				}
			}

			public Log Append()
			{
				return new Log(owner.CreateElement(this.info));
			}

			public bool Exists
			{ get { return (Count > 0); } }

			public int Count
			{
				get {
					return owner.CountElement(this.info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(this.info);
			}

			public void RemoveAt(int index) 
			{
				owner.RemoveElementAt(this.info, index);
			}

			public System.Collections.IEnumerator GetEnumerator()
			{
				// Uses Log.Enumerator so enumeration yields the same Log type that At, First and
				// Last return.
				return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
    }

}
