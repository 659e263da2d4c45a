/*
 * Wraps an XML element whose three attributes are reached through the Name, ISOCode and Type2
 * fields, each a small accessor holding the owning element and its schema member info. The
 * constructor binds the node and then builds those accessors, so they exist as soon as the object
 * does. Every accessor reads and writes straight through owner.Node and keeps no copy, so changes
 * made to the same node elsewhere show up on the next read. Type2 also maps its text to
 * MeasureType.EnumValues by position.
 */
using System;
using System.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	// XML Schema complexType/element MeasureUnit
	public class MeasureUnit : Altova.Xml.TypeBase
	{
		#region Static interface
		
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( ShippingNotice_TypeInfo.binder.Types[ ShippingNotice_TypeInfo._altova_ti_altova_MeasureUnit ] );
			}
		}
		
		#endregion

		
		// XML Schema member element and attribute definitions
		public MeasureUnit.MemberAttribute_Name Name;
		public MeasureUnit.MemberAttribute_ISOCode ISOCode;
		public MeasureUnit.MemberAttribute_Type2 Type2;
		
		public MeasureUnit (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			// Each accessor gets this object and its own entry in the binder's Members table,
			// looked up by a generated index constant.
			Name = new MeasureUnit.MemberAttribute_Name( this, ShippingNotice_TypeInfo.binder.Members[ ShippingNotice_TypeInfo._altova_mi_altova_MeasureUnit_altova_Name ] );
			ISOCode = new MeasureUnit.MemberAttribute_ISOCode( this, ShippingNotice_TypeInfo.binder.Members[ ShippingNotice_TypeInfo._altova_mi_altova_MeasureUnit_altova_ISOCode ] );
			Type2 = new MeasureUnit.MemberAttribute_Type2( this, ShippingNotice_TypeInfo.binder.Members[ ShippingNotice_TypeInfo._altova_mi_altova_MeasureUnit_altova_Type2 ] );
		}
		
		public void SetXsiType()
		{
			// Marks the element with an xsi:type attribute in the XML Schema instance namespace,
			// naming MeasureUnit with an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute( this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MeasureUnit", "") );
		}
		
		/// <summary>
		/// Turns each item of an inner enumeration of XML nodes into a MeasureUnit; every read of
		/// Current builds a fresh wrapper, and an item that is not an XmlNode fails the cast.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base(inner) {}
			public override object Current
			{
				get
				{
					return new MeasureUnit( (System.Xml.XmlNode)InnerCurrent );
				}
			}
		}
		
		/// <summary>
		/// Accessor for the Name attribute; ISOCode and Type2 follow the same pattern.
		/// </summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public String Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			/// <summary>
			/// Reports presence only: true when the owner finds the attribute, whatever its text.
			/// </summary>
			public bool Exists()
			{
				return ( owner.GetAttribute( info ) != null );
			}
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
		}
		
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public String Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			public bool Exists()
			{
				return ( owner.GetAttribute( info ) != null );
			}
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
		}
		
		public class MemberAttribute_Type2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Type2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
			public String Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, value );
				}
			}
			public bool Exists()
			{
				return ( owner.GetAttribute( info ) != null );
			}
			public void Remove()
			{
				owner.RemoveAttribute( info );
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute( info ); } }
			public MeasureType.EnumValues EnumerationValue
			{
				get
				{
					// Matches the attribute's text against schema facets 0 to 9 and casts the
					// found position to MeasureType.EnumValues, so text equal to the facet at
					// position 1 yields eWEIGHT.
					return (MeasureType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex( info, Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute( owner.Node, info ), info ), 0, 10 );
				}
				set
				{
					// Only positions 0 to 9 are written, as the text of the facet at that index:
					// eVOLUME (2) writes facets[2], while Invalid (-1) or any cast value of 10 or
					// more throws IndexOutOfRangeException before the node is touched.
					if ((int)value >= 0 && (int)value < 10)
						Altova.Xml.XmlTreeOperations.SetValue( owner.Node, info, info.DataType.facets[(int) value].stringValue );
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}
	}
}
