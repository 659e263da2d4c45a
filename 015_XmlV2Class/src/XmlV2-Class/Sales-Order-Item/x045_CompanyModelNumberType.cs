/*
 * Exposes a wrapped XmlNode's text as a string through Value, with the getter and setter both
 * resolving one member descriptor from the shared binder. The nested Enumerator converts a
 * sequence of nodes into CompanyModelNumberType wrappers as it is walked.
 */
using System.Xml;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{
	public class CompanyModelNumberType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Returns a new ComplexType over the binder's type entry each time.
				return new Altova.Xml.Meta.ComplexType( Sales_Order_Item_TypeInfo.binder.Types[ Sales_Order_Item_TypeInfo._altova_ti_altova_CompanyModelNumberType ] );
			}
		}

		public CompanyModelNumberType( XmlNode init ) : base( init )
		{
			instantiateMembers( );	
		}
	
		private void instantiateMembers( )
		{
		
		}
		
	public string Value {
							get
							{
								Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[ Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyModelNumberType_altova_unnamed ];
								return (string)XmlTreeOperations.CastToString( this.Node, member );
							}
							set
							{
								Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[ Sales_Order_Item_TypeInfo._altova_mi_altova_CompanyModelNumberType_altova_unnamed ];
								XmlTreeOperations.SetValue( this.Node, member, value );
							}
	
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
		// Current casts the inner element to XmlNode, throwing InvalidCastException for any other
		// type, and wraps it anew on each read.
		return new CompanyModelNumberType( ( XmlNode )InnerCurrent );	
	}
	}
	}
	
	} // CompanyModelNumberType
}
