/*
 * Wraps an XML element node as the Address complex type and gives typed access to its four
 * attributes. The constructor hands the node to the base class and then builds one accessor object
 * per attribute. Each accessor holds this instance as owner and the matching member entry from the
 * shared binder. Accessors read and write through owner.Node on every call, so they follow the
 * current tree rather than a snapshot. The nested Enumerator turns a sequence of nodes into
 * Address wrappers, and SetXsiType marks the node's schema type on the element.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ShippingNotice
{
	public class Address : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Adapts an enumerator of XML nodes so that each step yields a fresh Address around the
		/// current node.
		/// </summary>
		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current
			{
				// The explicit cast throws InvalidCastException if the inner item is not an
				// XmlNode.
				get { return new Address((System.Xml.XmlNode)InnerCurrent); }
			}
		}

		/// <summary>
		/// Stores no attribute value itself; every member resolves the attribute through the owner
		/// and the member entry at call time.
		/// </summary>
		public class MemberAttribute_Street
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Street(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// FindAttribute locates the attribute on the owner's node by its member entry, and
				// CastToString converts the result using that same entry.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				// A non-null result from GetAttribute is what counts as the attribute being
				// present.
				return owner.GetAttribute(info) != null;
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
		/// Assigned in instantiateMembers, so it is only usable after the constructor has run.
		/// </summary>
		public MemberAttribute_Street Street;
		/// <summary>
		/// Built the same way as the Street accessor; only the member entry passed in differs.
		/// </summary>
		public class MemberAttribute_Ext_No
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Ext_No(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
		public MemberAttribute_Ext_No Ext_No;
		/// <summary>
		/// Built the same way as the Street accessor; only the member entry passed in differs.
		/// </summary>
		public class MemberAttribute_Int_No
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Int_No(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
		public MemberAttribute_Int_No Int_No;
		/// <summary>
		/// Built the same way as the Street accessor; only the member entry passed in differs.
		/// </summary>
		public class MemberAttribute_Neighborhood
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Neighborhood(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
		public MemberAttribute_Neighborhood Neighborhood;
		
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Each get builds a new ComplexType around the Types entry at this type's index.
			get { return new Altova.Xml.Meta.ComplexType(ShippingNotice_TypeInfo.binder.Types[ShippingNotice_TypeInfo._altova_ti_altova_Address]); }
		}
		
		public Address(System.Xml.XmlNode init) : base(init)
		{
			// Runs after the base constructor has taken the node, so the accessors are bound to an
			// owner whose Node is already set.
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
			// Each accessor gets its own Members index; a mismatched index would make that
			// accessor read and write a different attribute.
			Street = new MemberAttribute_Street(this, ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_Address_altova_Street]);
			Ext_No = new MemberAttribute_Ext_No(this, ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_Address_altova_Ext_No]);
			Int_No = new MemberAttribute_Int_No(this, ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_Address_altova_Int_No]);
			Neighborhood = new MemberAttribute_Neighborhood(this, ShippingNotice_TypeInfo.binder.Members[ShippingNotice_TypeInfo._altova_mi_altova_Address_altova_Neighborhood]);
		}

		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace, naming Address as
			// the element's type.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Address", ""));
		}
	}
}
