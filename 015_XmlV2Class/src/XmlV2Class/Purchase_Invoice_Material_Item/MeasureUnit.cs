/*
 * Wraps an XmlNode as a complex type with three attribute accessors. The constructor hands the
 * node to the base class, then instantiateMembers builds one accessor per attribute, each holding
 * this instance as owner plus a member-info entry taken from the shared binder by index constant.
 * Every accessor reads and writes through owner.Node on each call, so nothing is cached and
 * changes made to the node elsewhere show at once. Type2 also maps its string value to and from
 * MeasureType.EnumValues.
 */
using System;
using System.Xml;

namespace XmlV2Class.Purchase_Invoice_Material_Item
{
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		public MeasureUnit.MemberAttribute_Name Name;
		public MeasureUnit.MemberAttribute_ISOCode ISOCode;
		public MeasureUnit.MemberAttribute_Type2 Type2;
	
		/// <summary>
		/// Builds a fresh ComplexType wrapper around the binder's type entry on every get, so two
		/// reads return two distinct objects.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_MeasureUnit]);
			}
		}
	
		public MeasureUnit(XmlNode init) : base (init) { instantiateMembers(); }
	
		/// <summary>
		/// Runs from the constructor, so all three fields are set before any caller can reach them.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name]);
			ISOCode = new MemberAttribute_ISOCode(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode]);
			Type2 = new MemberAttribute_Type2(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2]);
		}	
	
		/// <summary>
		/// Stamps the wrapped node with an xsi:type attribute whose value is MeasureUnit in the
		/// empty namespace.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("MeasureUnit", ""));
		}	
	
	
		/// <summary>
		/// Turns each item of the inner enumerator into a new MeasureUnit on every read of Current;
		/// an item that is not an XmlNode makes the cast throw InvalidCastException.
		/// </summary>
		new internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base (inner)
			{
			}	
			public override Object Current { 
				get 
				{ 
					return new MeasureUnit((XmlNode)InnerCurrent);
				} 
			}
		}
	
		/// <summary>
		/// Accessor for the Name attribute; the ISOCode and Type2 accessors below repeat the same
		/// pattern with their own member info.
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
					
			public System.String Value
			{
				get
				{
					// Finds the attribute on the owner's node on each read and converts it using
					// the member info.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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
	
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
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
	
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Type2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) 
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
	
			public MeasureType.EnumValues EnumerationValue
			{
				get
				{
					// Passes the current string with facet bounds 1 and 10, matching the one-place
					// offset the setter uses.
					return (MeasureType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 10);
				}
				set
				{
					// Only enum values 0 to 9 are accepted and map to facets 1 to 10, so value 3
					// writes facets[4].stringValue; Invalid (-1) or anything from 10 up throws
					// IndexOutOfRangeException and leaves the node unchanged.
					if ((int)value >= 0 && (int)value < 10)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		}
	}
}
