/*
 * Presents an XmlNode as a Description element exposing two string attributes, DisplayDescription
 * and Culture. Right after the base call, the constructor binds both accessors to the shared
 * member table. From then on, each accessor reads, writes, tests or removes its attribute directly
 * on the node it was given. SetXsiType marks the node with its type name, and the inner enumerator
 * wraps a sequence of nodes as Description objects.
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
	// Definition of type Description "http://www.altova.com/Description"
	public class Description : Altova.Xml.TypeBase
	{
		// Altova.Xml.TypeBase.StaticInfo -> Release_Order.Release_Order_TypeInfo.altova_Description
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_Description]); } }

		public MemberAttribute_DisplayDescription DisplayDescription;
		public MemberAttribute_Culture Culture;

		#region Constructors and Initializers
		public Description( XmlNode init )
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Indexes binder.Members by the constants for this type's attributes; the order of
			// these two assignments does not matter, since neither reads the other.
			DisplayDescription = new MemberAttribute_DisplayDescription(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, Release_Order_TypeInfo.binder.Members[Release_Order_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}

		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName( "Description", "" ) );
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
					// Every access to Current allocates a new Description over the same underlying
					// node, so two reads give distinct wrappers.
					return new Description((XmlNode)InnerCurrent);
				}
			}
		}

		#endregion // Constructors and Initializers

		#region Element finder methods

		#endregion

		#region Attribute finder methods

		// Attribute Property DisplayDescription
		public class MemberAttribute_DisplayDescription
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_DisplayDescription( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Reads the attribute from owner.Node on each call and uses the member
					// metadata to cast it to a string.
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
				// Delegates removal to the owner, using the same metadata that Exists and Value
				// use to find the attribute.
				owner.RemoveAttribute( info );
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		} // MemberAttribute_DisplayDescription

		// Attribute Property Culture
		public class MemberAttribute_Culture
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Culture( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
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
					// Each call wraps the stored metadata in a new Meta.Attribute object.
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		} // MemberAttribute_Culture

		#endregion

	} // Description
} // XmlV2Class.Release_Order
