/*
 * Wraps an XmlNode as a complex type carrying three attributes, each exposed through a small
 * accessor object that holds the owning wrapper and that attribute's member metadata. The
 * constructor runs instantiateMembers, which binds the accessors from the binder's member table.
 * After that, every read or write goes straight to the owner's node, so nothing is cached. The
 * third attribute can also be converted to and from MeasureType.EnumValues by facet position. A
 * nested enumerator turns a sequence of nodes into MeasureUnit wrappers.
 */
using System;
using System.Collections;
using System.Xml;

namespace XmlV2Class.CertificateOfOriginDetail
{
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		/// <summary>
		/// These accessors are assigned in instantiateMembers and stay null only until the
		/// constructor has called it.
		/// </summary>
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Type2 Type2;

		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginDetail_TypeInfo.binder.Types[CertificateOfOriginDetail_TypeInfo._altova_ti_altova_MeasureUnit]); } }

		public MeasureUnit(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, CertificateOfOriginDetail_TypeInfo.binder.Members[CertificateOfOriginDetail_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, CertificateOfOriginDetail_TypeInfo.binder.Members[CertificateOfOriginDetail_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, CertificateOfOriginDetail_TypeInfo.binder.Members[CertificateOfOriginDetail_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}

		public void SetXsiType()
		{
			// Sets the node's xsi:type attribute, in the XML Schema instance namespace, to the
			// name MeasureUnit with an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", ""));
		}

		/// <summary>
		/// Adapts a node enumerator so that each element is handed out as a MeasureUnit rather than
		/// a raw XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// A new wrapper is built on every read of Current, and an item that is not an
				// XmlNode makes the cast throw InvalidCastException.
				get { return new MeasureUnit((XmlNode)InnerCurrent); }
			}
		}

		/// <summary>
		/// Holds no value of its own: Value, Exists and Remove all act on the attribute of
		/// owner.Node described by info, so the accessor always reflects the node's current state.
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
				// Finds the attribute on the owner's node and converts it to a string using the
				// member metadata.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			/// <summary>
			/// Exists is true only while the attribute is present on the node; Remove deletes it.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Same accessor pattern as MemberAttribute_Name, bound to the ISOCode member entry.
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
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Same accessor pattern, plus an enumerated view of the attribute text.
		/// </summary>
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }

			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }

			/// <summary>
			/// Maps the attribute text to MeasureType.EnumValues through its position among the
			/// type's facets, so the enum ordinals must stay in facet order.
			/// </summary>
			public MeasureType.EnumValues EnumerationValue
			{
				get
				{
					string text = Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					// The text is looked up among facet positions bounded by 0 and 10, matching
					// MeasureType's ten values, and the result is cast directly; an index of -1
					// would come back as Invalid.
					return (MeasureType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, text, 0, 10);
				}
				set
				{
					int index = (int)value;
					// Rejects Invalid (-1) and anything at or above 10; eWEIGHT, for example,
					// gives index 1 and passes.
					if (index < 0 || index >= 10)
						throw new IndexOutOfRangeException();
					// Writes the facet's string rather than the enum name: setting eWEIGHT stores
					// facets[1].stringValue.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[index].stringValue);
				}
			}
		}
	}
}
