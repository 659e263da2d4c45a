/*
 * Wraps an XmlNode for the MeasureUnit element and exposes its three attributes, Name, ISOCode and
 * Type2, as string properties that read and write the node directly. The constructor hands the
 * node to TypeBase and then builds one member object per attribute. Each member object is paired
 * with its MemberInfo, fetched from Release_Order_TypeInfo.binder by a fixed index. No attribute
 * value is cached: every Value read or write goes through XmlTreeOperations against owner.Node.
 * Type2 adds an enumeration view that maps between MeasureType.EnumValues indices and the facet
 * strings of its schema type.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Collections.Generic;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Release_Order
{
	///<summary>A class representing element &lt;MeasureUnit></summary>
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Type2 Type2;

		/// <summary>
		/// Gets the metadata information of this type in the form of an Altova.Xml.Meta.ComplexType object.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
		  get {
			// Builds a new ComplexType wrapper on each access, around the shared binder entry
			// selected by the index constant.
			return new Altova.Xml.Meta.ComplexType(Release_Order_TypeInfo.binder.Types[(int)Release_Order_TypeInfo._altova_ti_altova_MeasureUnit]);
		  }
		}
		
		public MeasureUnit(System.Xml.XmlNode init) : base(init)
		{
			// Runs after base(init), so the members attach to an instance that already wraps init.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
												// Each index selects one entry in binder.Members; if
												// an index names the wrong member, reads and writes
												// land on the wrong attribute.
												Name = new MemberAttribute_Name(this, Release_Order_TypeInfo.binder.Members[(int)Release_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
						ISOCode = new MemberAttribute_ISOCode(this, Release_Order_TypeInfo.binder.Members[(int)Release_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
						Type2 = new MemberAttribute_Type2(this, Release_Order_TypeInfo.binder.Members[(int)Release_Order_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
					}

		#region XsiTypeHandling
		// Sets the xsi:type attribute according to the C# type of the instance.
		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace with the name MeasureUnit in no
			// namespace, so the node declares this type explicitly.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", ""));
		}
		#endregion // XsiTypeHandling

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get {
					// Each read of Current wraps the inner node in a new MeasureUnit, so repeated
					// reads return distinct objects over the same XmlNode.
					return new MeasureUnit((XmlNode)InnerCurrent);
				}
			}

		}
	

																														public class MemberAttribute_Name
	{
		private TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Name(TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public string Value
		{
			get
			{
				// Looks up the attribute on the owner's current node and converts it through the
				// member's type info each time; this object stores no value.
				return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				XmlTreeOperations.SetValue(owner.Node, info, (value));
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
		public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
	}
															public class MemberAttribute_ISOCode
	{
		private TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_ISOCode(TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
			set
			{
				XmlTreeOperations.SetValue(owner.Node, info, (value));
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
		public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
	}
															public class MemberAttribute_Type2
	{
		private TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Type2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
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
			set
			{
				XmlTreeOperations.SetValue(owner.Node, info, (value));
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
		public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		public MeasureType.EnumValues EnumerationValue
		{
			get	{
				// Reads the attribute text and asks TypeBase for its index among the type's
				// facets; the 1 and 10 are the same offset and count the setter uses, so both
				// directions agree.
				return (MeasureType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 10);
			}
			set	{
				// Only indices 0 to 9 pass; index i is written as facet i+1's string, e.g. value 3
				// writes facets[4].stringValue, and anything else, such as a cast -1, throws
				// without touching the node.
				if ((int)value >= 0 && (int)value < 10)
					XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
	}
		}
}
