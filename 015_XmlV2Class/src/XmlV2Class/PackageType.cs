/*
 * Wraps an XmlNode as a package entry with typed access to two attributes (a string Code and a
 * bool Active) and a repeating Name child element of type Description. The constructor builds one
 * accessor object per member, and each accessor keeps this instance as its owner plus a MemberInfo
 * taken from the binder's member table. Every read and write goes straight to owner.Node through
 * XmlTreeOperations or TypeBase helpers, so the accessors cache no XML values.
 */
using System;
using System.Collections;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;
using Altova.Xml.Meta;
using System.Xml;


namespace XmlV2Class.Purchase_Order
{

// Element Purchase_Order/PackageType/Name[] (Description)

	public class PackageType : TypeBase
	{
		/// <summary>
		/// Assigned once by instantiateMembers during construction; until then these fields are
		/// null.
		/// </summary>
		public MemberAttribute_Code Code;
		public MemberAttribute_Active Active;
		public MemberElement_Name Name;

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Builds a new ComplexType wrapper on each call from the binder's type table entry
				// for this type.
				return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_PackageType]);
			}
		}

		public PackageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// The MemberInfo index chosen here decides which attribute or element each accessor
			// reads and writes.
			Code = new MemberAttribute_Code(this, Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
			Active = new MemberAttribute_Active(this, Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
			Name = new MemberElement_Name(this, Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_PackageType_altova_Name]);

		}

		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to the name PackageType with an
			// empty namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageType", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					// Each read of Current creates a fresh PackageType around the inner node, so
					// two reads give different wrappers over the same node.
					return new PackageType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

		public class MemberAttribute_Code
		{
			private TypeBase owner;
			private MemberInfo info;

			public MemberAttribute_Code (TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Looks up the attribute afresh on every get, so edits made to the XML
					// elsewhere show up at once.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Presence is decided only by whether owner.GetAttribute returns null.
				return !(owner.GetAttribute(info) == null);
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

		public class MemberAttribute_Active
		{
			private TypeBase owner;
			private MemberInfo info;

			public MemberAttribute_Active (TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public bool Value
			{
				get
				{
					// Converted with CastToBool on each read; the setter hands a bool to SetValue.
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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

		public class MemberElement_Name : IEnumerable
		{
			private TypeBase owner;
			private MemberInfo info;

			public Description this[int i]
			{
				get { return At(i); }
			}

			public MemberElement_Name (TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Description At(int index)
			{
				// Each call wraps the node that GetElementAt returns in a new Description.
				return new Description(owner.GetElementAt(info , index));
			}

			public Description First
			{
				get
				{
					return new Description(owner.GetElementFirst(info));
				}
			}

			public Description Last
			{
				get
				{
					return new Description(owner.GetElementLast(info));
				}
			}

			public Description Append()
			{
				return new Description(owner.CreateElement(info));
			}

			public bool Exists {
				get {
					// Follows from Count: a count of 0 gives false, and a count of 1 or more gives
					// true.
					return Count > 0;
				}
			}

			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info , index);
			}

			public IEnumerator GetEnumerator()
			{
				// Walks the Name nodes under owner.Node and yields a Description for each one.
				return new Description.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}


	}
}
