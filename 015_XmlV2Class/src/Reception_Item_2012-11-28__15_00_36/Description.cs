/*
 * Wraps an XML node holding a description and exposes two string attributes, the display text and
 * the culture, through accessor objects. The constructor passes the node to the base class and
 * then builds both accessors, each holding this wrapper as owner and a descriptor picked by index
 * from the shared binder tables. All reads and writes go straight to the node through
 * XmlTreeOperations. The nested Enumerator wraps each raw node of a sequence in a new Description.
 */
using System;
using System.Collections;
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.WMS_Reception_Item
{
	public class Description : Altova.Xml.TypeBase
	{
		public Description.MemberAttribute_DisplayDescription DisplayDescription;
		public Description.MemberAttribute_Culture Culture;

		/// <summary>
		/// Creates a new metadata object from the binder's type table entry on each read.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_Description]);
			}
		}
		
		// Constructor
		public Description(System.Xml.XmlNode init) : base(init) {
			// Runs after the base constructor has stored the node; the accessors reach it later
			// through owner.Node.
			instantiateMembers();
		}

		private void instantiateMembers() {
			// The two index constants must match the attribute each accessor stands for, since the
			// descriptor alone decides which attribute is found and written.
			DisplayDescription = new Description.MemberAttribute_DisplayDescription(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new Description.MemberAttribute_Culture(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}

		public void SetXsiType() {
			// Sets xsi:type in the XML Schema instance namespace to Description with an empty
			// namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
		}

		// Collection class
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current {
				get {
					// A new wrapper is created on every read of Current; the cast throws if the
					// inner item is not an XmlNode.
					return new Description((System.Xml.XmlNode)(this.InnerCurrent));
				}
			}
		}

		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public string Value {
				// Reads by finding the attribute on the owner node and converting it with
				// CastToString; writes by passing the value to SetValue with the same descriptor.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Returns true if the attribute is given in the XML document.</summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>Removes the attribute from the XML document.</summary>
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public string Value {
				// Works the same way as DisplayDescription but with the culture descriptor, so the
				// two attributes never share state beyond the owner node.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Returns true if the attribute is given in the XML document.</summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>Removes the attribute from the XML document.</summary>
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
	}
}
