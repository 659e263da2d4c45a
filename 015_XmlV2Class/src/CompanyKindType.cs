/*
 * Wraps an XML node whose text holds one of four schema enumeration values, and offers it both as
 * a raw string and as the nested EnumValues enum. Both views read and write the same unnamed text
 * member found through Pre_Packing_List_Item_TypeInfo.binder, so setting either one changes what
 * the other returns.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using XmlV2Class.Pre_Packing_List_Item;

namespace XmlV2Class
{
	namespace Pre_Packing_List_Item
	{
		public class CompanyKindType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_CompanyKindType ] );
				}
			}
			
			// Constructor
			public CompanyKindType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers() ; 
			}
			
			private void instantiateMembers()
			{
			}
			
			// EnumerationValue property
			public CompanyKindType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					string value = XmlTreeOperations.CastToString( Node, member );
					// The arguments 1 and 4 match the range the setter writes: enum index i is
					// stored as facet i+1, so facets 1 through 4 cover the four named values.
					return (CompanyKindType.EnumValues) TypeBase.GetEnumerationIndex( member, value, 1, 4 );
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					// Only indices 0 to 3 pass this check, and Invalid (-1) or any integer cast
					// outside that range throws IndexOutOfRangeException. For example, eTRADER (2)
					// writes the string of facets[3].
					if ( value >= 0 && value < (CompanyKindType.EnumValues)(4) )
						XmlTreeOperations.SetValue( Node,  member , member.DataType.facets[(int)value+1].stringValue );
					else throw new IndexOutOfRangeException();
				}
			}
			
			// Value property
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo target = Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, target );
				}
				set
				{
					Altova.TypeInfo.MemberInfo target = Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
					XmlTreeOperations.SetValue( Node, target, value) ;
				}
			}

			public void SetXsiType()
			{
				// Marks the node with an xsi:type attribute in the XML Schema instance namespace,
				// naming CompanyKind with an empty namespace.
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName( @"CompanyKind", "" ) );
			}

			#region collection class member CompanyKindType

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( IEnumerator inner ) : base( inner ) {}
				public override object Current
				{
					get
					{
						// Each read returns a new CompanyKindType for the inner enumerator's
						// current XmlNode.
						return new CompanyKindType( (XmlNode)InnerCurrent );
					}
				}
			}

			#endregion
			/// <summary>
			/// Named values take 0 upward in declaration order, which is the index the setter
			/// shifts by one into the facets.
			/// </summary>
			public enum EnumValues  {
				/// <summary>ePRODUCER </summary>
				ePRODUCER,
				/// <summary>eSERVICES </summary>
				eSERVICES,
				/// <summary>eTRADER </summary>
				eTRADER,
				/// <summary>eTRADER___PRODUCER </summary>
				eTRADER___PRODUCER,
			Invalid = -1 }
		}
	}
}
