/*
 * Wraps one XML element node for the LocationPort complex type and exposes its LOCODE, Name,
 * IATACode and ZIPCode attributes through nested accessor classes. Each accessor holds the owning
 * wrapper and a member descriptor taken from Purchase_Invoice_TypeInfo.binder. Every read and
 * write goes to owner.Node at the time of the call, so no attribute value is cached in these
 * objects. The nested Enumerator turns each node from an inner enumerator into a new LocationPort,
 * and SetXsiType marks the element with an explicit xsi:type.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using System.Xml.XPath;
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice

{
    public class LocationPort : Altova.Xml.TypeBase
    {
		/// <summary>
		/// Builds a new ComplexType wrapper on every get, from the binder's type table entry at the
		/// LocationPort type index, so callers should not compare results by reference.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_LocationPort]);
			}
		}

		/// <summary>
		/// The accessors are created here, so the four public attribute fields are non-null once
		/// construction finishes; two wrappers over the same node get separate accessors that act
		/// on that same node.
		/// </summary>
		public LocationPort(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Each accessor is paired with its own member-table index, and that index alone decides
		/// which attribute it reads and writes; mismatching an index makes the accessor act on a
		/// different attribute.
		/// </summary>
		private void instantiateMembers()
		{
			// Create attribute member(s)
			LOCODE = new MemberAttribute_LOCODE(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
			Name = new MemberAttribute_Name(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
			IATACode = new MemberAttribute_IATACode(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
			ZIPCode = new MemberAttribute_ZIPCode(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
		}

		
		/// <summary>
		/// Attribute LOCODE
		/// </summary>
		public LocationPort.MemberAttribute_LOCODE LOCODE;

		public class MemberAttribute_LOCODE
		{
			/// <summary>
			/// The wrapper whose Node is consulted on every access, which keeps values in step with
			/// the live XML tree.
			/// </summary>
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_LOCODE(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
						/// <summary>
			/// Gets or sets the value of the attribute LOCODE
			/// </summary>
			public string Value
			{
				get
				{
					// Looks up the attribute on the owner's node by the member descriptor, then
					// converts what was found to a string using the same descriptor.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// Writes straight into the owner's node; there is no local copy to keep in
					// sync.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}




			public bool Exists()
			{
				// Reports presence by asking the owner for the attribute; only a non-null node
				// counts as existing.
				XmlNode attr = owner.GetAttribute(info);
				return attr != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					// Creates a new metadata wrapper around the stored descriptor on each call.
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		/// <summary>
		/// Attribute Name
		/// </summary>
		public LocationPort.MemberAttribute_Name Name;

		/// <summary>
		/// Same pattern as the LOCODE accessor; only the member index passed in at construction
		/// differs.
		/// </summary>
		public class MemberAttribute_Name
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
						/// <summary>
			/// Gets or sets the value of the attribute Name
			/// </summary>
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}




			public bool Exists()
			{
				XmlNode attr = owner.GetAttribute(info);
				return attr != null;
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

		/// <summary>
		/// Attribute IATACode
		/// </summary>
		public LocationPort.MemberAttribute_IATACode IATACode;

		/// <summary>
		/// Same pattern again, bound to the IATACode member index.
		/// </summary>
		public class MemberAttribute_IATACode
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_IATACode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
						/// <summary>
			/// Gets or sets the value of the attribute IATACode
			/// </summary>
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}




			public bool Exists()
			{
				XmlNode attr = owner.GetAttribute(info);
				return attr != null;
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

		/// <summary>
		/// Attribute ZIPCode
		/// </summary>
		public LocationPort.MemberAttribute_ZIPCode ZIPCode;

		/// <summary>
		/// Same pattern, bound to the ZIPCode member index.
		/// </summary>
		public class MemberAttribute_ZIPCode
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ZIPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
						/// <summary>
			/// Gets or sets the value of the attribute ZIPCode
			/// </summary>
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}




			public bool Exists()
			{
				XmlNode attr = owner.GetAttribute(info);
				return attr != null;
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
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Builds a fresh LocationPort on each read and casts the inner item to XmlNode, so the
			/// inner enumerator must yield nodes; reading Current twice gives two wrappers over one
			/// node.
			/// </summary>
			public override object Current { get { return ((LocationPort) (new LocationPort((System.Xml.XmlNode) InnerCurrent))); } }
		}
		/// <summary>
		/// Sets the value of the 'xsi:type' attribute of this object to 'LocationPort'.
		/// Use this when the object is to be inserted where a type other than 'LocationPort' is expected (substitution)
		/// </summary>
		public void SetXsiType()
		{
			// Writes the attribute in the XML Schema instance namespace, with the qualified name
			// LocationPort in the empty namespace as its value.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationPort", ""));
		}
	}
}
