/*
 * Wraps an XML node as a typed value, and each StaticInfo read builds new type metadata from the
 * shared binder table.
 */
using System.Xml;
namespace XmlV2Class.Release_Order
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo{
			get{ return new Altova.Xml.Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_ServiceClassification]); }
		}
		
		public ServiceClassification(XmlNode init) : base(init){ instantiateMembers(); }
		
		
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eTAXES,
			eFEES,
			eOTHER,
			/// <summary>
			/// At -1 this stays apart from the implicit values 0 to 2 of the members above.
			/// </summary>
			Invalid = -1
		}
		
	}
	
}
