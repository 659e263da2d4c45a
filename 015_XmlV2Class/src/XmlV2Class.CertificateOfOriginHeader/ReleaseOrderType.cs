/*
 * Simple-type wrapper with nothing for instantiateMembers to create. EnumValues numbers three
 * values 0 to 2 in declaration order, with Invalid = -1 outside that range.
 */
using Altova.Xml;

namespace XmlV2Class.CertificateOfOriginHeader
{
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}
		public ReleaseOrderType(System.Xml.XmlNode init) 
			: base(init)
		{
			
			
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}

		public enum EnumValues
		{
			
			ePURCHASE = 0,
			
			eSALES = 1,
			
			eRESHIPMENT = 2,
			
			Invalid = -1
		}
	}
}
