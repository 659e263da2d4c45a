/*
 * Wraps an XmlNode for a simple type; StaticInfo returns a new SimpleType descriptor from the
 * binder on each read, and the constructor only forwards the node to TypeBase.
 */
namespace XmlV2Class.WMS_Reception {
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.XmlSchema;
using Altova.Types;
using Altova.TypeInfo;

	public class OrderNumberType2 : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_OrderNumberType2]); }
		}		

		public OrderNumberType2(XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}


		private void instantiateMembers()
		{	
		}
	}
}
