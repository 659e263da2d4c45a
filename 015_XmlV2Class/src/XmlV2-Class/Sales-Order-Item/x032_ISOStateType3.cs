/*
 * Wraps one XmlNode and exposes its text as a string through Value. Both the getter and the setter
 * look up the member descriptor in the shared Sales_Order_Item_TypeInfo binder on every call. The
 * nested Enumerator maps a sequence of nodes onto such wrappers.
 */
using System.Xml;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{
	public class ISOStateType3 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Builds a new ComplexType on each call; the new modifier hides the base class
				// StaticInfo.
				return new Altova.Xml.Meta.ComplexType( Sales_Order_Item_TypeInfo.binder.Types[ Sales_Order_Item_TypeInfo._altova_ti_altova_ISOStateType3 ] );
			}
		}

		public ISOStateType3( XmlNode init ) : base( init )
		{
			instantiateMembers( );	
		}
	
		private void instantiateMembers( )
		{
		
		}
		
	public string Value {
							get
							{
								Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[ Sales_Order_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed ];
								return (string)XmlTreeOperations.CastToString( this.Node, member );
							}
							set
							{
								Altova.TypeInfo.MemberInfo member = Sales_Order_Item_TypeInfo.binder.Members[ Sales_Order_Item_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed ];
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
		// Every read of Current wraps the inner node afresh, so two reads return distinct objects
		// over the same node.
		return new ISOStateType3( ( XmlNode )InnerCurrent );	
	}
	}
	}
	
	} // ISOStateType3
}
