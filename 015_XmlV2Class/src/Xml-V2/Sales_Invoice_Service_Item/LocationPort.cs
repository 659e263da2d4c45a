/*
 * Gives typed access to the four string attributes of one XML element node; the shared binder
 * supplies the type and member metadata by index. The constructor calls instantiateMembers, which
 * creates one accessor per attribute. Each accessor keeps this wrapper as its owner and reads or
 * writes straight through owner.Node, so it never holds its own copy of a value. The nested
 * Enumerator wraps each node from an inner enumerator in a new LocationPort.
 */
using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public class LocationPort : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Only instantiateMembers, run from the constructor, fills these four fields, so they are
		/// null until the constructor has finished.
		/// </summary>
		public LocationPort.MemberAttribute_LOCODE LOCODE;
		public LocationPort.MemberAttribute_Name Name;
		public LocationPort.MemberAttribute_IATACode IATACode;
		public LocationPort.MemberAttribute_ZIPCode ZIPCode;
		

		public void SetXsiType()
		{
			// Marks the node's type explicitly by writing xsi:type in the XML Schema instance
			// namespace, with the unqualified name LocationPort.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName( "LocationPort", "" ));
		}

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Builds a new ComplexType wrapper on every read from the binder's type table
				// entry at the LocationPort index.
				return new Altova.Xml.Meta.ComplexType( Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_LocationPort] );
			}
		}

		public LocationPort(System.Xml.XmlNode init) : base(init)
		{
			// Without this call the four public accessor fields stay null, and any use of them
			// throws.
			instantiateMembers();
		}

		private void instantiateMembers() {
			LOCODE = new LocationPort.MemberAttribute_LOCODE(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
			Name = new LocationPort.MemberAttribute_Name(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
			IATACode = new LocationPort.MemberAttribute_IATACode(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
			ZIPCode = new LocationPort.MemberAttribute_ZIPCode(this, Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
		}

		

		/// <summary>
		/// Accessor for one attribute of the owner's node; the other three accessor classes repeat
		/// this pattern with a different member entry.
		/// </summary>
		public class MemberAttribute_LOCODE
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_LOCODE(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				get
				{
					// Looks up the attribute anew on every read and converts it with the member
					// info, so changes that other code makes to the node show up at once.
					return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// Writes through to the owner's node, using the same member info that the
					// getter uses.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Returns true when the owner finds the attribute for this member and false when
				// GetAttribute returns null.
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
					// Creates a new metadata wrapper over the same member info on each read.
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		public class MemberAttribute_Name
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				get
				{
					return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		public class MemberAttribute_IATACode
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IATACode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				get
				{
					return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		public class MemberAttribute_ZIPCode
		{
			TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ZIPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				get
				{
					return (System.String)Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (System.Collections.IEnumerator inner) : base( inner ) {}
			public override object Current
			{
				get
				{
					// Wraps the inner node in a new LocationPort on each read of Current, so two
					// reads give distinct wrappers over one node; the cast needs the inner
					// enumerator to yield XmlNode items.
					return new LocationPort( (System.Xml.XmlNode)InnerCurrent );
				}
			}
		}

	}
}
