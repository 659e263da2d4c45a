/*
 * Wraps an XmlNode whose text carries one of two enumerated codes, exposed as raw text through
 * Value or as EnumValues through EnumerationValue, both through one binder member descriptor.
 * SetXsiType writes the element's schema type, and the nested Enumerator wraps node sequences.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{
	public class RelationTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( Sales_Order_Item_TypeInfo.binder.Types[ Sales_Order_Item_TypeInfo._altova_ti_altova_RelationTypeType ] );
			}
		}
		
		public enum EnumValues : int { eCLIENT, eSUPPLIER, Invalid = -1 };

		public RelationTypeType( XmlNode init ) : base( init )
		{
			instantiateMembers( );	
		}
	
		private void instantiateMembers( )
		{
		
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// The arguments 0 and 2 line up with the setter, which accepts 0 and 1 and stores
				// facets[value] with no offset.
				return (EnumValues)TypeBase.GetEnumerationIndex( member, XmlTreeOperations.CastToString(this.Node, member), 0, 2 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Invalid (-1), or any cast integer outside 0..1, throws IndexOutOfRangeException
				// without touching the node; eSUPPLIER (1) writes the text of facets[1].
				if (((int)value >= 0) && ((int)value < 2))
					XmlTreeOperations.SetValue(this.Node, member, member.DataType.facets[(int)value].stringValue); else throw new IndexOutOfRangeException();
			}
		}
		
	public string Value {
							get
							{
								Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[ Sales_Order_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
								return (string)XmlTreeOperations.CastToString( this.Node, member );
							}
							set
							{
								Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[ Sales_Order_Item_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
								XmlTreeOperations.SetValue( this.Node, member, value );
							}
	
		}
		
		public void SetXsiType()
		{
			// Sets the xsi:type attribute, in the XML Schema instance namespace, to the
			// unqualified name RelationType.
			XmlTreeOperations.SetAttribute( this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName( "RelationType", "" ) );
		}
		
			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( IEnumerator inner ) : base( inner )
		{
		}
		
		public override object Current
		{
		get 
		{
			return new RelationTypeType( ( XmlNode )InnerCurrent);	
		}
		}
	}
}
}
