/*
 * Wraps an XML element of the Address complex type and gives typed string access to four of its
 * attributes. The constructor builds one accessor object per attribute, handing each this wrapper
 * as owner plus its own MemberInfo from Location_TypeInfo.binder. Every read, write, existence
 * check and removal goes through the owner's Node, so changes land straight in the underlying XML
 * and reads always see its current state. Enumerator turns each node of an inner sequence into a
 * fresh Address, and SetXsiType tags the node with an xsi:type naming Address.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using SchemaTypes = Altova.Xml.Meta;
namespace XmlV2Class.Location
{

	public class Address : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Builds a new ComplexType wrapper on every get, so two reads give two distinct
				// objects over the same binder entry.
				return new Altova.Xml.Meta.ComplexType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_Address]);
			}
		}

		public Address(System.Xml.XmlNode init)
			:base(init)
		{
			// Must run here, otherwise Street, Ext_No, Int_No and Neighborhood stay null and any
			// use of them throws NullReferenceException.
			instantiateMembers();
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }

			public override Object Current
			{
				get
				{
					// Wraps the inner element anew on each read, so repeated reads of Current
					// yield different Address objects; the cast throws InvalidCastException if an
					// element is not an XmlNode.
					return new Address((System.Xml.XmlNode)InnerCurrent);
				}
			}
		};
		public Address.MemberAttribute_Street Street;
		public Address.MemberAttribute_Ext_No Ext_No;
		public Address.MemberAttribute_Int_No Int_No;
		public Address.MemberAttribute_Neighborhood Neighborhood;
		/// <summary>
		/// Holds no value of its own: a Value get finds the attribute on owner.Node and converts it
		/// with CastToString according to info, and a set writes through SetValue.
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

			public String Value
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
				// Checks presence through owner.GetAttribute rather than the FindAttribute call
				// that Value uses; true only for a non-null result.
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
					// Returns a new Meta.Attribute wrapper each time, built from the same
					// MemberInfo.
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		};
		/// <summary>
		/// Same pattern as MemberAttribute_Street, bound to the Ext_No member entry.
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

			public String Value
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
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		};
		/// <summary>
		/// Same pattern again, bound to the Int_No member entry.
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

			public String Value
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
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		};
		/// <summary>
		/// Same pattern again, bound to the Neighborhood member entry.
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

			public String Value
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
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		};
		private void instantiateMembers()
		{
			// Each accessor needs its own member index; swapping two indexes would make, say,
			// Street read and write another attribute.
			Street = new Address.MemberAttribute_Street(this, Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_Address_altova_Street]);
			Ext_No = new Address.MemberAttribute_Ext_No(this, Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_Address_altova_Ext_No]);
			Int_No = new Address.MemberAttribute_Int_No(this, Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_Address_altova_Int_No]);
			Neighborhood = new Address.MemberAttribute_Neighborhood(this, Location_TypeInfo.binder.Members[Location_TypeInfo._altova_mi_altova_Address_altova_Neighborhood]);
		}


		public void SetXsiType()
		{
			// Binds the xsi prefix to the XML Schema instance namespace and writes the qualified
			// name Address with an empty namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Address", ""));
		}
	}
}
