/*
 * Wraps an XML node of the complex type Description and gives typed access to its two attributes,
 * DisplayDescription and Culture. The constructor creates one accessor object per attribute. Each
 * accessor holds the owning wrapper and that attribute's member metadata from the shared
 * Logistic_Route_TypeInfo binder. Reads and writes go straight to the owner's Node, so no
 * attribute value is cached. The nested Enumerator turns a sequence of XML nodes into Description
 * wrappers.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Collections;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Logistic_Route
{
	public class Description : Altova.Xml.TypeBase
	{
		#region Static Accessors for Schema Type Logistic_Route:Description

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Builds a new metadata wrapper on every call, indexing the binder's type table
				// with the generated type constant.
				return new Altova.Xml.Meta.ComplexType(XmlV2Class.Logistic_Route.Logistic_Route_TypeInfo.binder.Types[XmlV2Class.Logistic_Route.Logistic_Route_TypeInfo._altova_ti_altova_Description]);
			}
		}

		#endregion // Static Accessors for Schema Type Logistic_Route:Description

		#region Constructors

		public Description(System.Xml.XmlNode init) : base(init)
		{
			// This call has to run in the constructor, or DisplayDescription and Culture would be
			// null on first use.
			InstantiateMembers();
		}

		private void InstantiateMembers()
		{
			DisplayDescription = new MemberAttribute_DisplayDescription(this, XmlV2Class.Logistic_Route.Logistic_Route_TypeInfo.binder.Members[XmlV2Class.Logistic_Route.Logistic_Route_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
			Culture = new MemberAttribute_Culture(this, XmlV2Class.Logistic_Route.Logistic_Route_TypeInfo.binder.Members[XmlV2Class.Logistic_Route.Logistic_Route_TypeInfo._altova_mi_altova_Description_altova_Culture]);
		}

		#endregion // Constructors

		#region Element and Attribute Accessors

		public MemberAttribute_DisplayDescription DisplayDescription;

		public MemberAttribute_Culture Culture;

		#endregion // Element and Attribute Accessors

		#region XSI type set function

		public void SetXsiType()
		{
			// Marks the element's type explicitly by writing an xsi:type attribute in the
			// XMLSchema-instance namespace with the unqualified name Description.
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Description", ""));
		}

		#endregion // XSI type set function

		#region EnumeratorBase implementation

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read of Current casts the inner item to XmlNode and wraps it in a fresh
			/// Description, so a non-node item throws InvalidCastException.
			/// </summary>
			public override object Current { get { return new Description((XmlNode) InnerCurrent); } }
		}

		#endregion // EnumeratorBase implementation

		#region Attribute Accessor Classes

		public class MemberAttribute_DisplayDescription
		{
			public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				get
				{
					// Locates the attribute on the owner's node by its member metadata, then
					// converts it to a string using the same metadata.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Presence test only: the attribute exists when the owner's lookup returns
				// non-null.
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

			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		/// <summary>
		/// Works exactly like MemberAttribute_DisplayDescription. The only difference is the member
		/// metadata passed in, which picks the Culture attribute on the same owner node.
		/// </summary>
		public class MemberAttribute_Culture
		{
			public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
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

			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		#endregion // Attribute Accessor Classes
	}
}
