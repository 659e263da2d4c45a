/*
 * Wraps XML element nodes of an invoice schema in typed objects: Currency, with four attributes,
 * and Description, with two. Each wrapper hands its node to the TypeBase base class. Its
 * constructor then builds one accessor object per attribute, binding the wrapper itself to a
 * MemberInfo taken by index from the shared Logistic_Invoice_TypeInfo.binder.Members table.
 * Accessors store no value of their own, so every read, write, existence check or removal works on
 * the owner's Node as it is at that moment. The nested Enumerator classes turn a sequence of raw
 * XML nodes into new wrappers.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;

namespace XmlV2Class.Logistic_Invoice
{
	///<summary>Represents an element of type "Currency".</summary>
	public class Currency : Altova.Xml.TypeBase
		
	{
		/// <summary>
		/// These public fields are set in the constructor through instantiateMembers, so they are
		/// never null on a constructed Currency unless a caller reassigns them.
		/// </summary>
		public Currency.MemberAttribute_Name Name;
		public Currency.MemberAttribute_ISOCodeCountry ISOCodeCountry;
		public Currency.MemberAttribute_ISOCode ISOCode;
		public Currency.MemberAttribute_Active Active;

		/// <summary>
		/// Each access builds a new ComplexType around the Currency entry in the shared binder's
		/// Types table, so two reads give distinct objects that describe the same type.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_Currency]); }
		}

		/// <summary>
		/// The base class receives the node first, so owner.Node is already set when the accessors
		/// created next read through it.
		/// </summary>
		public Currency(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Each accessor gets this wrapper as its owner rather than the node, so a later read of
		/// owner.Node goes through the wrapper. The index constants pick which schema attribute
		/// each accessor handles, and swapping two constants would swap the attributes that the
		/// properties read.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new Currency.MemberAttribute_Name(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_Currency_altova_Name]);
			ISOCodeCountry = new Currency.MemberAttribute_ISOCodeCountry(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
			ISOCode = new Currency.MemberAttribute_ISOCode(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
			Active = new Currency.MemberAttribute_Active(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_Currency_altova_Active]);
		}
		
		/// <summary>
		/// Writes the xsi:type attribute in the XML Schema instance namespace, with a qualified
		/// name of Currency and an empty namespace URI.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Currency", ""));
			}

		/// <summary>
		/// Adapts an enumerator over XML nodes into one that yields Currency wrappers.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// A new wrapper, with new accessors, is built on every read of Current. The
					// cast requires each inner item to be an XmlNode.
					return new Currency((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		/// <summary>
		/// A handle for the Name attribute that holds only its owner and the attribute's schema
		/// metadata.
		/// </summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get 
				{ 
					// Looks up the attribute on the owner's current node and converts it to a
					// string using the member's metadata.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// Writes through to the owner's node, so the change is visible to every
					// wrapper that shares that node.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Checks presence through the owner's GetAttribute, independent of the string
			/// conversion in Value.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			/// <summary>
			/// Wraps the same MemberInfo in a new metadata object on each access.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

		}

		/// <summary>
		/// Same read, write, exists and remove pattern as MemberAttribute_Name, bound to the
		/// ISOCodeCountry member.
		/// </summary>
		public class MemberAttribute_ISOCodeCountry
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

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

		/// <summary>
		/// Same pattern again, bound to the ISOCode member.
		/// </summary>
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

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

		/// <summary>
		/// Same pattern, except that Value is typed as bool.
		/// </summary>
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public bool Value
			{
				get 
				{ 
					// CastToBool converts the found attribute using the member metadata. Callers
					// can check Exists first to tell an absent attribute apart from a present one.
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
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
	} // Currency

	///<summary>Represents an element of type "Description".</summary>
	public class Description : Altova.Xml.TypeBase
		
	{
		/// <summary>
		/// Assigned in the constructor through instantiateMembers, in the same way as the Currency
		/// fields.
		/// </summary>
		public Description.MemberAttribute_DisplayDescription DisplayDescription;
		public Description.MemberAttribute_Culture Culture;

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Each read returns a new ComplexType for the Description entry in the binder's Types
			// table.
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_Description]); }
		}

		public Description(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Binds both accessors to this wrapper, and the Description index constants select which
		/// attribute each one reaches.
		/// </summary>
		private void instantiateMembers()
		{
			DisplayDescription = new Description.MemberAttribute_DisplayDescription(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new Description.MemberAttribute_Culture(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}
		
		public void SetXsiType()
		{
			// Marks the node with xsi:type Description, using the same namespace and empty type
			// namespace as Currency.SetXsiType.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
			}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Builds a new Description wrapper on every access, so references taken from
					// separate reads are different objects over the same node.
					return new Description((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}
		/// <summary>
		/// A string accessor for the DisplayDescription attribute. It delegates every operation to
		/// the owner's node.
		/// </summary>
		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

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

		/// <summary>
		/// A string accessor for the Culture attribute with the same delegation as the others.
		/// </summary>
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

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
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				// Removal goes through the owner. Afterwards Exists on this accessor returns
				// false, because it checks the same attribute through GetAttribute.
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
	} // Description

} // namespace XmlV2Class.Logistic_Invoice
