/*
 * Wraps an XML node holding a restricted value with two allowed entries, eM and eS; no members are
 * bound, so construction only stores the node.
 */
using System.Xml;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;

namespace XmlV2Class.ShippingNotice
{
	// XML Schema complexType/element OrderClassification
	public class OrderClassification : Altova.Xml.TypeBase
	{
		#region Static interface
		
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each read constructs a new metadata wrapper rather than returning a stored one.
				return new Altova.Xml.Meta.SimpleType( ShippingNotice_TypeInfo.binder.Types[ ShippingNotice_TypeInfo._altova_ti_altova_OrderClassification ] );
			}
		}
		
		#endregion

		
		public OrderClassification (System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		// XML Schema enumeration facets values and Java/.NET style enumeration properties
		public enum EnumValues
		{
			eM,
			eS,
			Invalid = -1
		}
	}
}
