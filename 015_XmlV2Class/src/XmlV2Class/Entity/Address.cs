/*
 * Wraps an XmlNode as the Address complex type and gives typed access to four attributes. The
 * constructor passes the node to the base type and then builds one accessor per attribute, each
 * holding this Address and its member info from the shared binder table. Every accessor reads and
 * writes through owner.Node, so the XML tree holds the data, not the accessor. SetXsiType stamps
 * xsi:type on the node, and Enumerator turns a sequence of nodes into Address wrappers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XmlV2Class.Entity
{
	public class Address : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new metadata wrapper on each read rather than caching one.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_Address]);
			}
		}

		/// <summary>
		/// Assigned in instantiateMembers, so all four are set once the constructor returns.
		/// </summary>
		public MemberAttribute_Street Street;
		public MemberAttribute_Ext_No Ext_No;
		public MemberAttribute_Int_No Int_No;
		public MemberAttribute_Neighborhood Neighborhood;

		public Address(XmlNode init) : base(init)
		{
			
			// C# runs base(init) first, so each accessor is bound to an owner that already holds
			// its node.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			Street = new MemberAttribute_Street(this, Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_Address_altova_Street]);
			Ext_No = new MemberAttribute_Ext_No(this, Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_Address_altova_Ext_No]);
			Int_No = new MemberAttribute_Int_No(this, Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_Address_altova_Int_No]);
			Neighborhood = new MemberAttribute_Neighborhood(this, Entity_TypeInfo.binder.Members[Entity_TypeInfo._altova_mi_altova_Address_altova_Neighborhood]);
		}

		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace with the unqualified name
			// Address.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Address", ""));
		}

		/// <summary>
		/// Adapts an enumerator over XmlNode items so that each item comes back as an Address.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{ }

			public override object Current {
				get {
					// Makes a fresh Address on every read, so two reads give two wrappers over one
					// node; an item that is not an XmlNode makes the cast throw.
					return (new Address((XmlNode)InnerCurrent));
				}
			}
		}
		

		/// <summary>
		/// Holds no value itself, only the owning object and the member info that names the
		/// attribute.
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

			/// <summary>
			/// Get looks up the attribute on the owner's node by member info and converts it to a
			/// string; set hands the string to SetValue for the same member.
			/// </summary>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); 
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}



			public bool Exists()
			{
				// True when the owner finds an attribute for this member info, false when the
				// lookup gives null.
				return !(this.owner.GetAttribute(this.info) == null);
			}

			/// <summary>
			/// Removes the attribute object from the file.
			/// </summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			
			/// <summary>
			/// Wraps the member info in a new metadata object on each read.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		


		/// <summary>
		/// Same pattern as MemberAttribute_Street, bound through the Ext_No member info.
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

			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); 
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}



			public bool Exists()
			{
				return !(this.owner.GetAttribute(this.info) == null);
			}

			/// <summary>
			/// Removes the attribute object from the file.
			/// </summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		


		/// <summary>
		/// Same pattern as MemberAttribute_Street, bound through the Int_No member info.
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

			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); 
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}



			public bool Exists()
			{
				return !(this.owner.GetAttribute(this.info) == null);
			}

			/// <summary>
			/// Removes the attribute object from the file.
			/// </summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		


		/// <summary>
		/// Same pattern as MemberAttribute_Street, bound through the Neighborhood member info.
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

			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); 
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}



			public bool Exists()
			{
				return !(this.owner.GetAttribute(this.info) == null);
			}

			/// <summary>
			/// Removes the attribute object from the file.
			/// </summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
	}
}
