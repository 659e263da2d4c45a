/*
 * Wraps an XML node holding a measure unit and exposes its Name, ISOCode and Type2 attributes as
 * accessor objects. The constructor passes the node to the base class, and then instantiateMembers
 * binds each accessor to this instance and to its attribute's description from the shared binder.
 * Each accessor reads and writes the owner's node on every call rather than keeping a copy. Type2
 * also maps its text to and from MeasureType.EnumValues.
 */
using System;
using System.Xml;
using System.Collections;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Quotation_Item
{
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner){}
			/// <summary>
			/// Each read of Current builds a new MeasureUnit wrapper around the inner enumerator's
			/// current node, so two reads give separate wrappers over the same node.
			/// </summary>
			public	override Object Current { get { return new MeasureUnit((XmlNode)InnerCurrent); } }
		}
		public MemberAttribute_Name Name;    // Attribute
		public MemberAttribute_ISOCode ISOCode;    // Attribute
		public MemberAttribute_Type2 Type2;    // Attribute

    // StaticInfo
    public static new Altova.Xml.Meta.ComplexType StaticInfo
    {
        get { return new Altova.Xml.Meta.ComplexType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_MeasureUnit]); }
    }

    public MeasureUnit(System.Xml.XmlNode init)
        : base(init)
    {
        instantiateMembers();
    }


        public void SetXsiType()
        {
            // Writes xsi:type in the XML Schema instance namespace with the unqualified name
            // MeasureUnit, naming the node's schema type in the XML.
            Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", ""));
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
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			// Exists
			
			public bool Exists()
			{
			return !(owner.GetAttribute(info) == null);
			
			}

			// Remove

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				// A new metadata wrapper is created on each read.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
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
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			// Exists
			
			public bool Exists()
			{
			return !(owner.GetAttribute(info) == null);
			
			}

			// Remove

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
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
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			// Exists
			
			public bool Exists()
			{
			return !(owner.GetAttribute(info) == null);
			
			}

			// Remove

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

			public MeasureType.EnumValues EnumerationValue
			{
				// Reads the attribute text, asks the base class for its position among the type's
				// enumeration facets using facet offset 1 and a range of 10, and casts that number
				// to MeasureType.EnumValues.
				get { return (MeasureType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info)	, 1, 10); }
				// Only values 0 to 9 are accepted, and value n writes the text of facet n + 1, so
				// eVOLUME (2) writes facet 3. Invalid (-1), or any cast number outside that range,
				// throws IndexOutOfRangeException and leaves the node unchanged.
				set { int index = (int)value; if (index >= 0 && index < 10) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[index + 1].stringValue	); else throw new IndexOutOfRangeException(); }
			}
		}

    private void instantiateMembers()
    {
        // Each accessor gets this instance as its owner, along with the binder's member entry for
        // its attribute. If an index here pointed at the wrong member, reads and writes would go
        // to the wrong attribute.
        Name = new MemberAttribute_Name(this, Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
        ISOCode = new MemberAttribute_ISOCode(this, Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
        Type2 = new MemberAttribute_Type2(this, Quotation_Item_TypeInfo.binder.Members[Quotation_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
    }
	}
}
