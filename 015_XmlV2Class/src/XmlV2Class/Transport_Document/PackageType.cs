/*
 * Wraps an XmlNode as a package record with two attributes, a string code and a boolean active
 * flag, and a repeatable name child element. The constructor builds one accessor object per
 * member. Each accessor holds the owner wrapper and that member's metadata, looked up by index in
 * the shared Transport_Document_TypeInfo binder. Reads and writes go straight to the owner's node,
 * so the accessors cache no values. The nested Enumerator turns raw nodes into fresh PackageType
 * wrappers, and SetXsiType stamps the node with an explicit schema type.
 */
using System.Collections;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Transport_Document
{
	public class PackageType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// A new ComplexType wrapper is built from the binder's type table on every access.
				return new Altova.Xml.Meta.ComplexType (XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Types [XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_ti_altova_PackageType]);
			}
		}
		public PackageType (XmlNode init) : base (init)
		{
			// Until this runs, Code, Active and Name are null, and any use of them would throw.
			instantiateMembers ();
		}
		private void instantiateMembers ()
		{
			Code = new MemberAttribute_Code (this, XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members [XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
			Active = new MemberAttribute_Active (this, XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members [XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
			Name = new MemberElement_Name (this, XmlV2Class.Transport_Document.Transport_Document_TypeInfo.binder.Members [XmlV2Class.Transport_Document.Transport_Document_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
		}

		public MemberAttribute_Code Code = null;
		public MemberAttribute_Active Active = null;
		public MemberElement_Name Name = null;
		public class MemberAttribute_Code
		{
			public MemberAttribute_Code (TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					// The found attribute and the member info are handed to the string conversion;
					// the setter writes through the same node, so a change shows in the XML at
					// once.
					return Altova.Xml.XmlTreeOperations.CastToString (Altova.Xml.XmlTreeOperations.FindAttribute (owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
			public bool Exists ()
			{
				// Presence is tested through the owner instead of reading Value, so no conversion
				// runs.
				return owner.GetAttribute (info) != null;
			}
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		public class MemberAttribute_Active
		{
			public MemberAttribute_Active (TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public bool Value
			{
				get
				{
					// Same lookup as Code, but the attribute text goes through the boolean
					// conversion.
					return Altova.Xml.XmlTreeOperations.CastToBool (Altova.Xml.XmlTreeOperations.FindAttribute (owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value);
				}
			}
			public bool Exists ()
			{
				return owner.GetAttribute (info) != null;
			}
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute (info);
				}
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		public class MemberElement_Name : System.Collections.IEnumerable
		{
			public MemberElement_Name (TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// The indexer delegates to At, so both follow the same index rules.
			/// </summary>
			public Description this[int i]
			{
				get
				{
					return At (i);
				}
			}
			public Description At (int index)
			{
				// Every call wraps the found node in a new Description, so two calls with one
				// index give separate wrapper objects over the same node.
				return new Description (owner.GetElementAt (info, index));
			}
			public Description First
			{
				get
				{
					return new Description (owner.GetElementFirst (info));
				}
			}
			public Description Last
			{
				get
				{
					return new Description (owner.GetElementLast (info));
				}
			}
			public Description Append ()
			{
				return new Description (owner.CreateElement (info));
			}
			public bool Exists
			{
				// This is recomputed from Count on each read, so it reflects any Append, Remove or
				// RemoveAt made since.
				get { return Count > 0; }
			}
			public int Count
			{
				get
				{
					return owner.CountElement (info);
				}
			}
			public void Remove ()
			{
				// Unlike RemoveAt, no position is given; removal is left to the owner's
				// RemoveElement for this member.
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public IEnumerator GetEnumerator ()
			{
				// The nodes from GetElements are wrapped in Description.Enumerator, so a foreach
				// yields Description objects rather than raw nodes.
				return new Description.Enumerator (Altova.Xml.XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element (info);
				}
			}
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Each read of Current builds a new PackageType, which also rebuilds its
					// member accessors.
					return new PackageType ((XmlNode) InnerCurrent);
				}
			}
		}
		public void SetXsiType ()
		{
			// The XML Schema instance namespace is used, with the type name PackageType in the
			// empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute (Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ("PackageType", ""));
		}
	}
}
