/*
 * Wraps an XML node holding currency data and exposes four of its attributes through accessor
 * objects: three read as strings and one as a boolean. The constructor passes the node to the base
 * class and then builds one accessor per attribute, giving each this wrapper as owner and a member
 * descriptor taken by index from the shared binder tables. Every read and write goes straight to
 * the node through XmlTreeOperations, so the wrapper keeps no copy of any attribute value. The
 * nested Enumerator turns a sequence of raw nodes into new Currency wrappers as it is walked.
 */
using System;
using System.Collections;
using Altova;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.WMS_Reception_Item
{
	public class Currency : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each accessor field is assigned only in instantiateMembers, so it is set once the
		/// constructor has finished, and it works on the owner's node at the moment of each call.
		/// </summary>
		public Currency.MemberAttribute_Name Name;
		public Currency.MemberAttribute_ISOCodeCountry ISOCodeCountry;
		public Currency.MemberAttribute_ISOCode ISOCode;
		public Currency.MemberAttribute_Active Active;

		/// <summary>
		/// A new metadata object is built from the binder's type table entry on every read, so two
		/// reads give distinct objects describing the same type.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_Currency]);
			}
		}
		
		// Constructor
		public Currency(System.Xml.XmlNode init) : base(init) {
			// The base constructor has already stored the node by the time this runs; the
			// accessors keep a reference to this wrapper rather than the node and look up
			// owner.Node on each call.
			instantiateMembers();
		}

		private void instantiateMembers() {
			// The index constant chooses the descriptor that tells XmlTreeOperations which
			// attribute to find and how to convert it; pairing an accessor with the wrong index
			// would make it read and write a different attribute.
			Name = new Currency.MemberAttribute_Name(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Currency_altova_Name]);
			ISOCodeCountry = new Currency.MemberAttribute_ISOCodeCountry(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
			ISOCode = new Currency.MemberAttribute_ISOCode(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
			Active = new Currency.MemberAttribute_Active(this, WMS_Reception_Item_TypeInfo.binder.Members[WMS_Reception_Item_TypeInfo._altova_mi_altova_Currency_altova_Active]);
		}

		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace naming the type
		/// Currency with an empty namespace, which by that standard tells a schema-aware reader to
		/// treat the element as this type.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Currency", ""));
		}

		// Collection class
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current {
				get {
					// Each read of Current wraps the inner node in a fresh Currency, so reading it
					// twice at one position gives two objects over the same node; the cast throws
					// if the inner sequence yields something other than an XmlNode.
					return new Currency((System.Xml.XmlNode)(this.InnerCurrent));
				}
			}
		}

		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public string Value {
				// The getter finds the attribute on the owner node and turns it into text with
				// CastToString using the descriptor; the setter hands the value to SetValue with
				// that same descriptor, so both go through one attribute definition.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Returns true if the attribute is given in the XML document.</summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>Removes the attribute from the XML document.</summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Wraps the stored descriptor in a new metadata object on each access.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}

		public class MemberAttribute_ISOCodeCountry
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public string Value {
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

		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public string Value {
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

		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public bool Value {
				// Unlike the three string accessors, this one converts with CastToBool and stores
				// a bool through SetValue, so how non-boolean attribute text is read depends on
				// that conversion.
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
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
