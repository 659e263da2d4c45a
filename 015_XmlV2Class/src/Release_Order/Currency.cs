/*
 * Presents an XmlNode as a Currency element with four attribute accessors: Name, ISOCodeCountry,
 * ISOCode and the boolean Active. The constructor hands the node to the base type and then binds
 * each accessor to its entry in the shared member table. After that, every read, write, existence
 * test and removal goes straight to the wrapped node. An inner enumerator turns a sequence of
 * nodes into Currency wrappers, and SetXsiType stamps the node with its schema type name.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

namespace XmlV2Class.Release_Order
{
	// Definition of type Currency "http://www.altova.com/Currency"
	public class Currency : Altova.Xml.TypeBase
	{
		// Altova.Xml.TypeBase.StaticInfo -> Release_Order.Release_Order_TypeInfo.altova_Currency
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_Currency]); } }

		/// <summary>
		/// Each accessor is assigned once in instantiateMembers and holds only the owner and its
		/// member metadata, never the attribute value itself.
		/// </summary>
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCodeCountry ISOCodeCountry;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Active Active;

		#region Constructors and Initializers
		public Currency( XmlNode init )
			: base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Runs in the constructor after the base call, so the accessors are ready before any
		/// caller sees the object; each one gets its metadata by a fixed index into binder.Members.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Currency_altova_Name]);
			ISOCodeCountry = new MemberAttribute_ISOCodeCountry(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
			ISOCode = new MemberAttribute_ISOCode(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
			Active = new MemberAttribute_Active(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Currency_altova_Active]);
		}

		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace with the unqualified name
			// Currency, so a reader can tell this node's concrete type.
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName( "Currency", "" ) );
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner )
				: base(inner)
			{
			}

			public override object Current
			{
				get
				{
					// Builds a fresh wrapper on every read of Current; an item that is not an
					// XmlNode makes the cast throw InvalidCastException.
					return new Currency((XmlNode)InnerCurrent);
				}
			}
		}

		#endregion // Constructors and Initializers

		#region Element finder methods

		#endregion

		#region Attribute finder methods

		// Attribute Property Name
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Name( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Looks the attribute up on owner.Node at each access and converts it to a
					// string using the member metadata, so no value is cached between calls.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				// Checks presence through the owner's lookup instead of converting a value, so it
				// reports an absent attribute without calling the cast.
				return ( owner.GetAttribute( info ) != null );
			}

			public void Remove()
			{
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		} // MemberAttribute_Name

		// Attribute Property ISOCodeCountry
		public class MemberAttribute_ISOCodeCountry
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCodeCountry( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return ( owner.GetAttribute( info ) != null );
			}

			public void Remove()
			{
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		} // MemberAttribute_ISOCodeCountry

		// Attribute Property ISOCode
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ISOCode( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return ( owner.GetAttribute( info ) != null );
			}

			public void Remove()
			{
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		} // MemberAttribute_ISOCode

		// Attribute Property Active
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Active( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public bool Value
			{
				get
				{
					// Uses the same lookup as the string accessors, but CastToBool converts the
					// text, so Active reads as a bool.
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
				// The bool goes to SetValue with the member metadata and is written through to
				// owner.Node.
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return ( owner.GetAttribute( info ) != null );
			}

			public void Remove()
			{
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		} // MemberAttribute_Active

		#endregion

	} // Currency
} // XmlV2Class.Release_Order
