/*
 * Wraps an XML node holding one of two listed values, eOPEN or eCLOSED, with StaticInfo describing
 * its schema type.
 */
using System.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	// XML Schema complexType/element OrderType
	public class OrderType : Altova.Xml.TypeBase
	{
		#region Static interface
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( ShippingNotice_TypeInfo.binder.Types[ ShippingNotice_TypeInfo._altova_ti_altova_OrderType ] );
			}
		}
		
		#endregion

		
		public OrderType (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		// XML Schema enumeration facets values and Java/.NET style enumeration properties
		public enum EnumValues
		{
			eOPEN,
			eCLOSED,
			/// <summary>
			/// eOPEN is 0 and eCLOSED is 1; Invalid at -1 sits outside both positions.
			/// </summary>
			Invalid = -1
		}
	}
}
