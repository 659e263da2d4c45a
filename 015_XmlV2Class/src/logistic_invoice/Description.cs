/*
 * Wraps an XML element that carries two string attributes, DisplayDescription and Culture. It is
 * also the item type of Currency's Description2 collection. The constructor wraps the given node,
 * then binds one accessor per attribute to this wrapper and to the binder's member metadata.
 * Accessors hold only the owner and the metadata, so every read and write goes to the node's
 * attributes at the time of the call.
 */
using Altova.Types;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.ComponentModel;

namespace XmlV2Class.Logistic_Invoice_Item
{
	/// <summary>
	/// Altova type Description
	/// </summary>	
	public class Description : Altova.Xml.TypeBase
	{
		public Description.MemberAttribute_DisplayDescription DisplayDescription;

		public Description.MemberAttribute_Culture Culture;

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_Item_TypeInfo.binder.Types[Logistic_Invoice_Item_TypeInfo._altova_ti_altova_Description]); }
		}

		/// <summary>
		/// instantiateMembers runs after base(init), so both attribute accessors exist before any
		/// caller can use them.
		/// </summary>
		public Description(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		

		private void instantiateMembers()
		{
			DisplayDescription = new MemberAttribute_DisplayDescription(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, Logistic_Invoice_Item_TypeInfo.binder.Members[Logistic_Invoice_Item_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}

		/// <summary>
		/// Marks the element with xsi:type Description in an empty namespace. Because it is hidden
		/// with new, it applies only when called through a Description-typed reference.
		/// </summary>
		new public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Used by Currency's Description2 enumeration. Each read of Current wraps the
				// current inner node in a new Description instance, after casting it to XmlNode.
				get { return new Description((System.Xml.XmlNode)InnerCurrent); }
			}
		}

		/// <summary>
		/// Value finds DisplayDescription with FindAttribute and converts it with CastToString. The
		/// setter writes through SetValue, Exists checks GetAttribute for null, and Remove deletes
		/// the attribute.
		/// </summary>
		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value { get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); } set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); } }
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Same pattern for the Culture attribute, keyed by its own MemberInfo from the binder.
		/// </summary>
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value { get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); } set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); } }
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

	} // end of XmlV2Class.Logistic_Invoice_Item.Description
} // end of XmlV2Class.Logistic_Invoice_Item
