/*
 * Wraps an XML node whose text holds one of two schema enumeration values, and offers it as a raw
 * string or as the nested EnumValues enum. Both views work on the same unnamed text member found
 * through Pre_Packing_List_Item_TypeInfo.binder, so writing one changes what the other reads.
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
		public class PackageUseTypeType : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.ComplexType( Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_PackageUseTypeType ] );
				}
			}
			
			// Constructor
			public PackageUseTypeType( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers() ; 
			}
			
			private void instantiateMembers()
			{
			}
			
			// EnumerationValue property
			public PackageUseTypeType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo member = Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					string value = XmlTreeOperations.CastToString( Node, member );
					// The arguments 1 and 2 match the facet range the setter writes, where enum
					// index i is stored as facet i+1.
					return (PackageUseTypeType.EnumValues) TypeBase.GetEnumerationIndex( member, value, 1, 2 );
				}
				set
				{
					Altova.TypeInfo.MemberInfo member = Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					// Only indices 0 and 1 pass this check: eRESUABLE (0) writes the string of
					// facets[1] and eDISPOSABLE (1) writes facets[2]. Invalid (-1) or any larger
					// cast integer throws IndexOutOfRangeException.
					if ( value >= 0 && value < (PackageUseTypeType.EnumValues)(2) )
						XmlTreeOperations.SetValue( Node,  member , member.DataType.facets[(int)value+1].stringValue );
					else throw new IndexOutOfRangeException();
				}
			}
			
			// Value property
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo target = Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, target );
				}
				set
				{
					Altova.TypeInfo.MemberInfo target = Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_PackageUseTypeType_altova_unnamed];
					XmlTreeOperations.SetValue( Node, target, value) ;
				}
			}

			public void SetXsiType()
			{
				// Adds an xsi:type attribute in the XML Schema instance namespace that names
				// PackageUseType with an empty namespace.
				XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName( @"PackageUseType", "" ) );
			}

			#region collection class member PackageUseTypeType

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( IEnumerator inner ) : base( inner ) {}
				public override object Current
				{
					get
					{
						// Each read returns a new PackageUseTypeType for the inner enumerator's
						// current XmlNode.
						return new PackageUseTypeType( (XmlNode)InnerCurrent );
					}
				}
			}

			#endregion
			/// <summary>
			/// Named values number from 0 in declaration order, and the setter shifts that number
			/// by one to pick a facet.
			/// </summary>
			public enum EnumValues  {
				/// <summary>eRESUABLE </summary>
				eRESUABLE,
				/// <summary>eDISPOSABLE </summary>
				eDISPOSABLE,
			Invalid = -1 }
		}
	}
}
