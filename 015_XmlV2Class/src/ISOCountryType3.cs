/*
 * Wraps an XML node so that its text content can be read and written as a string, alongside a bare
 * wrapper for a related simple type. Both Value accessors fetch the unnamed member's metadata from
 * Pre_Packing_List_Item_TypeInfo.binder and delegate the node access to XmlTreeOperations.
 */
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using XmlV2Class.Pre_Packing_List_Item;

namespace XmlV2Class
{
	namespace Pre_Packing_List_Item
	{
		public class ISOCountryType3 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
				{
					// Builds a new ComplexType wrapper on each read from the binder's Types table,
					// picked by a generated index constant.
					return new Altova.Xml.Meta.ComplexType( Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ISOCountryType3 ] );
				}
			}
			
			// Constructor
			public ISOCountryType3( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers() ; 
			}
			
			private void instantiateMembers()
			{
			}
			
			// Value property
			public string Value
			{
				get
				{
					Altova.TypeInfo.MemberInfo target = Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
					return XmlTreeOperations.CastToString( Node, target );
				}
				set
				{
					Altova.TypeInfo.MemberInfo target = Pre_Packing_List_Item_TypeInfo.binder.Members[Pre_Packing_List_Item_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
					XmlTreeOperations.SetValue( Node, target, value) ;
				}
			}

			#region collection class member ISOCountryType3

			internal class Enumerator : EnumeratorBase
			{
				public Enumerator( IEnumerator inner ) : base( inner ) {}
				public override object Current
				{
					get
					{
						// Each read of Current wraps the inner item in a new ISOCountryType3, and
						// the cast throws if that item is not an XmlNode.
						return new ISOCountryType3( (XmlNode)InnerCurrent );
					}
				}
			}

			#endregion
		}
		/// <summary>
		/// Holds only schema metadata and the wrapped node, with no Value accessor or Enumerator.
		/// </summary>
		public class ISOCountryType4 : Altova.Xml.TypeBase
		{
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType( Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ISOCountryType4 ] );
				}
			}
			
			// Constructor
			public ISOCountryType4( System.Xml.XmlNode init ) : base( init )
			{
				instantiateMembers() ; 
			}
			
			private void instantiateMembers()
			{
			}

		}
	}
}
