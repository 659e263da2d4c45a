/*
 * Wraps an XML node that holds an open or closed order state, with schema metadata rebuilt from
 * the binder's type table each time StaticInfo is read.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.WMS_Reception
{
	public class OrderType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( WMS_Reception.WMS_Reception_TypeInfo.binder.Types[ WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_OrderType ] );
			}
		}

		public OrderType( XmlNode init ) : base( init )
		{ instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		public enum EnumValues {
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1
		}
	}
}
