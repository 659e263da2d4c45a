/*
 * Wraps an XML element of a complex type that carries four attributes, each reached through its
 * own nested accessor object. The constructor calls instantiateMembers, which pairs every accessor
 * with this instance and with its member entry from the shared binder table. Reads and writes then
 * go straight to the wrapped node, so no value is cached. Type2 adds a typed view that maps
 * between the attribute text and MeasureType.EnumValues. The Enumerator lets a sequence of raw
 * nodes be walked as MeasureUnit wrappers.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.Packing_List_Item
{
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read of Current wraps the inner node in a new MeasureUnit, so two reads give
			/// distinct objects over the same node.
			/// </summary>
			public override object Current { get { return new MeasureUnit((XmlNode)InnerCurrent); } }
		}
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_MeasureUnit]);
			}
		}
		/// <summary>
		/// Accessor for one attribute; the other three accessor classes follow the same pattern of
		/// holding the owning wrapper and the member metadata.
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
				// Looks the attribute up on the owner's current node on each call and converts it
				// to a string using the member metadata.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		public MeasureUnit.MemberAttribute_Name Name;
		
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
		public MeasureUnit.MemberAttribute_ISOCode ISOCode;
		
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
				// Passes the bounds 0 and 10 to GetEnumerationIndex, matching the ten MeasureType
				// values, and casts the result straight to the enum.
				get { return (MeasureType.EnumValues) TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 10); }
				// Only 0 to 9 are accepted; Invalid (-1) or any cast number of 10 or more throws
				// IndexOutOfRangeException before the node is touched. For example, eWEIGHT is 1
				// and writes the text of facets[1].
				set { if (value >= (MeasureType.EnumValues) 0 && value < (MeasureType.EnumValues) 10) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
		}
		public MeasureUnit.MemberAttribute_Type2 Type2;
		
		public class MemberAttribute_CustomCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public int Value
			{
				// Unlike the other three accessors, this one converts the attribute to int, and
				// its setter takes an int.
				get { return Altova.Xml.XmlTreeOperations.CastToInt(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		public MeasureUnit.MemberAttribute_CustomCode CustomCode;
		
		public MeasureUnit(System.Xml.XmlNode init) : base(init)
		{
			
			// Must run after base(init) so the accessors are bound to this instance; until it
			// runs, the four fields are null.
			instantiateMembers();
		}
		
		private void instantiateMembers() {
			// Each index selects this attribute's entry in the binder's member table, so a wrong
			// index would bind the accessor to another member.
			Name = new MeasureUnit.MemberAttribute_Name(this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MeasureUnit.MemberAttribute_ISOCode(this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MeasureUnit.MemberAttribute_Type2(this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
			CustomCode = new MeasureUnit.MemberAttribute_CustomCode(this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_CustomCode]);
		}
		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace, naming
			// MeasureUnit with no namespace, so the element states its concrete type.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", ""));
		}
		
	}
}
