/*
 * Wraps an XML element of the LocationPort complex type and exposes its four attributes through
 * nested accessor objects. The constructor calls instantiateMembers, which pairs each accessor
 * with this wrapper and that attribute's metadata from the shared binder. Every read, write,
 * presence check and removal then acts on the wrapper's node.
 */
using System;
using Altova.Xml;

namespace XmlV2Class.Logistic_Route
{
	public class LocationPort : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Holds no value itself, only the owning wrapper and the member metadata, and uses them to
		/// find the attribute again on every call.
		/// </summary>
		public class MemberAttribute_LOCODE
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_LOCODE(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// A read finds the attribute on the owner's current node and converts it to text
				// by the metadata. A write passes the string to SetValue for the same node.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Returns true whenever the owner finds a matching attribute, even if that attribute's
			/// text is empty.
			/// </summary>
			public bool Exists()
			{
				return null != owner.GetAttribute(info);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Builds a fresh metadata wrapper on every read.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_LOCODE LOCODE;

		/// <summary>
		/// Works like MemberAttribute_LOCODE but is bound to the Name attribute's metadata.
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
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return null != owner.GetAttribute(info);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_Name Name;

		/// <summary>
		/// Works like MemberAttribute_LOCODE but is bound to the IATACode attribute's metadata.
		/// </summary>
		public class MemberAttribute_IATACode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_IATACode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return null != owner.GetAttribute(info);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_IATACode IATACode;

		/// <summary>
		/// Works like MemberAttribute_LOCODE but is bound to the ZIPCode attribute's metadata.
		/// </summary>
		public class MemberAttribute_ZIPCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ZIPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return null != owner.GetAttribute(info);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_ZIPCode ZIPCode;

		/// <summary>
		/// Writes xsi:type in the XML Schema instance namespace, naming LocationPort with no
		/// namespace. Because it hides the base method with new, a call made through a TypeBase
		/// reference runs the base version.
		/// </summary>
		public new void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationPort", ""));
		}

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_LocationPort]);
			}
		}

		/// <summary>
		/// Adapts an untyped enumerator of XML nodes so that each item comes back as a
		/// LocationPort.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				// Each read of Current builds a new wrapper, and an item that is not an XmlNode
				// makes the cast throw.
				get { return new LocationPort((System.Xml.XmlNode)InnerCurrent); }
			}
		}
		public LocationPort(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Every accessor field stays null until it is assigned here.
		/// </summary>
		private void instantiateMembers()
		{
			LOCODE = new MemberAttribute_LOCODE(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
			Name = new MemberAttribute_Name(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
			IATACode = new MemberAttribute_IATACode(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
			ZIPCode = new MemberAttribute_ZIPCode(this, Logistic_Route_TypeInfo.binder.Members[Logistic_Route_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
		}

	}
}
