/*
 * Simple-type wrapper whose instantiateMembers is empty since the type has no child members.
 * EnumValues numbers six values 0 to 5 in declaration order, with Invalid = -1.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class RouteType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_RouteType]);
			}
		}
		public RouteType(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public enum EnumValues
		{
			
			eDTD = 0,
			
			eDTPO = 1,
			
			eDTPD = 2,
			
			ePTP = 3,
			
			ePOTD = 4,
			
			ePDTD = 5,
			
			Invalid = -1
		}
	}
}
